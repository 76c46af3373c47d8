/*
 * Weapon kinds are numbered from one, so the default value zero matches neither member.
 */
namespace com.torvinex.pangolin.config
{
	public enum WeaponType 
	{
		Projectile = 1,
		Laser = 2
	}
}
