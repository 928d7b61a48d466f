/*
 * A plain ListView subclass whose constructor adds nothing.
 */
using Xamarin.Forms;

namespace ChordGame.Controls
{
	public class NativeListView : ListView
	{
		public NativeListView()
		{
		}
	}
}
