/*
 * Adds a display name and a description to a stored chord.
 */
namespace ChordGame.Models
{
    public class ChordDtoEx : ChordDto
    {
        public string Name { get; set; }
        public string Description { get; set; }
    }
}
