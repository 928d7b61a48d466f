/*
 * Draws a string-instrument neck diagram and lets the user pick notes on it, either as one fret
 * per string (Fret mode) or by toggling the open-string buttons across the top. One
 * DrawButtonCircle per string sits in _rootNotes, and placed fret notes live in _fretNotes keyed
 * "string_fret". Taps, root-button presses and SetNotes add notes through TryAddFretNote, and
 * GetNotes reads the same collections back into a per-string array where -1 means unused. Shown
 * rows are relative to MinNote, so a stored value converts as row + MinNote - 1. OnResized must
 * run before layout or drawing because it computes the column and row spacing used by layout,
 * hit-testing and drawing.
 */
using ServiceStack;
using Zendelix.Enums;
using Zendelix.EngineElements;
using Zendelix.Extensions;
using Zendelix.Helper;
using Zendelix.Helpers;
using Zendelix.Services;
using static Zendelix.Services.GuitarChordsService;
using Zendelix.UI;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace Zendelix.Views
{
	public class InstrumentEditor : Element
	{
		private const int widthRatio = 8;
		private const int heightRatio = 7;

		private float wDist;
		/// <summary>
		/// Top padding as a multiple of the column width, leaving room above the neck for the root
		/// buttons, which end at 0.8 column widths.
		/// </summary>
		private const float koefTop = 1.1f;
		private float topPadding, bottomPadding;
		private float hDist;
		/// <summary>
		/// Size passed to AddArc for the inlay dots, 20% of a fret row's height.
		/// </summary>
		private float marks_size;
		private bool _hideNotes, _playNotes, _viewMode, _fullMode;
		/// <summary>
		/// Per-string values as stored by SetNotes, with the tuning already subtracted when
		/// absolute notes were given; null when nothing is set, in which case MinNote and MaxNote
		/// fall back to 1 and 24.
		/// </summary>
		private int[] _notes;
		private NoteSelectionMode _selectionMode;
		private RectangleF _drawableFrame;
		private StringInstrument _instrument;
		private readonly List<DrawButtonCircle> _rootNotes;
		/// <summary>
		/// Keyed by GetFretNoteKey; TryAddFretNote removes a string's old note before adding a new
		/// one.
		/// </summary>
		private readonly Dictionary<string, DrawButtonCircle> _fretNotes;
		private GuitarChordDescriptor _chord;
		private PlayerHelper _playerHelper;
		private List<LabelElement> _tuningLabels;

		internal static EngineColor ColorStroke = new EngineColor(102, 102, 102);
		internal static EngineColor ColorFill = new EngineColor(222, 222, 222);
		internal static EngineColor ColorPath = new EngineColor(0, 0, 0);
		internal static EngineColor ColorSelectedButton = new EngineColor(208, 34, 158);
		internal static EngineColor ColorStringHigh = new EngineColor(155, 155, 155);
		internal static EngineColor ColorStringLow = new EngineColor(255, 255, 255);
		internal static EngineColor ColorMarkStroke = new EngineColor(145, 145, 145);
		internal static EngineColor ColorMarkFill = new EngineColor(230, 230, 230); //e6e6e6
		internal static EngineColor ColorBarre = new EngineColor(255, 255, 255, 200); //ffffff

		/// <summary>
		/// String thickness bounds: the highest-tuned string gets stroke_size_last, and lower
		/// tunings grow thicker, reaching stroke_size_first only at tuning 0.
		/// </summary>
		private static readonly float stroke_size_last = 2F;
		private static readonly float stroke_size_first = 12F;

		public StringInstrument Instrument
		{
			get => _instrument;
			// Order matters: buttons must exist for every string before UpdateRootNotes indexes
			// them.
			set
			{
				_instrument = value;
				RecalcButtonsCount();
				UpdateRootNotes();
			}
		}


		public NoteSelectionMode SelectionMode
		{
			get => _selectionMode;
			// Switching mode makes every root button visible again; each uses StringMode.Strike in
			// Fret mode and StringMode.Root otherwise.
			set
			{
				_selectionMode = value;
				_rootNotes.ForEach(rn =>
				{
					rn.Mode = _selectionMode == NoteSelectionMode.Fret ? StringMode.Strike : StringMode.Root;
					rn.Hidden = false;
				});
			}
		}

		/// <summary>
		/// Absolute notes, tuning plus fret, with -1 for unused strings.
		/// </summary>
		public int[] SelectedNotes
		{
			get => GetNotes();
			set => SetNotes(value);
		}

		/// <summary>
		/// The same values without the tuning added, as used for chord fingerings.
		/// </summary>
		public int[] SelectedFingering
		{
			get => GetNotes(false);
			set => SetNotes(value, false);
		}

		public bool ViewMode
		{
			get => _viewMode;
			set => _viewMode = value;
		}

		public bool HideNotes
		{
			get => _hideNotes;
			set => _hideNotes = value;
		}

		public bool PlayNotes
		{
			get => _playNotes;
			set => _playNotes = value;
		}

		public int FretsToShow { get; set; }

		public bool OnlyOneNote { get; set; }

		/// <summary>
		/// Lowest value from _notes via NoteHelper; it acts as the first shown fret, so a value n
		/// is drawn on row n - MinNote + 1.
		/// </summary>
		public int MinNote
		{
			get
			{
				if (_notes != null)
					return NoteHelper.GetMinMaxNotes(_notes)[0];

				return 1;
			}
		}

		public int MaxNote
		{
			get
			{
				if (_notes != null)
					return NoteHelper.GetMinMaxNotes(_notes)[1];

				return 24;
			}
		}

		public bool IsShowTuningMode { get; set; }

		public event EventHandler NoteChanged;

		/// <summary>
		/// OnlyOneNote is assigned before the buttons are built because RecalcButtonsCount skips
		/// wiring RootNotePressed when it is set. Without an instrument nothing is built, so
		/// Instrument must be assigned before layout or drawing.
		/// </summary>
		public InstrumentEditor(StringInstrument instrument = null, bool fullMode = false, object context = null, bool onlyOneNote = false)
		{
			Context = context;
			_playerHelper = new PlayerHelper();

			_hideNotes = true;
			_rootNotes = new List<DrawButtonCircle>();
			_fretNotes = new Dictionary<string, DrawButtonCircle>();
			FretsToShow = 5;
			_fullMode = fullMode;
			TapListener = true;
			UseDrawingCache = true;
			OnlyOneNote = onlyOneNote;

			_instrument = instrument;
			if (_instrument != null)
			{
				RecalcButtonsCount();
				UpdateRootNotes();
			}
		}

		public delegate void NoteChangedEventHandler(int[] notes);

		private void OnNoteChanged()
		{
			if (NoteChanged != null) NoteChanged(this, EventArgs.Empty);
		}

		/// <summary>
		/// Example: width 320 and 6 strings give wDist 40 (one spare column on each side),
		/// topPadding 44 and bottomPadding 12.8; the remaining height is split evenly among
		/// FretsToShow rows.
		/// </summary>
		private void CalculateSizes()
		{
			wDist = _drawableFrame.Width / (_instrument.Strings + 2);

			topPadding = wDist * koefTop;
			bottomPadding = _drawableFrame.Width / 25F;
			hDist = (_drawableFrame.Height - bottomPadding - topPadding) / FretsToShow;
			marks_size = hDist * 0.2F;
		}

		/// <summary>
		/// A null chord clears the notes; chord values are fret-relative, so the tuning is not
		/// subtracted.
		/// </summary>
		public void SetChord(GuitarChordDescriptor chord)
		{
			_chord = chord;
			SetNotes(_chord?.Notes, false);
		}

		/// <summary>
		/// Fret mode example: MinNote 3 and a note on row 2 of a string tuned to 40 give 40 + 2 + 3
		/// - 1 = 44, or 4 without tuning. Root mode returns only the tuning of each selected
		/// string.
		/// </summary>
		private int[] GetNotes(bool withTune = true)
		{
			var result = new int[_instrument.Strings];
			if (_selectionMode == NoteSelectionMode.Fret)
			{
				for (int i = 0; i < _instrument.Strings; i++)
				{
					string key = _fretNotes.Keys.Where(k => k.StartsWith(i.ToString())).FirstOrDefault();
					result[i] = key != null ? (withTune ? _instrument.Tuning[i] : 0) + _fretNotes[key].InstrumentFret + MinNote - 1 : -1;
				}
			}
			else
			{
				for (int i = 0; i < _instrument.Strings; i++)
					result[i] = _rootNotes[i].IsSelected ? (withTune ? _instrument.Tuning[i] : 0) : -1;
			}
			return result;
		}

		/// <summary>
		/// The previous selection is cleared first, so a call replaces rather than merges.
		/// </summary>
		private void SetNotes(int[] notes, bool withTune = true)
		{
			if (_selectionMode == NoteSelectionMode.Fret)
			{
				ClearNoteSelection();
			}
			else
			{
				UpdateRootNotes();
			}

			if (notes != null)
			{
				if (withTune)
				{
					// notes must have no more entries than the tuning array.
					_notes = notes.Select((n, index) => n - _instrument.Tuning[index]).ToArray();
				}
				else
				{
					_notes = notes;
				}

				// Used below to recognise strings covered by a barre.
				var actualMin = NoteHelper.GetActualMinNote(_notes);

				// With HideNotes set (the constructor default) the values are stored but no
				// buttons are placed.
				if (!_hideNotes)
					for (int i = 0; i < _notes.Length; i++)
					{
						int note = _notes[i];
						// On a barre chord, strings sitting on the barre fret other than the two
						// barre ends get no button; Draw covers them with the barre bar instead.
						if (_chord == null || !_chord.HasBarre || note != actualMin || i == _chord.BarreStart || i == _chord.BarreEnd)
						{
							if (note >= 0)
							{
								// Inverse of GetNotes: with MinNote 3, a value of 5 lands on row
								// 3. Root mode always uses row 0.
								int fret = _selectionMode == NoteSelectionMode.Fret ? note - MinNote + 1 : 0;
								// Passing false keeps programmatic loading silent even when
								// PlayNotes is on.
								TryAddFretNote(new NeckPosition(i, fret), false);
							}
						}
					}
			}
			else
			{
				_notes = null;
			}
		}

		/// <summary>
		/// String i occupies column i + 2 in wDist units: with wDist 40, x = 70 gives ceil(1.75) -
		/// 2 = 0. Taps above the neck give fret 0 (the open row); taps below the last shown row or
		/// outside the strings give -1, which OnTapped ignores.
		/// </summary>
		private NeckPosition GetNeckPosition(PointF pos)
		{
			int str = (int)Math.Ceiling(pos.X / wDist) - 2;
			int fret = (int)Math.Ceiling((pos.Y - topPadding) / hDist);

			return new NeckPosition(str >= 0 && str < _instrument.Strings ? str : -1, fret > 0 && fret <= FretsToShow ? fret : (fret <= 0 ? 0 : -1));
		}

		private string GetFretNoteKey(int str, int fret)
		{
			return string.Format("{0}_{1}", str, fret);
		}

		/// <summary>
		/// In Fret mode this places a note button and replaces any other note on the same string;
		/// tapping the already placed position returns early without replaying the sound. In the
		/// other mode it toggles the string's root button.
		/// </summary>
		private void TryAddFretNote(NeckPosition sf, bool singleNote = true)
		{

			if (_selectionMode == NoteSelectionMode.Fret)
			{
				string key = GetFretNoteKey(sf.String, sf.Fret);
				string exKey = _fretNotes.Keys.Where(k => k.StartsWith(sf.String.ToString())).FirstOrDefault();
				if (exKey == key)
				{
					return;
				}

				if (exKey != null)
				{
					DrawButtonCircle exNote = _fretNotes[exKey];
					exNote.RemoveFromScreen();
					exNote.Dispose();
					_fretNotes.Remove(exKey);
				}
				// The placed note takes over the string, so its root button stays hidden until the
				// note is removed.
				_rootNotes[sf.String].Hidden = true;

				// Clears all other strings; this string's old note was already removed, so its
				// root button stays hidden.
				if (OnlyOneNote)
				{
					ClearNoteSelection();
				}

				// The label is the note name plus the absolute value divided by 12: tuning 40, row
				// 2 and MinNote 1 give 42, so octave 3.
				string title = Semitone.ParseNote(_instrument.Tuning[sf.String] + sf.Fret + MinNote - 1, AccidentalType.Flat).NameShort + ((_instrument.Tuning[sf.String] + sf.Fret + MinNote - 1) / 12);

				DrawButtonCircle fretNote = new DrawButtonCircle(StringMode.Normal) { InstrumentString = sf.String, InstrumentFret = sf.Fret, Text = title };
				fretNote.Pressed += FretNotePressed;

				_fretNotes.Add(key, fretNote);
				this.AddSubview(fretNote);
			}
			else
			{
				var button = _rootNotes[sf.String];
				button.IsSelected = !button.IsSelected;
				Redraw();
			}
			// Only user-driven additions sound, and the played note matches the absolute value
			// GetNotes would report.
			if (singleNote && _playNotes) _playerHelper.PlayNote(_instrument.Tuning[sf.String] + (_selectionMode == NoteSelectionMode.Fret ? sf.Fret + MinNote - 1 : 0));
		}

		/// <summary>
		/// Brings the button count to the string count. With 4 buttons and 6 strings, delta is -2
		/// and the loop runs for i = 0 and -1. Surplus buttons are taken from the end and disposed.
		/// </summary>
		private void RecalcButtonsCount()
		{
			if (_rootNotes.Count != _instrument.Strings)
			{
				int delta = _rootNotes.Count - _instrument.Strings;
				if (delta < 0)
				{
					for (int i = 0; i > delta; i--)
					{
						var button = new DrawButtonCircle(StringMode.Root);
						if (!OnlyOneNote)
							button.Pressed += RootNotePressed;
						_rootNotes.Add(button);
						this.AddSubview(button);
					}
				}
				else if (delta > 0)
				{
					_rootNotes.GetRange(_rootNotes.Count - delta, delta).ForEach(b => { b.RemoveFromScreen(); b.Dispose(); });
					_rootNotes.RemoveRange(_rootNotes.Count - delta, delta);
				}
			}
		}

		/// <summary>
		/// Each button is square, 70% of a column wide, and centred in column i + 1: with wDist 40
		/// it is 28 wide at x = 46 + 40i, centred on string i's line at 60 + 40i.
		/// </summary>
		private void RecalcButtonsPosition(float w_dist, float top_step)
		{
			float koef = 0.7F;
			float piece = (1F - koef) / 2F;
			float width = koef * w_dist;
			float left = piece * w_dist;

			RecalcButtonsCount();

			for (int i = 0; i < _rootNotes.Count; i++)
				_rootNotes[i].Frame = new RectangleF(left + w_dist * (i + 1), top_step, width, width);
		}

		/// <summary>
		/// Open-string notes reuse the root button's frame; other notes are centred on the string
		/// line and in the middle of their fret row.
		/// </summary>
		private void AdjustFretNotes()
		{
			foreach (var fretNote in _fretNotes.Values)
			{
				if (fretNote.InstrumentFret == 0)
				{
					fretNote.Frame = _rootNotes[fretNote.InstrumentString].Frame;
				}
				else
				{
					float size = wDist * 0.7F;
					float left = wDist * (fretNote.InstrumentString + 1.5F) - size / 2;
					float top = topPadding + hDist * (fretNote.InstrumentFret - 0.5F) - size / 2;

					fretNote.Frame = new RectangleF(left, top, size, size);
				}
			}
		}

		/// <summary>
		/// Labels each root button with its note name and octave (tuning / 12) and deselects it;
		/// strings whose tuning does not parse are left untouched. This needs at least Strings
		/// buttons, so RecalcButtonsCount must run first.
		/// </summary>
		private void UpdateRootNotes()
		{
			for (int i = 0; i < _instrument.Strings; i++)
			{
				var semitone = Semitone.ParseNote(_instrument.Tuning[i], AccidentalType.Flat);
				if (semitone != null)
				{
					_rootNotes[i].InstrumentString = i;
					_rootNotes[i].InstrumentFret = 0;
					_rootNotes[i].Text = semitone.NameShort + (_instrument.Tuning[i] / 12).ToString();
					_rootNotes[i].IsSelected = false;
				}
			}
			Redraw();
		}

		/// <summary>
		/// Each removed note's root button is made visible again.
		/// </summary>
		private void ClearNoteSelection()
		{
			foreach (var fn in _fretNotes.Values)
			{
				fn.RemoveFromScreen();
				fn.Dispose();
				_rootNotes[fn.InstrumentString].Hidden = false;
			}
			_fretNotes.Clear();
			Redraw();
		}

		/// <summary>
		/// Every valid tap raises NoteChanged, even when TryAddFretNote returned early for an
		/// already placed note.
		/// </summary>
		public override void OnTapped(PointF position, GestureRecognizerState state)
		{
			NeckPosition nPos = GetNeckPosition(position);
			if (nPos.String >= 0 && nPos.Fret >= 0)
			{
				TryAddFretNote(nPos);
				OnNoteChanged();
				Redraw();
			}
		}

		/// <summary>
		/// Ignored in view mode. In Fret mode, pressing a root button places an open-string note;
		/// in root mode the handler only notifies and redraws.
		/// </summary>
		private void RootNotePressed(object sender, DrawButtonCircleEventArgs e)
		{
			if (!_viewMode)
			{
				if (_selectionMode == NoteSelectionMode.Fret)
				{
					TryAddFretNote(new NeckPosition(e.String, e.Fret));
				}
				OnNoteChanged();
				Redraw();
			}
		}

		/// <summary>
		/// Pressing a placed note removes it and restores its string's root button.
		/// </summary>
		private void FretNotePressed(object sender, DrawButtonCircleEventArgs e)
		{
			if (!_viewMode)
			{
				string key = GetFretNoteKey(e.String, e.Fret);
				Helper.DrawButtonCircle fn = _fretNotes[key];
				fn.Pressed -= FretNotePressed;
				fn.RemoveFromScreen();
				_fretNotes.Remove(key);
				_rootNotes[e.String].Hidden = false;
				Redraw();
				OnNoteChanged();
			}
		}

		/// <summary>
		/// In tuning mode the neck buttons are left where they are, and the tuning labels are laid
		/// out in the same top row.
		/// </summary>
		public override void LayoutChildren()
		{
			float topStep = wDist * 0.1F;

			if (!IsShowTuningMode)
			{
				RecalcButtonsPosition(wDist, topStep);
				AdjustFretNotes();
			}

			else PositionTuningLabels(wDist, topStep);
		}

		/// <summary>
		/// Labels are created once, one per tuning entry, and afterwards only repositioned; at 80%
		/// of a column they are slightly larger than the root buttons.
		/// </summary>
		private void PositionTuningLabels(float wDist, float topStep)
		{

			if (_tuningLabels.IsNullOrEmpty())
			{
				_tuningLabels = new List<LabelElement>();
				for (int i = 0; i < _instrument.Tuning.Length; i++)
				{
					var elem = new LabelElement()
					{
						BackgroundColor = new EngineColor(15, 178, 231),
						TextColor = EngineColor.White,
						Text = _instrument.Tuning[i].GetNoteString(),
					};
					_tuningLabels.Add(elem);
					this.AddSubview(elem);
				}
			}

			float koef = 0.8F;
			float piece = (1F - koef) / 2F;
			float width = koef * wDist;
			float left = piece * wDist;

			for (int i = 0; i < _instrument.Tuning.Length; i++)
			{
				_tuningLabels[i].Frame = new RectangleF(left + wDist * (i + 1), topStep, width, width);
			}
		}

		/// <summary>
		/// In full mode the drawable area starts at the element's own origin; otherwise it keeps
		/// Frame's position, which only the background fill uses.
		/// </summary>
		protected override void OnResized()
		{	
			
			if (_fullMode)
				_drawableFrame = new RectangleF(0, 0, Frame.Width, Frame.Height);
			else
				_drawableFrame = Frame;
			
			CalculateSizes();
			Redraw();
		}

		/// <summary>
		/// View mode turns off tap recognition entirely.
		/// </summary>
		public override bool TapShouldBegin() => !ViewMode;

		public override void Draw(RectangleF rect = default)
		{
			var maxTune = _instrument.Tuning.Max();
			// Added thickness per semitone below the highest tuning: maxTune 64 gives 10/64 ≈
			// 0.156.
			var stroke_size = Math.Abs(stroke_size_last - stroke_size_first) / maxTune;
			
			float size = _drawableFrame.Width;
			float maxHeight = _drawableFrame.Height;

			adapter.SetFillColor(new EngineColor(42, 34, 50), false);
			adapter.AddRect(_drawableFrame);
			adapter.DrawPath(DrawPathMode.FillStroke);

			// When the view starts above the first fret, the starting fret number is printed left
			// of the neck, and the nut is not drawn.
			if(MinNote > 1) {
				adapter.SetFillColor(EngineColor.White, false);
				adapter.DrawText(
					new RectangleF(wDist * 0.1F, hDist * 1.2F, wDist * 3 / 2, wDist * 3 / 2),
					MinNote.ToString(),
					true);

			}

			#region Draw neck
			RectangleF outerFrame = new RectangleF(wDist, topPadding, wDist * (_instrument.Strings) - 1, hDist * FretsToShow - bottomPadding);
			adapter.SetStrokeColor(2, new EngineColor(162, 111, 52));
			adapter.SetFillColor(new EngineColor(180, 142, 93), false);
			adapter.DrawLinearGradientFrame(outerFrame, new PointF(outerFrame.X, outerFrame.MaxY()), new PointF(outerFrame.MaxX(), outerFrame.Y), true);

			adapter.SetStrokeColor(2, ColorPath);
			adapter.SetFillColor(ColorFill, false);
			adapter.AddRect(outerFrame);
			adapter.DrawPath(DrawPathMode.Stroke);
			#endregion

			#region Draw frets
			adapter.SetStrokeColor(1, new EngineColor(193, 164, 127));
			adapter.SetFillColor(new EngineColor(243, 214, 177), false);
			float fretLineHeight = size / 40;
			for (int i = 1; i < FretsToShow; i++)
			{
				adapter.DrawHorizontal3DLine(new PointF(wDist, topPadding + hDist * i), wDist * _instrument.Strings, fretLineHeight, true);
			}
			#endregion

			#region Draw marks
			adapter.SetStrokeColor(2, new EngineColor(150, 115, 76));
			adapter.SetFillColor(new EngineColor(150, 115, 76), false);
			// Inlay table by fret index: index i marks fret i + 1, so dots fall on frets 3, 5, 7
			// and 9, with a double dot on 12.
			bool[] marks = new bool[]
			{
				false, false, true, false, true, false,
				true, false, true, false, false, true
			};
			// Walks the visible frets starting at MinNote - 1, at most FretsToShow - 1 of them and
			// never past the table.
			for (int i = MinNote - 1; (i < marks.Length) && (i < (MinNote - 1 + FretsToShow - 1)); i++)
				if (marks[i])
				{
					// The final entry gets two dots, one near each side of the neck.
					if ((marks.Length - 1) == i)
					{
						adapter.AddArc(wDist + wDist * 1, topPadding + hDist * (i - MinNote + 1) + hDist / 2, marks_size, 0, (float)(2 * Math.PI), true);
						adapter.AddArc(wDist + wDist * (_instrument.Strings) - wDist * 1, topPadding + hDist * (i - MinNote + 1) + hDist / 2, marks_size, 0, (float)(2 * Math.PI), true);
					}
					else
					{
						var dist = topPadding + hDist * (i - MinNote + 1) + hDist / 2;
						// A single centre dot is added only when its centre lies above rect's
						// bottom edge.
						if(dist < rect.MaxY())
							adapter.AddArc(wDist + wDist * _instrument.Strings / 2, dist, marks_size, 0, (float)(2 * Math.PI), true);
					}
					adapter.DrawPath(DrawPathMode.FillStroke);
				}
			#endregion

			#region Strings

			#region Draw strings 3d
			for (int i = 0; i < _instrument.Strings; i++)
			{
				string key = _fretNotes.Keys.Where(k => k.StartsWith(i.ToString())).FirstOrDefault();
				// A string is highlighted when its root button is selected, or in Fret mode when
				// no note is placed on it.
				var selectedButton = (!_rootNotes.IsNullOrEmpty() && _rootNotes[i].IsSelected) || (_selectionMode == NoteSelectionMode.Fret && key == null);
				adapter.SetStrokeColor(1, (selectedButton ? ColorSelectedButton : ColorStringHigh));
				adapter.SetFillColor((selectedButton ? ColorSelectedButton : ColorStringLow), false);
				// With maxTune 64 and tuning 40 the stroke is 2 + 0.156 × 24 ≈ 5.75; a tuning of
				// -1 gets the thinnest stroke.
				float stroke = stroke_size_last + (_instrument.Tuning[i] == -1 ? 0 : (stroke_size * (maxTune - _instrument.Tuning[i])));
				adapter.DrawVertical3DLine(new PointF(wDist * 0.5F + wDist * (i + 1), topPadding), hDist * FretsToShow - bottomPadding, stroke, true);
			}
			#endregion
			#endregion
			#region Draw fret start line
			// The nut is drawn only when the view starts at the first fret.
			if (MinNote <= 1)
			{
				float lineWidth = size / 25;
				float smallerLineWidth = size / 100;
				adapter.SetStrokeColor(lineWidth, ColorPath);
				adapter.DrawLine(new PointF(wDist, topPadding), new PointF(wDist * (_instrument.Strings + 1), topPadding));
				adapter.SetStrokeColor(smallerLineWidth, ColorFill);
				adapter.DrawLine(new PointF(wDist, topPadding + smallerLineWidth), new PointF(wDist * (_instrument.Strings + 1), topPadding + smallerLineWidth));
			}
			#endregion

			#region Draw frame
			adapter.SetStrokeColor(2, ColorPath);
			adapter.DrawFrame(new RectangleF(wDist + 1, topPadding, wDist * _instrument.Strings - 1, hDist * FretsToShow - bottomPadding), false);
			#endregion

			#region Draw barre
			if (_chord != null && _chord.HasBarre && !_hideNotes)
			{
				int iStrStart = _chord.BarreStart;
				int iStrEnd = _chord.BarreEnd;
				// Equals the barre note's row minus one, so the bar fills that row's cell.
				int iFretStart = NoteHelper.GetActualMinNote(_notes) - MinNote;
				float barreHSize = wDist * 0.65F;

				adapter.SetStrokeColor(1, ColorStroke);
				adapter.SetFillColor(ColorBarre, false);
				// Spans from the centre of the lower-index barre string to the centre of the
				// other, vertically centred in the row and 65% of a column width high.
				adapter.AddRect(new RectangleF(wDist * (Math.Min(iStrStart, iStrEnd) + 1.5F), topPadding + hDist * iFretStart + (hDist - barreHSize) / 2, wDist * Math.Abs(iStrEnd - iStrStart), barreHSize));
				adapter.DrawPath(DrawPathMode.FillStroke);
			}
			#endregion
		}

		/// <summary>
		/// Root and fret buttons are removed from the screen and disposed before the base element
		/// is.
		/// </summary>
		public override void Dispose()
		{
			if (_rootNotes != null)
			{
				_rootNotes.ForEach(r => { r.RemoveFromScreen(); r.Dispose(); });
				_rootNotes.Clear();
			}
			if (_fretNotes != null)
			{
				foreach (var n in _fretNotes.Values)
				{
					n.RemoveFromScreen();
					n.Dispose();
				}
				_fretNotes.Clear();
			}
			base.Dispose();
		}

	}
	/// <summary>
	/// Hit-test result: String is a string index and Fret a row, where 0 is the open row and -1
	/// marks a position off the neck.
	/// </summary>
	internal struct NeckPosition
	{
		public int String { get; set; }
		public int Fret { get; set; }

		internal NeckPosition(int str, int fret)
		{
			String = str;
			Fret = fret;
		}
	}
}
