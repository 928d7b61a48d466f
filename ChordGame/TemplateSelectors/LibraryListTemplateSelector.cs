/*
 * Picks a library row's template from its UserLibrariesListItemDto flags: the add cell, then
 * editing mode, and otherwise the regular template.
 */
using Xamarin.Forms;

namespace ChordGame.TemplateSelectors
{
	public class LibraryListTemplateSelector : DataTemplateSelector
	{
		public DataTemplate RegularTemplate { get; set; }
		public DataTemplate EditingTemplate { get; set; }
		public DataTemplate AddCellTemplate { get; set; }

		protected override DataTemplate OnSelectTemplate(object item, BindableObject container)
		{
			var collectionsItem = item as ChordGame.Models.UserLibrariesListItemDto;

			// The add-cell flag takes precedence over IsEditingMode.
			return collectionsItem.IsAddCell ? 
				AddCellTemplate : collectionsItem.IsEditingMode ? EditingTemplate : RegularTemplate;
		}
	}
}
