/*
 * Play, Pause, Stop and None take explicit values 0 to 3.
 */
namespace Zendelix.Enums
{
	public enum PlayerAction
	{
		Play = 0,
		Pause = 1,
		Stop = 2,
		None = 3
	}
}
