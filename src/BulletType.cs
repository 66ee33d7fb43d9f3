// Which side a shot belongs to: player shots hit enemies, enemy shots hit the player.
public enum BulletType
{
	Player,
	Enemy
}
