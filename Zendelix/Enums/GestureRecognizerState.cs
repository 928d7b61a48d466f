/*
 * Eight gesture states with implicit values, from Began 0 to Unknown 7.
 */
namespace Zendelix.Enums
{
	public enum GestureRecognizerState
	{
		Began,
		Cancelled,
		Changed,
		Ended,
		Failed,
		Possible,
		Recognized,
		Unknown
	}
}
