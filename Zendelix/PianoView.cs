/*
 * Interactive four-octave piano keyboard built from the inflated piano layout, with twelve
 * ImageView keys per octave found by resource id. Taps and MIDI input toggle keys through TapKey,
 * which keeps absolute key numbers (octave*12+key) in formulaWithOctaves, rebuilds selectedNotes
 * relative to the lowest note's octave, repaints the key and raises OnNotesChanged and
 * OnPianoKeyPressed. ShowChord and ShowScale instead clear every key and press a semitone formula
 * from a computed start octave. SetKeyDrawable picks each key's bitmap, and ScrollTask centres the
 * horizontal scroll on the pressed range.
 */
using Android.App;
using Android.Content;
using Android.Content.Res;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Text;
using Android.Util;
using Android.Views;
using Android.Widget;
using Zendelix.Enums;
using Zendelix.Helpers;
using Zendelix.Sequencer;
using Zendelix.UI;
using System.Collections.Generic;
using System.Linq;

namespace Zendelix
{
    /// <summary>
    /// The view is its own click and touch listener; PreparePiano registers it on each key it
    /// finds.
    /// </summary>
    public class PianoView : FrameLayout, View.IOnClickListener, View.IOnTouchListener
    {

        /// <summary>
        /// Large mode switches to large key drawables and to press highlighting in OnTouch.
        /// </summary>
        private bool isLargeMode = false;
        /// <summary>
        /// Toggle mode makes keys clickable and lets touches and MIDI notes toggle them; otherwise
        /// OnTouch passes touches on and MIDI notes are only played.
        /// </summary>
        private bool isToggleKeyMode = false;
        /// <summary>
        /// Gates ScrollForNote; PreparePiano turns it on.
        /// </summary>
        private bool isAutoScroll = false;
        private bool _playNotes;
        public bool PlayNotes
        {
            get { return _playNotes; }
            set { _playNotes = value; }
        }
        private float _octaveWidth = 0f;

        public float OctaveWidth
        {

            get { return _octaveWidth; }
            // Reapplying the current large-mode setting recomputes key sizes from the new width,
            // which matters only when ShowOnlyOneOctave is set.
            set
            {
                _octaveWidth = value;
                SetLargeMode(isLargeMode);
            }
        }

        #region PIANO STATES

        private PlayerHelper _playerHelper;
        private float _whiteKeyWidth = 0;
        private float _whiteKeyHeight = 0;
        private float _blackKeyWidth = 0;
        private float _blackKeyHeight = 0;



        private TextView _chordName;

        private TextView _chordText;



        #endregion
        /// <summary>
        /// Array position is the key number 0–11, counting semitones up from C, and code throughout
        /// maps between that position and the view id through this array.
        /// </summary>
        private int[] keys = new int[] { Resource.Id.keyC, Resource.Id.keyCSharp, Resource.Id.keyD, Resource.Id.keyDSharp, Resource.Id.keyE, Resource.Id.keyF, Resource.Id.keyFSharp, Resource.Id.keyG, Resource.Id.keyGSharp, Resource.Id.keyA, Resource.Id.keyASharp, Resource.Id.keyB };
        /// <summary>
        /// One container per octave; the array position is the octave number, so only octaves 0–3
        /// exist.
        /// </summary>
        private int[] octaves = new int[] { Resource.Id.octave0, Resource.Id.octave1, Resource.Id.octave2, Resource.Id.octave3 };
        /// <summary>
        /// Ids of the five sharp keys, filled in PreparePiano and used to choose black-key
        /// drawables and sizes.
        /// </summary>
        private List<int> blackKeys = new List<int>();
        /// <summary>
        /// TapKey rebuilds this list relative to the octave of the lowest pressed note, while
        /// PressKey adds octave*12+key values as given.
        /// </summary>
        private List<int> selectedNotes = new List<int>();
        /// <summary>
        /// Absolute numbers (octave*12+key) of keys toggled through TapKey, kept sorted so that
        /// First and Last give the lowest and highest.
        /// </summary>
        private List<int> formulaWithOctaves = new List<int>();
        /// <summary>
        /// Key views currently showing a pressed drawable, kept in step by SetKeyDrawable.
        /// </summary>
        private List<ImageView> pressedKeyViews = new List<ImageView>();

