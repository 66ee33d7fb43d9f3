// Result of a QTE input: None while it runs, then Win or Fail.
public enum BeginType
{
    None,
    Win,
    Fail
}
