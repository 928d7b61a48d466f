/*
 * Two explicit values: Start is 0 and Duration is 1.
 */
namespace Zendelix.Enums
{
	public enum ItemEditMode
	{
		Start = 0,
		Duration = 1
	}
}
