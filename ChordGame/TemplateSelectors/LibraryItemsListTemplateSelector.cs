/*
 * Picks the cell template for a library list row from the flags on its UserLibrariesListItemDto:
 * an add cell, then a group header, and otherwise the editing template.
 */
using Xamarin.Forms;

namespace ChordGame.TemplateSelectors
{
	public class LibraryItemsListTemplateSelector : DataTemplateSelector
	{
		public DataTemplate EditingTemplate { get; set; }
		public DataTemplate AddCellTemplate { get; set; }
		public DataTemplate GroupTemplate { get; set; }

		protected override DataTemplate OnSelectTemplate(object item, BindableObject container)
		{
			var collectionsItem = item as ChordGame.Models.UserLibrariesListItemDto;

			// The add-cell flag is checked first, so a row flagged as both add cell and group gets
			// AddCellTemplate.
			if (collectionsItem.IsAddCell)
				return AddCellTemplate;
		    
		    if (collectionsItem.IsGroup)
		        return GroupTemplate;

		    return EditingTemplate;
		}
	}
}
