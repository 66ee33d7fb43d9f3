// Kind of a QTE event: plain, click the buttons in order, or click repeatedly.
public enum ConditionType
{
    Normal,
    OrderClickButton,
    ContinuousClick
}
