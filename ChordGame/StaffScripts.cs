/*
 * Builds JavaScript statements that drive a global staff object on a page element named 'holder'.
 * InitScript creates that object, so its script must run before any of the others, which call
 * methods on staff. Chords, notes, key signatures and scales are turned into position data, and
 * arrays are serialized with the injected serializer inside
 * ServiceStackSerializer.InBackCompatibility. Notes built by hand use object literals with Note,
 * Accidental and Octave fields.
 */
using Zendelix.Extensions;
using Zendelix.Graphics;
using Zendelix.Services;
using System.Linq;

namespace ChordGame
{
    public class StaffScripts
    {
        private ISerializer _serializer;
        private ScaleService _scaleService;

        public StaffScripts(ISerializer serializer, ScaleService scaleService)
        {
            _serializer = serializer;
            _scaleService = scaleService;
        }

        public string InitScript(float zoom = 1, int? width = null, int? height = null)
        {
            // Zoom uses the invariant culture so the decimal point stays "."; for example,
            // InitScript(1.5f, 300) yields "new StaffEngine('holder', 1.5, 300, null)", where the
            // missing height becomes null.
            return $@"
staff = (new StaffEngine('holder', {zoom.ToString(System.Globalization.CultureInfo.InvariantCulture)}, {(width.HasValue ? width.ToString() : "null")}, {(height.HasValue ? height.ToString() : "null")}));
";
        }

        public string StaveMode(bool isBass)
        {
            // 2 selects the bass stave and 1 the other stave.
            return $"staff.setStaveMode({(isBass ? "2" : "1")});";
        }

        public string SetBounds(int width, int height)
        {
            return $"staff.setBounds({width}, {height});";
        }

        public string ShowChord(Chord chord)
        {
            return ServiceStackSerializer.InBackCompatibility(() =>
            {
                var desc = chord.Descriptor;
                var root = chord.Root;
                var formula = desc.ToFormula(root);
                var notes = Container.Instance.Resolve<ChordService>().ToNotes(chord.Descriptor, chord.Root);

                // A chord with no octave is shown in octave 4.
                return $"staff.showChordInOctave({chord.Octave ?? 4}, {this._serializer.ToString(formula)}, {this._serializer.ToString(notes)});";
            });
        }

        public string Reset()
        {
            // Clears the staff by showing an empty chord.
            return "staff.showChord([], [{Position:0}]);";
        }

        public string ShowNote(Semitone note, int octave)
        {
            // The doubled braces produce literal braces in the output, and a null accidental is
            // written as 0.
            return string.Format("staff.showNotes([{{Note : {0}, Accidental : {1}, Octave : {2} }}]);", note.ToAccidentalPosition().Position, (int?)note.Accidental ?? 0, octave);
        }

        public string ShowNotes(SemitoneOctave[] notes)
        {
            var notesList = new System.Collections.Generic.List<string>();
            foreach(SemitoneOctave note in notes)
            {
                string noteJson = string.Format("{{Note : {0}, Accidental : {1}, Octave : {2} }}", note.Semitone.ToAccidentalPosition().Position, (int?)note.Semitone.Accidental ?? 0, note.Octave);
                notesList.Add(noteJson);
            }

            // An empty array produces "staff.showNotes([]);".
            string list = string.Join(",", notesList.ToArray());

            return string.Format("staff.showNotes([{0}]);", list);
        }

        public string ShowKeySignature(Semitone[] signature)
        {
            return ServiceStackSerializer.InBackCompatibility(() =>
            {
                var notes = signature.Select(t => t.ToAccidentalPosition());
                return string.Format("staff.showStaffScale({0});", _serializer.ToString(notes));
            });
        }

        public string ShowScale(Zendelix.Services.Scales.Scale scale, int octave)
        {
            return ServiceStackSerializer.InBackCompatibility(() =>
            {
                var scaleAsJSON = scale.FormulaAsJSON;
                var notes = this._scaleService.ToNotesOnStaff(scale);
                // The descending flag is written as a JavaScript boolean literal.
                return string.Format("staff.showScaleInOctave({0}, {1}, {2}, {3});", octave, scaleAsJSON, this.SerializeToString(notes), scale.IsDescending ? "true" : "false");
            });
        }

        public string ShowScale(Zendelix.Services.Scales.Scale scale, int octave, int index)
        {
            return ServiceStackSerializer.InBackCompatibility(() =>
            {
                var notes = this._scaleService.ToNotesOnStaff(scale);
                // This call takes its arguments in a different order from showScaleInOctave:
                // notes, descending flag, note index, then octave.
                return string.Format("staff.showSingleNoteScale({0}, {1}, {2}, {3});", this.SerializeToString(notes), scale.IsDescending ? "true" : "false", index, octave);
            });
        }

        public string SerializeToString(AccidentalPosition[] ap)
        {
            return _serializer.ToString(ap);
        }
    }
}
