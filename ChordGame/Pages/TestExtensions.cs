using System;
using System.Collections.Generic;

namespace ChordGame.Pages
{
    public static class TestExtensions
    {
        public static List<T> ShiftRight<T>(this List<T> list, int shiftBy)
        {
            // A shift of Count or more returns this same list, unshifted and uncopied.
            if (list.Count <= shiftBy)
                return list;

			// get last part
			var result = list.GetRange(list.Count - shiftBy, shiftBy);
			// add the first half to the end
			result.AddRange(list.GetRange(0, list.Count - shiftBy));
            // E.g. [1,2,3] shifted by 1 gives a new list [3,1,2].
            return result;
        }
    }
}
