/*
 * Contract holding custom intervals as AccidentalPosition items, persisted by calling
 * SaveCustomIntervals.
 */
using Zendelix.Services;
using System.Collections.Generic;

namespace ChordGame.Interfaces
{
    public interface ICustomIntervals
    {
        List<AccidentalPosition> Intervals { get; set; }

        void SaveCustomIntervals();
    }
}
