/*
 * Named EngineColor constants, a twelve-entry table that maps each semitone to a color, and a
 * helper that scales a color's brightness. ToEngineColor indexes the table with Semitone.ToInt(),
 * and WithCoef builds a new color from scaled RGB channels capped at 255.
 */
using Zendelix.Services;
using Zendelix.UI;

namespace Zendelix {
	public static class EngineColors {
		public static readonly EngineColor Clear = new EngineColor(0, 0, 0, 0);
		public static readonly EngineColor Black = new EngineColor(0, 0, 0);
		public static readonly EngineColor White = new EngineColor(255, 255, 255);
		public static readonly EngineColor LightGray = new EngineColor(123, 123, 123);

		public static readonly EngineColor Red = new EngineColor(255, 0, 0);
		public static readonly EngineColor Green = new EngineColor(0, 255, 0);
		public static readonly EngineColor Blue = new EngineColor(0, 0, 255);

		private static readonly EngineColor C = new EngineColor(225, 62, 62);
		private static readonly EngineColor CSharp = new EngineColor(213, 113, 46);

		private static readonly EngineColor D = new EngineColor(217, 149, 47);
		private static readonly EngineColor DSharp = new EngineColor(211, 178, 48);

		private static readonly EngineColor E = new EngineColor(212, 212, 42);

		private static readonly EngineColor F = new EngineColor(75, 183, 75);
		private static readonly EngineColor FSharp = new EngineColor(83, 141, 141);

		private static readonly EngineColor G = new EngineColor(74, 148, 198);
		private static readonly EngineColor GSharp = new EngineColor(119, 81, 157);

		private static readonly EngineColor A = new EngineColor(124, 87, 142);
		private static readonly EngineColor ASharp = new EngineColor(149, 92, 143);

		private static readonly EngineColor B = new EngineColor(197, 85, 178);

		/// <summary>
		/// Array position is the semitone number counted up from C, so the entries must stay in the
		/// order C, C sharp, D, up to B.
		/// </summary>
		private static EngineColor[] Semitones = new EngineColor[12] {
			C, CSharp, D, DSharp, E, F, FSharp, G, GSharp, A, ASharp, B
		};

		public static EngineColor ToEngineColor(this Semitone semitone)
		{
			// ToInt must yield a value from 0 to 11; any other value throws
			// IndexOutOfRangeException.
			return Semitones[semitone.ToInt()];
		}

		public static EngineColor WithCoef(this EngineColor color, float coef)
		{
			// Each channel is multiplied and then capped at 255: with R=200, a coef of 1.5 gives
			// 300, which is stored as 255, and a coef of 0.5 gives 100.
			var r = color.R * coef;
			var g = color.G * coef;
			var b = color.B * coef;

			// Only R, G and B are passed on, through the same three-argument constructor that
			// Black and White use.
			return new EngineColor((byte)(r > 255 ? 255 : r), (byte)(g > 255 ? 255 : g), (byte)(b > 255 ? 255 : b));
		}
	}
}
