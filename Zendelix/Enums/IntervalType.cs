/*
 * Asc, Ascending and Melodic all equal 1; Both equals Asc|Desc, 3.
 */
namespace Zendelix.Enums
{
	public enum IntervalType
	{
		Asc = 1,
		Ascending = Asc,
		Melodic = Asc,
		Desc = 2,
		Both = 3
	}
}
