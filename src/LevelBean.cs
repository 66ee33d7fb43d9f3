/// <summary>
/// Plain data holder with two int fields, star and starYX.
/// </summary>
public class LevelBean
{
	public int star;

	public int starYX;
}
