/*
 * Carries arguments for an interval selection page; MinNumberOfItems defaults to 2 unless set.
 */
using ChordGame.Interfaces;

namespace ChordGame.Pages
{
    public class SelectIntervalsPageArgs
    {
        public string ResultPageId { get; set; }

        public ICustomIntervals Model { get; set; }

        public bool ShouldGoBack { get; set; }

        public int MinNumberOfItems { get; set; } = 2;
    }
}
