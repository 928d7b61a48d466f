/*
 * Bindable holder for everything a stave can draw: notes, chord, scale, key signature, symbol,
 * marathon notes and stave mode. Every property binds two-way, and StaveMode defaults to 0.
 * Drawing is done by whatever code assigns RedrawAction, and Redraw simply forwards to it.
 */
using System;
using Zendelix.Services;
using Xamarin.Forms;
using ChordGame.Models;
using Zendelix.Services.Scales;

namespace ChordGame
{
	public class StaffViewWrapper : View
	{
        public static readonly BindableProperty SemitoneOctavesProperty = BindableProperty.Create<StaffViewWrapper, SemitoneOctave[]>(p => p.SemitoneOctaves, default(SemitoneOctave[]), BindingMode.TwoWay);

		public SemitoneOctave[] SemitoneOctaves {
			get { return (SemitoneOctave[])GetValue(SemitoneOctavesProperty); } 
			set { SetValue(SemitoneOctavesProperty, value); }
		}

		public static readonly BindableProperty ChordDescriptorProperty = BindableProperty.Create<StaffViewWrapper, ChordDescriptor>(p => p.ChordDescriptor, default(ChordDescriptor), BindingMode.TwoWay);

		public ChordDescriptor ChordDescriptor {
			get { return (ChordDescriptor)GetValue(ChordDescriptorProperty); } 
			set { SetValue(ChordDescriptorProperty, value); }
		}

		public static readonly BindableProperty ChordProperty = BindableProperty.Create<StaffViewWrapper, Chord>(p => p.Chord, default(Chord), BindingMode.TwoWay);

		public Chord Chord {
			get { return (Chord)GetValue(ChordProperty); } 
			set { SetValue(ChordProperty, value); }
		}

        public static readonly BindableProperty ScaleProperty = BindableProperty.Create<StaffViewWrapper, Scale>(p => p.Scale, default(Scale), BindingMode.TwoWay);

        public Scale Scale
        {
            get { return (Scale)GetValue(ScaleProperty); }
            set { SetValue(ScaleProperty, value); }
        }

        public static readonly BindableProperty StaveModeProperty = BindableProperty.Create<StaffViewWrapper, int>(p => p.StaveMode, 0, BindingMode.TwoWay);

		public int StaveMode
		{
			get { return (int)GetValue(StaveModeProperty); }
            set { SetValue(StaveModeProperty, value); }
        }

        public static readonly BindableProperty KeySignatureProperty = BindableProperty.Create<StaffViewWrapper, KeySignature>(p => p.KeySignature, default(KeySignature), BindingMode.TwoWay);

        public KeySignature KeySignature
        {
            get { return (KeySignature)GetValue(KeySignatureProperty); }
            set { SetValue(KeySignatureProperty, value); }
        }

        public static readonly BindableProperty SymbolProperty = BindableProperty.Create<StaffViewWrapper, SymbolInfo>(p => p.Symbol, default(SymbolInfo), BindingMode.TwoWay);

        public SymbolInfo Symbol
        {
            get { return (SymbolInfo)GetValue(SymbolProperty); }
            set { SetValue(SymbolProperty, value); }

        }

        public static readonly BindableProperty MarathonNotesProperty = BindableProperty.Create<StaffViewWrapper, MarathonNote[]>(p => p.MarathonNotes, default(MarathonNote[]), BindingMode.TwoWay);

        public MarathonNote[] MarathonNotes
        {
            get { return (MarathonNote[])GetValue(MarathonNotesProperty); }
            set { SetValue(MarathonNotesProperty, value); }

        }

        /// <summary>
        /// Stays null until a renderer assigns it; while it is null, Redraw does nothing.
        /// </summary>
        public Action RedrawAction;

        /// <summary>
        /// Setting the bindable properties does not call this. Only a size change, or an explicit
        /// call, triggers a redraw.
        /// </summary>
        public void Redraw()
        {
            RedrawAction?.Invoke();
        }

		public StaffViewWrapper()
		{
            // Each size change redraws, so the stave is laid out again at the new dimensions.
            SizeChanged += StaffViewWrapper_SizeChanged;
		}

        void StaffViewWrapper_SizeChanged(object sender, EventArgs e)
        {
            Redraw();
        }
	}
}
