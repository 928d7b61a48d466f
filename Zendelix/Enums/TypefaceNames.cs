/*
 * Three typeface identifiers with explicit values from 0 to 2.
 */
namespace Zendelix.Enums
{
	public enum TypefaceNames
	{
		RobotoCondensed = 0,
		RhythmsDownstem = 1,
		LatoLight = 2
	}
}
