using System;

namespace ChordGame
{
    // The drawer's menu entry; it keeps Forms' MenuItem members for the pages that mean that one.
    public class MenuItem : Xamarin.Forms.MenuItem
    {
        /// <summary>
        /// Null unless set, so callers must check it before invoking.
        /// </summary>
        public Action OnItemTouched { get; set; }
    }
}
