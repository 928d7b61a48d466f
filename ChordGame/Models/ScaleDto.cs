/*
 * Stores a scale as an id and a note; two scales are equal when both values match.
 */
using Zendelix.Services;
using Zendelix.Services.Scales;

namespace ChordGame.Models
{
    public class ScaleDto
    {
        public int ScaleId { get; set; }
        public Semitone Note { get; set; }

        public ScaleDto()
        {
        }

        /// <summary>
        /// The note is taken from the scale's FormattedWithNote value.
        /// </summary>
        public ScaleDto(Scale scale)
        {
            this.ScaleId = scale.Id;
            this.Note = scale.FormattedWithNote;
        }

        public override bool Equals(object obj)
        {
            if (obj is ScaleDto scaleDto)
            {
                return scaleDto.ScaleId == ScaleId && scaleDto.Note.Equals(Note);
            }

            return false;
        }
    }
}
