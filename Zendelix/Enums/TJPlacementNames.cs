/*
 * Two implicit values: ProThroughOffer is 0 and Placement1 is 1.
 */
namespace Zendelix.Enums
{
	public enum TJPlacementNames
	{
		ProThroughOffer,
		Placement1
	}
}
