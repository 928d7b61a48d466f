/*
 * Holds a semitone and a key signature as one answer; answers compare equal when their semitones
 * are equal, whatever their signatures are.
 */
using ChordGame.Models;

using Zendelix.Services;

namespace ChordGame
{
    public class KeySignatureCorrectAnswer
    {
        public Semitone CurrentSemitone { get; set; }
        public ScaleDto CurrentSignature { get; set; }

        public override bool Equals(object obj)
        {
            KeySignatureCorrectAnswer other = obj as KeySignatureCorrectAnswer;
            if (other == null)
            {
                return false;
            }

            // CurrentSignature is not compared, so two answers with different signatures but equal
            // semitones are equal.
            return CurrentSemitone.Equals(other.CurrentSemitone);
        }
    }
}
