/*
 * Carries the string and fret of a tapped DrawButtonCircle to its Pressed handlers.
 */
using System;

namespace Zendelix.Helper
{
	public class DrawButtonCircleEventArgs : EventArgs
	{
		public int String { get; set; }

		public int Fret { get; set; }

		public DrawButtonCircleEventArgs (int str, int fret)
		{
			String = str;
			Fret = fret;
		}
	}
}
