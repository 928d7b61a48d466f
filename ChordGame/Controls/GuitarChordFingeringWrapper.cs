/*
 * Holds what is needed to show one guitar chord fingering: the fingering descriptor, the chord
 * event and the string tuning. Each is a bindable property that defaults to null. The constructor
 * fills all three and then subscribes to SizeChanged. After that, every resize calls RefreshAction
 * when a caller has set it, and redrawing at the new size is left to that callback.
 */
using System;
using Zendelix.Sequencer;
using static Zendelix.Services.GuitarChordsService;
using Xamarin.Forms;

namespace ChordGame.Controls
{
    public class GuitarChordFingeringWrapper : View
    {
        /// <summary>
        /// Callback field for outside code; it receives the chord's fingering descriptor.
        /// </summary>
        public Action<GuitarChordDescriptor> Tapped;

        /// <summary>
        /// Runs on each size change; if it is left null, resizes do nothing.
        /// </summary>
        public Action RefreshAction;

        public static readonly BindableProperty GuitarChordDescriptorProperty =
            BindableProperty.Create<GuitarChordFingeringWrapper, GuitarChordDescriptor>(p =>
                p.GuitarChordDescriptor, null);

        public static readonly BindableProperty TuningProperty =
            BindableProperty.Create<GuitarChordFingeringWrapper, int[]>(p => p.Tuning, null);

        public static readonly BindableProperty EventChordProperty =
            BindableProperty.Create<GuitarChordFingeringWrapper, EventChord>(p => p.EventChord, null);

        public GuitarChordDescriptor GuitarChordDescriptor
        {
            get => (GuitarChordDescriptor) this.GetValue( GuitarChordDescriptorProperty );
            set => this.SetValue( GuitarChordDescriptorProperty, value );
        }

        public int[] Tuning
        {
            get => (int[])this.GetValue( TuningProperty );
            set => this.SetValue( TuningProperty, value );
        }

        public EventChord EventChord
        {
            get => (EventChord)this.GetValue( EventChordProperty );
            set => this.SetValue( EventChordProperty, value );
        }

        public GuitarChordFingeringWrapper(GuitarChordDescriptor guitarChordDescriptor, EventChord chord, int[] tuning)
        {
            this.GuitarChordDescriptor = guitarChordDescriptor;
            this.EventChord = chord;
            this.Tuning = tuning;

            this.SizeChanged += this.GuitarChordFingeringWrapper_SizeChanged;
        }

        private void GuitarChordFingeringWrapper_SizeChanged(object sender, EventArgs e)
        {
            this.RefreshAction?.Invoke();
        }
    }
}
