/*
 * Wraps a MidiInputDevice and one integer for tune request handlers. Both are set once by the
 * constructor, exposed read-only, and accepted without null or range checks.
 */
using System;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Java.Interop;
using JP.Valtelio.Driver.Midi.Device;


namespace JP.Valtelio.Driver.Midi.Listener
{
	public class MidiTuneRequestEventArgs : EventArgs
	{
		private MidiInputDevice p0;
		private int p1;

		public MidiTuneRequestEventArgs(MidiInputDevice p0, int p1)
		{
			this.p0 = p0;
			this.p1 = p1;
		}

		public MidiInputDevice P0
		{
			get { return p0; }
		}

		public int P1
		{
			get { return p1; }
		}
	}
}
