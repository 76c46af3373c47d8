/*
 * Comparison operators for a condition, from EqualTo (0) to NotEqual (5).
 */
namespace com.torvinex.pangolin.config
{
	public enum EqualityType
	{
		EqualTo,
		LessThan,
		GreaterThan,
		LessThanOrEqual,
		GreaterThanOrEqual,
		NotEqual
	}
}