        public delegate void OnKeyPressedEventHandler(int octave, int key);
        public event OnKeyPressedEventHandler OnPianoKeyPressed;

        public delegate void OnNotesChangedEventHandler(int[] notes);
        public event OnNotesChangedEventHandler OnNotesChanged;
        /// <summary>
        /// The enum value is cast straight to a start-octave index; Auto is a marker that
        /// CalculateStartOctave resolves from the formula.
        /// </summary>
        public enum StartingOctave
        {
            Zero = 0,
            First = 1,
            Second = 2,
            Fourth = 3,
            Auto = 10
        }
        public StartingOctave StartOctave { get; set; }
        public bool ShowOnlyOneOctave { get; set; }

        public bool Hidden
        {
            set
            {
                // True hides the view with Gone, so it also gives up its layout space.
                Visibility = value ? ViewStates.Gone : ViewStates.Visible;
            }
            get
            {
                // Reports hidden for any state other than Visible, including Invisible.
                return Visibility == ViewStates.Visible ? false : true;
            }
        }
        public bool ScrollEnabled
        {
            // The cast requires the layout's scrollView to be a LockableHorizontalScrollView; any
            // other type throws InvalidCastException.
            set
            {
                ((LockableHorizontalScrollView)FindViewById(Resource.Id.scrollView)).ScrollEnabled = value;
            }
        }
        public bool ChordNameVisible
        {
            set { 
                // Does nothing before PreparePiano has found the label.
                if (_chordName != null)
                {
                    if (value)
                    {
                        _chordName.Visibility = ViewStates.Visible;
                        // Redraws the label from the chord last passed to ShowChord; when that is
                        // null, SetChordText leaves the text as it is.
                        SetChordText(chord);
                    } else
                    {
                        _chordName.Visibility = ViewStates.Gone;
                    }
                }
            }

            get
            {
                
                if (_chordName != null)
                {
                    return _chordName.Visibility == ViewStates.Visible? true : false;
                }
                return false;
            }
        }

        public PianoView(Context context) : base(context)
        {
            PreparePiano();
        }

        public PianoView(Context context, IAttributeSet attributeSet) : base(context, attributeSet)
        {
            PreparePiano();
        }

        /// <summary>
        /// Setup order matters: the layout must be inflated into this view before any FindViewById,
        /// and Context must be an Activity because its LayoutInflater is reached through a cast.
        /// </summary>
        private void PreparePiano()
        {
            // create player
            _playerHelper = new PlayerHelper();

            // by default we want all octaves visible
            StartOctave = StartingOctave.Auto;
            //init
            ((Activity)Context).LayoutInflater.Inflate(Resource.Layout.piano, this);
            // _chordName is later looked up by this same id, so both fields refer to one TextView.
            _chordText = FindViewById<TextView>(Resource.Id.chord_name_text);
            _chordText.Typeface = FontProvider.Instance.GetTypeface(TypefaceNames.RobotoCondensed);


            // add black keys to list for coloring funcs
            blackKeys.Add(Resource.Id.keyCSharp);
            blackKeys.Add(Resource.Id.keyDSharp);
            blackKeys.Add(Resource.Id.keyFSharp);
            blackKeys.Add(Resource.Id.keyGSharp);
            blackKeys.Add(Resource.Id.keyASharp);


            // set entry callbacks to all the keys
            for (int octaveIdx = 0; octaveIdx < octaves.Length; octaveIdx++)
            {
                // keyIdx stays below 12, so GetKeyForIndex returns key keyIdx of octave octaveIdx;
                // a null result, when the octave container is missing, just skips the key.
                for (int keyIdx = 0; keyIdx < keys.Length; keyIdx++)
                {
                    var ivKey = GetKeyForIndex(octaveIdx, keyIdx);
                    if (ivKey == null) continue;
                    ivKey.SetOnTouchListener(this);
                    ivKey.SetOnClickListener(this);
                }
            }

            // we'll use this later '_chordName'
            _chordName = FindViewById<TextView>(Resource.Id.chord_name_text);

            // we want to scroll to pressed keys at init
            SetAutoScroll(true);
        }

