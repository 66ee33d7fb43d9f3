/// <summary>
/// Plain data holder of five int fields: lv, isNew, isLock, yongyou and zhuangbei.
/// </summary>
public class ZhuangbeiBean
{
	public int lv;

	public int isNew;

	public int isLock;

	public int yongyou;

	public int zhuangbei;
}
