/*
 * Holds a MidiInputDevice and four integers for handlers of a control change event. Values map by
 * position, from argument pN to property PN. Only getters are exposed, so nothing in the class
 * alters the values after construction.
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
	public class MidiControlChangeEventArgs : EventArgs
	{
		private MidiInputDevice p0;
		private int p1;
		private int p2;
		private int p3;
		private int p4;

		/// <summary>
		/// No range check is made on the integers, so any int a caller passes reaches the handlers.
		/// </summary>
		public MidiControlChangeEventArgs(MidiInputDevice p0, int p1, int p2, int p3, int p4)
		{
			this.p0 = p0;
			this.p1 = p1;
			this.p2 = p2;
			this.p3 = p3;
			this.p4 = p4;
		}

		public MidiInputDevice P0
		{
			get { return p0; }
		}

		public int P1
		{
			get { return p1; }
		}

		public int P2
		{
			get { return p2; }
		}

		public int P3
		{
			get { return p3; }
		}

		public int P4
		{
			get { return p4; }
		}
	}
}