        public void OnMidiKeyReceived(int note, bool isToggle)
        {
            // MIDI note 48 maps to octave 0, key 0, so only notes 48–95 fall on the four drawn
            // octaves: note 61 gives 13, which is octave 1, key 1 (C sharp). Outside toggle mode
            // the raw MIDI note is only played, and only when PlayNotes is set.
            if (isToggleKeyMode)
            {
                var unifiedNote = note - 48;
                if (unifiedNote < 0 || unifiedNote >= octaves.Length * 12)
                {
                    return;
                }

                var octave = unifiedNote / 12;
                var key = unifiedNote % 12;

                OnKeyPressed(octave, key);
                return;
            }

            if (_playNotes)
            {
                _playerHelper.PlayNote(note);
            }
        }

        public void OnKeyPressed(int octave, int key)
        {
            // A key already in formulaWithOctaves is released; any other key is pressed.
            TapKey(octave, key, !formulaWithOctaves.Contains(octave * 12 + key));

            if (_playNotes)
            {
                // Adding 4 octaves undoes the MIDI offset of 48: octave 1, key 4 plays note 64,
                // which OnMidiKeyReceived maps back to the same key.
                _playerHelper.PlayNote((octave + 4) * 12 + key);
            }
        }

        public void TapKey(int octave, int key, bool isPressed)
        {
            // Removing before adding keeps each key number in the list at most once.
            formulaWithOctaves.RemoveAll((t) => t == octave * 12 + key);
            if (isPressed)
            {
                formulaWithOctaves.Add(octave * 12 + key);
            }
            formulaWithOctaves.Sort();
            // Flooring the lowest note to its octave start keeps selectedNotes octave-relative:
            // {15, 19, 22} gives minNote 12 and selectedNotes {3, 7, 10}. With nothing pressed,
            // minNote is 0 and the list is empty.
            var minNote = formulaWithOctaves.Count == 0 ? 0 : formulaWithOctaves.Min();
            minNote = minNote / 12 * 12;
            // fill selected notes (better for code)
            this.selectedNotes.Clear();
            foreach (var note in formulaWithOctaves)
            {
                this.selectedNotes.Add(note - minNote);
            }

            ShowKey(octave, key, isPressed);

            // Listeners run after the key is repainted and receive a copy of selectedNotes.
            if (OnNotesChanged != null)
            {
                OnNotesChanged(selectedNotes.ToArray());
            }

            if (OnPianoKeyPressed != null)
            {
                OnPianoKeyPressed(octave, key);
            }

            // Scrolls from the lowest to the highest pressed key; nothing scrolls once all keys
            // are released.
            if (selectedNotes.Count > 0 && formulaWithOctaves.Count > 0)
            {
                var first = formulaWithOctaves.First();
                var last = formulaWithOctaves.Last();
                ScrollForNote(first, last);
            }

        }

        /// <summary>
        /// Hooks called from OnTouch in large mode: the down hook on MotionEventActions.Down, and
        /// the up hook on Up and Cancel.
        /// </summary>
        protected void OnPianoKeyDown(int octave, int key)
        {
        }

        protected void OnPianoKeyUp(int octave, int key)
        {
        }

        /// <summary>
        /// Finds the key number by matching the view id against keys, and the octave by parsing the
        /// Tag of the key's parent RelativeLayout, so each octave layout's Tag must hold its octave
        /// number as text.
        /// </summary>
        public void OnClick(View v)
        {
            var iv = ((ImageView)v);
            var layout = ((RelativeLayout)iv.Parent);
            int key = 0;
            for (; key < keys.Length; key++)
            {
                if (keys[key] == iv.Id)
                {
                    break;
                }
            }

            OnKeyPressed(int.Parse(layout.Tag.ToString()), key);


        }

