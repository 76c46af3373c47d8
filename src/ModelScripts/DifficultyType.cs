/*
 * Difficulty mode, Scaling (0, the default) or Fixed (1).
 */
namespace com.torvinex.pangolin.config
{
	public enum DifficultyType
	{
		Scaling,
		Fixed
	}
}
