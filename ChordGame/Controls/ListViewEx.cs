/*
 * A ListView that takes a caching strategy and starts with a transparent background.
 */
using Xamarin.Forms;

namespace ChordGame.Controls
{
	public class ListViewEx : ListView
	{
		public ListViewEx(ListViewCachingStrategy strategy) : base(strategy) {
			BackgroundColor = Color.Transparent;
		}
	}
}