        public bool OnTouch(View v, MotionEvent e)
        {
            // Outside toggle mode, false is returned so the touch is not consumed here; otherwise
            // the touch is consumed and the click is raised by hand with PerformClick on release.
            if (!isToggleKeyMode)
            {
                return false;
            }

            if (isLargeMode)
            {
                var iv = ((ImageView)v);
                var layout = ((RelativeLayout)iv.Parent);
                int key = 0;
                for (; key < keys.Length; key++)
                {
                    if (keys[key] == iv.Id)
                    {
                        break;
                    }
                }

                // Down tints the key with a SrcOver color filter; Up clicks and clears the tint,
                // while Cancel clears it without clicking, so a cancelled touch does not toggle
                // the key.
                switch (e.Action)
                {
                    case MotionEventActions.Down:
                        OnPianoKeyDown(int.Parse(layout.Tag.ToString()), key);

                        Color color = new Color(125, 125, 125, 125);
                        ((ImageView)v).SetColorFilter(color, PorterDuff.Mode.SrcOver);
                        break;
                    case MotionEventActions.Up:
                        v.PerformClick();
                        OnPianoKeyUp(int.Parse(layout.Tag.ToString()), key);
                        ((ImageView)v).ClearColorFilter();
                        break;
                    case MotionEventActions.Cancel:
                        OnPianoKeyUp(int.Parse(layout.Tag.ToString()), key);
                        ((ImageView)v).ClearColorFilter();
                        break;


                }
            }
            else
            {
                // Outside large mode there is no highlight, and only the release triggers a click.
                if (e.Action == MotionEventActions.Up)
                {
                    v.PerformClick();
                }
            }
            return true;
        }

        /// <summary>
        /// In single-octave mode, key sizes are derived from OctaveWidth and the bitmap
        /// proportions. Every key then gets its unpressed drawable, and black keys are pulled left
        /// by half their width so they overlap the white key before them.
        /// </summary>
        public void SetLargeMode(bool value)
        {
            isLargeMode = value;

            if (ShowOnlyOneOctave)
            {
                var op = new BitmapFactory.Options();

                op.InTargetDensity = (int)Resources.DisplayMetrics.Xdpi;
                op.InScaled = true;
                var whiteKeyTmp = BitmapFactory.DecodeResource(Resources, Resource.Drawable.white_key, op);
                // Seven white keys share the octave width, and both heights keep the bitmap aspect
                // ratio: with OctaveWidth 350 and a 40×200 white bitmap, white keys are 50 wide
                // and 250 high, and a 24-wide black bitmap gives black keys 50/40*24 = 30.
                _whiteKeyWidth = OctaveWidth / 7f;
                _whiteKeyHeight = _whiteKeyWidth * whiteKeyTmp.Height / whiteKeyTmp.Width; // aspect ratio

                var blackKeyTmp = BitmapFactory.DecodeResource(Resources, Resource.Drawable.black_key, op);

                _blackKeyWidth = _whiteKeyWidth / whiteKeyTmp.Width * blackKeyTmp.Width;
                _blackKeyHeight = _blackKeyWidth * blackKeyTmp.Height / blackKeyTmp.Width; // aspect ratio

            }


            var cSharpKey = GetKeyForIndex(0, 1);
            // C sharp gets its drawable first, so outside single-octave mode its intrinsic width
            // matches the current large or normal choice when the half width is read.
            SetKeyDrawable(cSharpKey, false);

            var blackKeyHalfWidth = ShowOnlyOneOctave
                ? ScreenHelper.DpToPx(_blackKeyWidth / 2)
                : cSharpKey.Drawable.IntrinsicWidth / 2;

            for (int octaveIdx = 0; octaveIdx < octaves.Length; octaveIdx++)
            {
                for (int keyIdx = 0; keyIdx < keys.Length; keyIdx++)
                {
                    var iv = GetKeyForIndex(octaveIdx, keyIdx);
                    iv.SetScaleType(ImageView.ScaleType.Center);
                    // Click sounds play only in toggle mode.
                    iv.SoundEffectsEnabled = isToggleKeyMode;
                    var id = iv.Id;
                    if (id == Resource.Id.keyCSharp
                        || id == Resource.Id.keyDSharp
                        || id == Resource.Id.keyFSharp
                        || id == Resource.Id.keyGSharp
                        || id == Resource.Id.keyASharp)
                    {
                        var lp = (RelativeLayout.LayoutParams)iv.LayoutParameters;
                        // The negative left margin of half a black key shifts it over the boundary
                        // with the preceding white key.
                        lp.SetMargins(-(int)blackKeyHalfWidth, 0, 0, 0);
                        iv.LayoutParameters = lp;
                    }

                    SetKeyDrawable(iv, false);
                }
            }
        }

