/*
 * Draws a guitar chord diagram: a string-and-fret grid, inlay dots, fingered, open and muted
 * strings, an optional barre, each string's note name and, in full mode, a framed title band.
 * Chord data comes from a descriptor whose Notes hold one fret per string, with -1 drawn as X and
 * 0 as a hollow circle, and whose Fingers supply finger numbers. SetChord swaps that data without
 * redrawing, while UpdateChord looks it up from the chord formula and redraws. OnResized fixes the
 * area Draw divides into cells, and taps report the descriptor unless the player is playing.
 */
using System;
using System.Drawing;
using System.Linq;
using Zendelix.Enums;
using Zendelix.EngineElements;
using Zendelix.Helpers;
using Zendelix.Renderers;
using Zendelix.Services;
using Zendelix.Sequencer;
using Zendelix.UI;
using static Zendelix.Services.GuitarChordsService;

namespace Zendelix.Views
{
    public class GuitarChordFingering : Element
    {
        internal static EngineColor SelectedColor = new EngineColor (0, 122, 255);
        internal static EngineColor StrokeColor = new EngineColor (255, 255, 255);
        internal static EngineColor FingerColor = new EngineColor (0, 0, 0);
        internal static EngineColor BarreColor = new EngineColor (200, 200, 200);
        internal static EngineColor ColorMarkStroke = new EngineColor (145, 145, 145);
        internal static EngineColor ColorMarkFill = new EngineColor (230, 230, 230);

        private const int widthRatio = 8;
        private const int heightRatio = 7;
        private int _idx;
        /// <summary>
        /// Holds -1 for every string; Draw compares it with the notes to detect a chord where every
        /// string is muted.
        /// </summary>
        private int [] _deadChord;
        private int [] _tune;
        private int [] _notes = null;
        private int [] _fingers = null;
        private bool _isSelected;
        private bool _fullMode;
        private GuitarChordDescriptor _gChordDescr;
        private EventChord _chord;
        private RectangleF _drawableFrame;
        private GuitarChordsService _guitarChordService;

        public Action<GuitarChordDescriptor> FingeringTapped { get; set; }

        /// <summary>
        /// The setter forwards to the native view, so that view must already exist when this is
        /// set.
        /// </summary>
        public bool IsSelected {
            get { return _isSelected; }
            set {
                _isSelected = value;
                NativeView.Selected = value;
            }
        }

        /// <summary>
        /// Height of the title band that Draw shifts everything below, zero outside full mode.
        /// </summary>
        private float HOffset {
            get {
                return !_fullMode ? 0 : GuitarChordFingeringRenderer.TitleHeight;
            }
        }

        /// <summary>
        /// Splits the chord text on '|': for "Cm|7", Title gives "Cm" and SuperScript gives "7";
        /// with no bar, SuperScript is empty.
        /// </summary>
        internal string Title {
            get {
                var parts = StringHelper.GetChordFullText (_chord).Split ('|');
                return parts.Length > 0 ? parts [0] : "";
            }
        }

        internal string SuperScript {
            get {
                var parts = StringHelper.GetChordFullText(_chord).Split('|');
                return parts.Length > 1 ? parts [1] : "";
            }
        }

        float ChordNameFontSize {
            get {
                return ScreenHelper.SpToPx (18f);
            }
        }

        /// <summary>
        /// Phones use the smaller note-name font.
        /// </summary>
        float StringNoteFontSize {
            get {
                return PlatformHelper.IsPhone ? ScreenHelper.SpToPx (8f) : ScreenHelper.SpToPx (10f);
            }
        }

        public GuitarChordDescriptor GChordDescriptor {
            get {
                return _gChordDescr;
            }
            set {
                _gChordDescr = value;
            }
        }

        public new GuitarChordFingeringRenderer NativeView { get { return (GuitarChordFingeringRenderer)base.NativeView; } }

        /// <summary>
        /// Hands the current frame to the renderer only once a size has been set.
        /// </summary>
        protected override Renderer NewNativeView ()
        {
            if (Size != SizeF.Empty)
                return new GuitarChordFingeringRenderer (Context, this, Frame, _fullMode);
            return new GuitarChordFingeringRenderer (Context, this, _fullMode);
        }

