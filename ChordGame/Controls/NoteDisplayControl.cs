/*
 * Shows a note either as a staff drawing or as a bold text label, picked once by the mode given to
 * the constructor. In staff mode the control's bindable properties are forwarded to a
 * StaffViewWrapper through bindings. In name mode the label binds to SemitoneOctaveName, derived
 * from the first SemitoneOctaves entry. The OnPropertyChanged override re-raises that name
 * whenever SemitoneOctaves changes so the label follows.
 */
using System;
using System.Linq;
using ChordGame.Models;
using ChordGame.Utility;
using Brireria.Controls.Forms;
using Zendelix.Services;
using Xamarin.Forms;

namespace ChordGame.Controls {
	public class NoteDisplayControl : ContentView {
		/// <summary>
		/// All three properties bind two-way, so values the staff view writes back reach this
		/// control's bindings too.
		/// </summary>
		public static readonly BindableProperty    StaveModeProperty      = BindableProperty.Create("StaveMode", typeof(int), typeof(NoteDisplayControl), null, BindingMode.TwoWay);
		public static readonly BindableProperty    SemitoneOctavesProperty= BindableProperty.Create("SemitoneOctaves", typeof(SemitoneOctave[]), typeof(NoteDisplayControl), null, BindingMode.TwoWay);
        public static readonly BindableProperty    MarathonNotesProperty  = BindableProperty.Create("MarathonNotes", typeof(MarathonNote[]), typeof(NoteDisplayControl), null, BindingMode.TwoWay);
		NoteDisplayMode _displayMode;

		Label _noteLabel;
            StaffViewWrapper _staffViewWrapper;
		public int StaveMode {
			get { return (int)GetValue(StaveModeProperty); }
			set { SetValue(StaveModeProperty, value); }
		}
		public SemitoneOctave[] SemitoneOctaves {
			get { return (SemitoneOctave[])GetValue(SemitoneOctavesProperty); }
			set { SetValue(SemitoneOctavesProperty, value); }
		}
        public MarathonNote[] MarathonNotes {
            get { return(MarathonNote[])GetValue(MarathonNotesProperty); }
            set { SetValue(MarathonNotesProperty, value); }
        }
		public string SemitoneOctaveName {
			// Null when the array is null or empty; otherwise the first entry's ToString text, and
			// later entries are ignored.
			get { return SemitoneOctaves != null && SemitoneOctaves.Any() ? SemitoneOctaves.First().ToString() : null; }
		}
		public NoteDisplayControl(NoteDisplayMode noteDisplayMode) {
			_displayMode = noteDisplayMode;
            // The UI must exist before SetupBindings, which binds only whichever of the two fields
            // SetupUserInterface created.
            SetupUserInterface();
			SetupBindings();
            SizeChanged += NoteDisplayControl_SizeChanged;
		}

		void NoteDisplayControl_SizeChanged(object sender, EventArgs e) {
			// Only staff mode has a wrapper; in name mode this does nothing.
			_staffViewWrapper?.Redraw();
		}

		void SetupUserInterface() {
			RelativeLayout content = new RelativeLayout();
			switch(_displayMode) {
				case NoteDisplayMode.Staff:
                        _staffViewWrapper = new StaffViewWrapper();
					// Forcing the parent's layout when the child resizes makes its constraints get
					// computed again.
					_staffViewWrapper.SizeChanged +=  (sender, args) => content.ForceLayout(); 
					// Placed at the origin and sized to the parent's full width and height; the
					// label in name mode gets the same.
					content.Children.Add(_staffViewWrapper, Constraint.Constant(0), Constraint.Constant(0), Constraint.RelativeToParent(p => p.Width ), Constraint.RelativeToParent(p => p.Height ));

				break;
				case NoteDisplayMode.Name:
					_noteLabel = new Label { TextColor = Color.FromHex("#0fb2e7"), HorizontalTextAlignment = TextAlignment.Center, VerticalTextAlignment = TextAlignment.Center, FontAttributes = FontAttributes.Bold, FontSize = FontService.Instance.GetFontSize(4f) };
					content.Children.Add(_noteLabel, Constraint.Constant(0), Constraint.Constant(0), Constraint.RelativeToParent(p => p.Width ), Constraint.RelativeToParent(p => p.Height ));
				break;
			}

			this.Content = content;
		}

		void SetupBindings() {
			if (_staffViewWrapper != null) {
				_staffViewWrapper.SetBinding(StaffViewWrapper.StaveModeProperty,       new Binding("StaveMode", source: this));
				_staffViewWrapper.SetBinding(StaffViewWrapper.SemitoneOctavesProperty, new Binding("SemitoneOctaves", source: this));
                _staffViewWrapper.SetBinding(StaffViewWrapper.MarathonNotesProperty, new Binding("MarathonNotes", source: this));
			}
			if (_noteLabel != null) {
				_noteLabel.SetBinding(Label.TextProperty, new Binding("SemitoneOctaveName", source: this));	
			}
		}

		/// <summary>
		/// SemitoneOctaveName has no bindable property of its own, so its change notice is raised
		/// here from the source property.
		/// </summary>
		protected override void OnPropertyChanged(string propertyName = null) {
			base.OnPropertyChanged(propertyName);
			if (propertyName.Equals("SemitoneOctaves")) {
				OnPropertyChanged("SemitoneOctaveName");
			}
		}
	}
}