        public bool IsToggleKeyMode()
        {
            return isToggleKeyMode;
        }
        public void SetToggleKeyMode(bool value)
        {
            isToggleKeyMode = value;
            for (int octaveIdx = 0; octaveIdx < octaves.Length; octaveIdx++)
            {
                for (int keyIdx = 0; keyIdx < keys.Length; keyIdx++)
                {
                    var iv = GetKeyForIndex(octaveIdx, keyIdx);
                    // Keys accept clicks only in toggle mode.
                    iv.Clickable = value;
                }
            }
        }

        // gets a key object
        private ImageView GetKeyForIndex(int startOctave, int index)
        {
            // An index above 11 carries into later octaves, so (1, 14) resolves to octave 2, key 2
            // (D). The method returns null when the octave container is not found and throws
            // ArgumentException for octaves above 3.
            var octaveContainer = FindViewById(Resource.Id.octaveContainer);
            if (octaveContainer == null)
            {
                return null;
            }

            var octave = startOctave + index / 12;
            if (octave > octaves.Length - 1)
            {
                throw new System.ArgumentException("Invalid octave index: " + octave + ", ocatve:" + startOctave + ", index:" + index);
            }

            var rvOctave = octaveContainer.FindViewById(octaves[octave]);

            return (ImageView)rvOctave.FindViewById(keys[index % 12]);
        }

        public void RestoreStates()
        {
            // this happens only when loading from outside
            formulaWithOctaves.Clear();
            // Both note lists are cleared and every key is redrawn unpressed; SetKeyDrawable
            // empties pressedKeyViews along the way.
            selectedNotes.Clear();

            // all keys should change to regular state
            for (int octaveIdx = 0; octaveIdx < octaves.Length; octaveIdx++)
            {
                for (int keyIdx = 0; keyIdx < keys.Length; keyIdx++)
                {
                    var iv = GetKeyForIndex(octaveIdx, keyIdx);
                    if (iv == null) continue;
                    SetKeyDrawable(iv, false);
                }
            }
        }

        private void SetKeyDrawable(ImageView iv, bool isPressed)
        {
            // The x2 large drawables are used only when the is600dp resource is true and the
            // device's default orientation is landscape.
            var isTablet = Resources.GetBoolean(Resource.Boolean.is600dp) && ScreenHelper.GetDeviceDefaultOrientation() == Android.Content.Res.Orientation.Landscape;

            int id;
            // The choice branches on black or white, then pressed or not, then large mode, where
            // tablets get the x2 variants.
            if (blackKeys.IndexOf(iv.Id) > -1)
            {
                if (isPressed)
                {
                    if (isLargeMode)
                    {
                        id = isTablet ? Resource.Drawable.black_key_x2_large_pressed : Resource.Drawable.black_key_large_pressed;
                    }
                    else
                    {
                        id = Resource.Drawable.black_key_pressed;
                    }
                }
                else
                {
                    if (isLargeMode)
                    {
                        id = isTablet ? Resource.Drawable.black_key_x2_large : Resource.Drawable.black_key_large;
                    }
                    else
                    {
                        id = Resource.Drawable.black_key;
                    }
                }
            }
            else
            {
                if (isPressed)
                {
                    if (isLargeMode)
                    {
                        id = isTablet ? Resource.Drawable.white_key_x2_large_pressed : Resource.Drawable.white_key_large_pressed;
                    }
                    else
                    {
                        id = Resource.Drawable.white_key_pressed;
                    }
                }
                else
                {
                    if (isLargeMode)
                    {
                        id = isTablet ? Resource.Drawable.white_key_x2_large : Resource.Drawable.white_key_large;
                    }
                    else
                    {
                        id = Resource.Drawable.white_key;
                    }
                }
            }


            // The bitmap is decoded afresh on each call, with the target density set to the
            // screen's horizontal dpi.
            var op = new BitmapFactory.Options();
            op.InTargetDensity = (int)Resources.DisplayMetrics.Xdpi;
            op.InScaled = true;
            var bitmap = BitmapFactory.DecodeResource(Resources, id, op);
            iv.SetImageBitmap(bitmap);
            // Removing before adding keeps each view in pressedKeyViews at most once.
            pressedKeyViews.Remove(iv);
            if (isPressed)
            {
                pressedKeyViews.Add(iv);
            }

            // In single-octave mode the view gets the explicit sizes from SetLargeMode, converted
            // from dp, and CenterCrop scaling.
            if (ShowOnlyOneOctave)
            {
                var lpImageView = iv.LayoutParameters;
                lpImageView.Width = (int)ScreenHelper.DpToPx(blackKeys.IndexOf(iv.Id) > -1 ? _blackKeyWidth : _whiteKeyWidth);
                lpImageView.Height = (int)ScreenHelper.DpToPx(blackKeys.IndexOf(iv.Id) > -1 ? _blackKeyHeight : _whiteKeyHeight);
                iv.SetScaleType(ImageView.ScaleType.CenterCrop);
            }
        }