        public GuitarChordFingering(GuitarChordDescriptor gChordDescr = null, EventChord chord = null, bool isSelected = false, bool fullMode = false, int [] tune = null, object context = null, int idx = -1) : base()
        {
            Context = context;
            _guitarChordService = Container.Instance.Resolve<GuitarChordsService> ();
            _fullMode = fullMode;
            _gChordDescr = gChordDescr;
            _notes = _gChordDescr?.Notes;
            _fingers = _gChordDescr?.Fingers;
            _chord = chord;
            _isSelected = isSelected;
            // Without a tuning, a six-entry default is used; the tuning's length sets how many
            // string columns Draw lays out and the length of _deadChord.
            _tune = tune ?? new int [] { 4, 9, 14, 19, 23, 28 };
            _idx = idx;
            _deadChord = new int [_tune.Length];
            for (int i = 0; i < _tune.Length; i++) {
                _deadChord [i] = -1;
            }
            // Enables tap handling so that OnTapped can raise FingeringTapped.
            TapListener = true;
            BackgroundColor = EngineColors.Clear;
        }

        /// <summary>
        /// The renderer appends pixel size to this key when caching its Picture, so two views with
        /// the same chord text and fingers share a recording.
        /// </summary>
        public string GetChordKey ()
        {
            return $"{StringHelper.GetChordFullText (_chord)}_{string.Join ("-", _fingers)}";
        }

        /// <summary>
        /// Taps are refused while the player is in the Playing state.
        /// </summary>
        public override bool TapShouldBegin ()
        {
            return Container.Instance.Resolve<Player> ().State != PlayerState.Playing;
        }

        /// <summary>
        /// Swaps the chord data without redrawing; the caller triggers a redraw.
        /// </summary>
        public void SetChord(GuitarChordDescriptor gChordDescr, EventChord chord)
        {
            _gChordDescr = gChordDescr;
            _chord = chord;
            _notes = _gChordDescr?.Notes;
            _fingers = _gChordDescr?.Fingers;
        }

        /// <summary>
        /// Needs _chord to be set, since its formula drives the lookup; the new notes and fingers
        /// are then drawn by Redraw.
        /// </summary>
        public void UpdateChord()
        {
            _gChordDescr = _guitarChordService.GetChordFingering (_chord.Formula);
            _notes = _gChordDescr.Notes;
            _fingers = _gChordDescr.Fingers;
            Redraw ();
        }

        public void UpdateLayout()
        {
            NativeView.UpdateLayout ();
        }

        /// <summary>
        /// In full mode, the drawable area starts below the title band and loses its height;
        /// otherwise it is the whole frame.
        /// </summary>
        protected override void OnResized ()
        {
            if (_fullMode)
            {
                _drawableFrame = new RectangleF (0, GuitarChordFingeringRenderer.TitleHeight, Frame.Width, Frame.Height - GuitarChordFingeringRenderer.TitleHeight);
            }
            else
            {
                _drawableFrame = Frame;
            }
        }

        public override void OnTapped (PointF position, GestureRecognizerState state)
        {
            FingeringTapped?.Invoke(_gChordDescr);
        }

