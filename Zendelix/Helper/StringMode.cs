/*
 * Four implicit values, from Normal 0 to Strike 3.
 */
namespace Zendelix.Helper
{
	public enum StringMode
	{
		Normal,
		Closed,
		Root,
		Strike
	}
}