        private int CalculateStartOctave(int[] formula)
        {
            // Auto picks octave 0 when any semitone reaches 24, that is, two octaves or more above
            // the root, and octave 1 otherwise: [0, 4, 7] starts at 1 and [0, 4, 7, 26] at 0. Any
            // other setting is used as its int value.
            if (StartOctave == StartingOctave.Auto)
            {
                foreach (var semitone in formula)
                {
                    if (semitone >= 24)
                    {
                        return 0;
                    }
                }
                return 1;
            }
            return (int)StartOctave;
        }

        public void PressKey(int octave, int key, bool isPressed)
        {
            // Adds or removes the absolute number octave*12+key in selectedNotes but leaves
            // formulaWithOctaves unchanged, so a later tap on such a key through TapKey treats it
            // as unpressed.
            var iKey = octave * 12 + key;
            if (isPressed)
            {
                if (!selectedNotes.Contains(iKey))
                {
                    this.selectedNotes.Add(iKey);
                    this.selectedNotes.Sort();
                }
            }
            else
            {
                if (selectedNotes.Contains(iKey))
                {
                    this.selectedNotes.Remove(iKey);
                }
            }

            ShowKey(octave, key, isPressed);
        }

        private void ShowKey(int octave, int key, bool isPressed)
        {
            var iv = GetKeyForIndex(octave, key);
            // Throws ArgumentException when GetKeyForIndex returns null because the octave
            // container is missing.
            if (iv == null)
            {
                throw new System.ArgumentException("Unknown key:" + octave + " key:" + key);
            }

            SetKeyDrawable(iv, isPressed);
        }

        public void ShowScale(Services.Scales.Scale scale)
        {
            var formula = scale.FormulaAsInts;

            var startOctave = CalculateStartOctave(formula);

            ShowFormula(startOctave, formula);
        }

        public void ShowChord(EventChord chord) {
            // The chord is stored before the null-formula check, so ChordNameVisible can later
            // show its name even when no keys are drawn.
            this.chord = chord;
            var formula = chord.Formula;

            if (formula == null) return;

            
            if (ChordNameVisible)
            {
                SetChordText(this.chord);
            }

            var startOctave = CalculateStartOctave(formula);

            ShowFormula(startOctave, formula);
        }

        private void ShowFormula(int startOctave, int[] formula)
        {
            // Starts from a clean keyboard, so the previous formula's keys are released.
            RestoreStates();

            bool first = true;

            var baseNote = 0;
            // Any negative semitone shifts the whole formula up one octave: with start octave 1
            // and [-5, 0, 4], keys 7, 12 and 16 of octave 1 are pressed, and the last two land in
            // octave 2 as C and E.
            if (formula.Any(t => t < 0))
            {
                // this is for invertions
                //  that have negative semitones. in this case we start at B(11)
                baseNote = 12;
            }

            foreach (var semitone in formula)
            {
                PressKey(startOctave, baseNote + semitone, true);
                if (first)
                {
                    // Scrolling is requested once, after the first key, using the formula's first
                    // and last entries in their given order.
                    ScrollTo(startOctave, formula.First(), formula.Last());
                    first = false;
                }
            }
        }

        public void ScrollTo(int startOctave, int firstSemitone, int lastSemitone)
        {
            // Applies the same octave shift as ShowFormula; for example, start octave 1 with
            // semitones 0 and 7 scrolls between notes 12 and 19.
            var baseNote = (firstSemitone < 0 || lastSemitone < 0)
                ? 12
                : 0;

            var firstNote = baseNote + firstSemitone;
            var lastNote = baseNote + lastSemitone;

            ScrollForNote(startOctave * 12 + firstNote, startOctave * 12 + lastNote);
        }

