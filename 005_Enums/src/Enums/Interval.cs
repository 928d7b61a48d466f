namespace Zendelix.Enums
{
	public enum IntervalType
	{
		Asc = 1,
		Desc = 2,
		Both = 3
	}
}
