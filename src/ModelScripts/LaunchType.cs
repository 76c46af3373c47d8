/*
 * Launch modes, from Fixed (0, the default) to Wave (4).
 */
namespace com.torvinex.pangolin.config
{
	public enum LaunchType
	{
		Fixed,
		Enemy,
		Random,
		Input,
		Wave
	}
}