        private void ScrollForNote(int note1, int note2)
        {
            if (!isAutoScroll)
            {
                return;
            }

            var ivFirst = GetKeyForIndex(note1 / 12, note1 % 12);
            var ivLast = GetKeyForIndex(note2 / 12, note2 % 12);

            // The scroll is deferred to ScrollTask, which reads key positions in OnPostExecute on
            // the UI thread after an empty background step.
            var task = new ScrollTask((HorizontalScrollView)FindViewById(Resource.Id.scrollView), ivFirst, ivLast);
            task.Execute();
        }

        private EventChord chord;
        private void SetChordText(EventChord chord)
        {
            if (chord != null)
            {
                // The full chord text is split at '|'. The first part becomes the main name, and
                // the second part, or an empty string when absent, is passed as the second
                // argument to GetAttributedChordString along with the sharp/flat kerning value.
                var nameParts = StringHelper.GetChordFullText(chord)
                    .Split('|');
                var spannedText = TextHelper.GetAttributedChordString(nameParts[0], nameParts.Length > 1 ? nameParts[1] : "", AndroidDrawAdapter.SharpFlatKerning);
                _chordText.SetText(spannedText, TextView.BufferType.Spannable);
                spannedText.Dispose();
            }
        }

        public bool IsKeyPressed(int octave, int index)
        {
            var iKey = octave * 12 + index;
            // Checks the absolute number octave*12+index in selectedNotes, which matches the
            // values stored by PressKey.
            return selectedNotes.Contains(iKey);
        }

        public bool IsKeyPressed(ImageView view)
        {
            return IsKeyPressed(view, -1);
        }
        private bool IsKeyPressed(ImageView view, int index)
        {
            var iv = view ?? GetKeyForIndex(index / 12, index);
            // Membership in pressedKeyViews reflects the drawable last set by SetKeyDrawable.
            return pressedKeyViews.Contains(iv);
        }

        public bool IsAutoScroll()
        {
            return isAutoScroll;
        }

        public void SetAutoScroll(bool isAutoScroll)
        {
            this.isAutoScroll = isAutoScroll;
        }

        protected override void Dispose(bool disposing)
        {
            // The label wrappers are released only on managed disposal, and the Typeface is
            // cleared from the TextView before it is disposed.
            if (disposing)
            {
                if (_chordText != null)
                {
                    _chordText.Typeface = null;
                    _chordText.Dispose();
                    _chordText = null;
                }

                if (_chordName != null)
                {
                    _chordName.Dispose();
                    _chordName = null;
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// AsyncTask with an empty background step; its OnPostExecute runs on the UI thread and
        /// centres the range between two keys in the scroll view.
        /// </summary>
        private class ScrollTask : AsyncTask
        {
            private HorizontalScrollView hv;
            private ImageView ivFirst;
            private ImageView ivLast;



            public ScrollTask(HorizontalScrollView hv, ImageView ivFirst, ImageView ivLast)
            {
                this.hv = hv;
                this.ivFirst = ivFirst;
                this.ivLast = ivLast;
            }

            protected override void OnPostExecute(Java.Lang.Object result)
            {
                try
                {
                    // Key positions are relative to their octave layout, so the octave's Left is
                    // added to get a position in the scrolled content.
                    var leftMost = ivFirst.Left + ((RelativeLayout)ivFirst.Parent).Left;

                    float containerWidth = ivLast.Right + ((RelativeLayout)ivLast.Parent).Left - leftMost;

                    // This centres the range: with a view width of 1000, leftMost 400 and a last
                    // right edge of 700, the range is 300 wide, the padding is 350 and scrollX is
                    // 50. A negative result is clamped to 0.
                    float padding = (hv.Width - containerWidth) / 2;

                    int scrollX = leftMost - (int)padding;
                    scrollX = scrollX < 0 ? 0 : scrollX;
                    hv.ScrollTo(scrollX, scrollX);

                    // References are dropped after scrolling, and any exception while measuring or
                    // scrolling is caught, leaving the scroll position unchanged.
                    hv = null;
                    ivFirst = null;
                    ivLast = null;
                }
                catch (System.Exception)
                {

                }
            }

            protected override Java.Lang.Object DoInBackground(params Java.Lang.Object[] @params)
            {
                return null;
            }
        }
    }
}