        /// <summary>
        /// Draws in order: full-mode frame and title, fret number, fret lines, inlay dots, then
        /// each string's line, marker and note name, and the barre last so it sits over the
        /// strings.
        /// </summary>
        public override void Draw (RectangleF rect = default (RectangleF))
        {
            float strokeWidth = 2;
            if (_gChordDescr == null) { return; }
            // The first value is used as the top fret of the five-fret window; actualMinNote picks
            // out the strings that the barre covers.
            var relNotes = NoteHelper.GetMinMaxNotes (_notes);
            int minNote = relNotes [0];
            int maxNote = relNotes [1];
            int actualMinNote = NoteHelper.GetActualMinNote (_notes);
            float dx = 0, dy = 0;
            float width = _drawableFrame.Width;
            float height = _drawableFrame.Height;
            // When every string is muted, nothing is drawn, not even the title.
            if (_notes != null && _deadChord.SequenceEqual(_notes))
            {
                return;
            }
            // With six strings and a drawable width of 320, cellWidth = 320 / 8 = 40; strings sit
            // at columns 2 to 7, leaving the first two columns for the fret number; rows 1 to 6
            // hold the fret lines.
            float cellWidth = width / (_tune.Length + 2);
            float cellHeigth = height / 7;
            if (_fullMode)
            {
                // The full-mode background is a rounded frame, with the chord title and
                // superscript centred in the top HOffset band.
                adapter.SetStrokeColor (ScreenHelper.DpToPx (1), ColorMarkFill);
                adapter.SetFillColor (FingerColor, false);
                adapter.DrawRoundedFrame (new RectangleF (PointF.Empty, Frame.Size), ScreenHelper.DpToPx (3), true);
                adapter.SetFillColor (StrokeColor, false);
                adapter.DrawChord (new RectangleF (0, 0, width, HOffset), Title, HorizontalTextAlignment.Center, VerticalTextAlignment.Center, null, ChordNameFontSize, 0, SuperScript);
            }
            // Shows which fret the window starts at once it no longer begins at the nut.
            if (minNote > 1)
            {
                adapter.SetFillColor (StrokeColor, false);
                adapter.DrawText (new RectangleF (cellWidth * 0.8f, cellHeigth * 1.2f + HOffset, cellWidth * 3 / 2, cellWidth * 3 / 2), minNote.ToString ());
            }
            //draw frets
            for (int i = 0; i < 6; i++)
            {
                adapter.SetStrokeColor (strokeWidth, StrokeColor);
                // The top line is drawn thicker to mark the nut only when the window starts at
                // fret 1 or below.
                if (i == 0 && minNote <= 1)
                {
                    adapter.SetStrokeColor (strokeWidth + 2, StrokeColor);
                }
                // Each fret line runs from the first string column (2) to the last (tune length +
                // 1), at rows 1 to 6.
                adapter.DrawLine (new PointF (cellWidth * 2, cellHeigth * (i + 1) + HOffset), new PointF (cellWidth * (_tune.Length + 1), cellHeigth * (i + 1) + HOffset));
            }
            adapter.SetStrokeColor (1, ColorMarkStroke);
            adapter.SetFillColor (ColorMarkFill, false);
            //dot position 
            bool [] isMark = {
                false, false, true, false, true, false, true, false, true, false, false, true
            };
            // isMark is true at indexes 2, 4, 6, 8 and 11, so frets 3, 5, 7, 9 and 12 get dots,
            // repeating every 12 frets; with minNote 3, dots fall in window spaces 1, 3 and 5.
            for (int i = minNote; i < minNote + 5; i++)
            {
                if (isMark [(i - 1) % isMark.Length])
                {
                    // x = 1.5 + 6/2 = 4.5 cells for six strings, halfway between the outer strings
                    // at columns 2 and 7; y works out to (i - minNote + 1.5) cells, the middle of
                    // that fret space.
                    adapter.AddArc (cellWidth * 1.5f + cellWidth * (_tune.Length) / 2, cellHeigth + cellHeigth * (i + 1 - minNote) - cellHeigth / 2 + HOffset, cellWidth * 0.2f, 0, (float)Math.PI * 2, true);
                    adapter.DrawPath (DrawPathMode.FillStroke);
                }
            }
            bool okayToDrawBarre = false;
            float barreYCord = 0;
            // Right-handed diagrams start at the last string and walk backwards, mirroring the
            // string order across the columns.
            int counter = !RightHanded ? 0 : _tune.Length - 1;
            //draw chord
            for (int i = 0; i < _tune.Length; i++)
            {
                adapter.SetStrokeColor (strokeWidth, StrokeColor);
                adapter.SetFillColor (StrokeColor, false);
                adapter.DrawLine (new PointF (cellWidth * (i + 2), cellHeigth + HOffset), new PointF (cellWidth * (i + 2), cellHeigth * 6 + HOffset));
                // Example: with minNote 3, fret 5 gives shift 3 and dy 3.5 cells, the middle of
                // the third space; open and muted strings get shift 0 and sit above the nut at 0.5
                // cells.
                int shift = _notes [counter] - minNote + 1;
                if (_notes [counter] <= 0)
                {
                    shift = 0;
                }
                dx = cellWidth * (i + 2);
                dy = cellHeigth * shift;
                dy += cellHeigth / 2;

                // Strings at the barre fret get no own marker; the first one found sets the
                // barre's vertical position.
                if (!_gChordDescr.HasBarre || _notes [counter] != actualMinNote)
                {
                    if (_notes [counter] == -1)
                    {
                        adapter.DrawText (new RectangleF (cellWidth * (i + 1) + cellWidth * 0.7f, dy - cellWidth * 0.5f + HOffset, cellWidth, cellWidth), "X");
                    }
                    else
                    {
                        adapter.AddArc (dx, dy + HOffset, cellWidth / 3, 0, (float)Math.PI * 2, true);
                        // Fretted notes get a filled circle with the finger number; fret 0 gets a
                        // hollow circle.
                        if (_notes [counter] > 0)
                        {
                            adapter.DrawPath (DrawPathMode.FillStroke);
                            var finger = NoteHelper.GetFingerForString (_fingers, counter);
                            if (finger != null)
                            {
                                adapter.SetFillColor (FingerColor, false);
                                adapter.DrawText (new RectangleF (cellWidth * (i + 2) - cellWidth / 3, dy - cellWidth / 3 + HOffset, cellWidth / 3 * 2, cellWidth / 3 * 2), $"{finger}", true, true, 0f);
                            }
                        }
                        else
                        {
                            adapter.DrawPath (DrawPathMode.Stroke);
                        }
                    }
                }
                else if(_gChordDescr.HasBarre && !okayToDrawBarre)
                {
                    barreYCord = dy;
                    okayToDrawBarre = true;
                }
                // Muted strings get no note name; the others show the sounding note, spelled with
                // sharps, under the grid.
                if (_notes [counter] >= 0)
                {
                    adapter.SetFillColor (StrokeColor, false);
                    var note = Semitone.ParseNote (NoteHelper.NoteByApp (_tune, _notes [counter], counter), AccidentalType.Sharp);
                    if (note != null)
                    {
                        adapter.DrawChord (new RectangleF (cellWidth * (i + 1.5f), cellHeigth * 6 + HOffset - (cellHeigth - StringNoteFontSize) / 2, cellWidth, cellHeigth), note.NameShort, HorizontalTextAlignment.Center, VerticalTextAlignment.Bottom, null, StringNoteFontSize, 0, null, true, true);
                    } 
                }
                if (!RightHanded)
                {
                    counter++;
                }
                else
                {
                    counter--;
                }
            }
            int barreStart, barreEnd;
            if (RightHanded)
            {
                // Mirrors barre ends for right-handed drawing using 5, the last index of six
                // strings; BarreStart 0 and BarreEnd 5 become 5 and 0.
                barreStart = 5 - _gChordDescr.BarreStart;
                barreEnd = 5 - _gChordDescr.BarreEnd;
            }
            else
            {
                barreStart = _gChordDescr.BarreStart;
                barreEnd = _gChordDescr.BarreEnd;
            }
            if (_gChordDescr.HasBarre)
			{
                adapter.SetFillColor (BarreColor, false);
                // The bar spans from the lower of the two end columns across their difference in
                // cells, two-thirds of a cell tall and centred on barreYCord.
                adapter.AddRect (new RectangleF (cellWidth * (Math.Min (barreStart, barreEnd) + 2), barreYCord + HOffset - (cellWidth / 3), cellWidth * Math.Abs (barreEnd - barreStart), cellWidth / 3 * 2));
                adapter.DrawPath (DrawPathMode.FillStroke);
                adapter.SetFillColor (StrokeColor, false);
                adapter.AddArc (cellWidth * (barreStart + 2), barreYCord + HOffset, cellWidth / 3, 0, (float)Math.PI * 2, true);
                adapter.DrawPath (DrawPathMode.FillStroke);
                adapter.AddArc (cellWidth * (barreEnd + 2), barreYCord + HOffset, cellWidth / 3, 0, (float)Math.PI * 2, true);
                adapter.DrawPath (DrawPathMode.FillStroke);
                adapter.SetFillColor (FingerColor, false);
                // Both ends of the barre are marked as finger 1.
                adapter.DrawText (new RectangleF (cellWidth * (barreStart + 2) - cellWidth / 3, barreYCord - cellWidth / 3 + HOffset, cellWidth / 3 * 2, cellWidth / 3 * 2), "1", true, true, 0f);
                adapter.DrawText (new RectangleF (cellWidth * (barreEnd + 2) - cellWidth / 3, barreYCord - cellWidth / 3 + HOffset, cellWidth / 3 * 2, cellWidth / 3 * 2), "1", true, true, 0f);
			}
        }

        public bool RightHanded { get; set; }

        /// <summary>
        /// Drops the tap handler so that nothing still attached to it is called after disposal.
        /// </summary>
        public override void Dispose ()
        {
            FingeringTapped = null;
            base.Dispose ();
        }
    }
}
