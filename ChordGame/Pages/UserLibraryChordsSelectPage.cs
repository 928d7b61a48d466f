/*
 * A searchable chord picker that turns the chord service's name search results into selectable
 * rows. When InsertGroups is set, each new descriptor Id first gets a group header row that uses
 * GroupSelectedAction, followed by its chord row, which uses ChordSelectedAction. Non-empty
 * searches also send an analytics event.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ChordGame.Models;
using GalaSoft.MvvmLight.Ioc;
using GalaSoft.MvvmLight.Views;
using Zendelix.Helper;
using Zendelix.Screens;
using Zendelix.Services;
using Xamarin.Forms;

namespace ChordGame.Pages
{
  public class UserLibraryChordsSelectPage : SelectMultipleBasePage<ChordDtoEx>
  {
    private UserLibrariChordsNavParams _parameters;
    public UserLibraryChordsSelectPage(UserLibrariChordsNavParams args)
      : base(SelectPageType.PlusButton, $"{Semitone.C}m, {Semitone.G}maj ...")
    {
      _parameters = args;
      Title = AppResources.select_chords;

      // The Ok item only navigates back and passes no result itself. Chosen items reach the caller
      // through the actions attached to each row.
      ToolbarItems.Add(new ToolbarItem(AppResources.OkLabel, null, () =>
      {
        SimpleIoc.Default.GetInstance<INavigationService>().GoBack();
      }, order: ToolbarItemOrder.Primary, 0));
    }

    protected override List<WrappedSelection<ChordDtoEx>> PrepareList(string name)
    {
      var service = Container.Instance.Resolve<ChordService>();
      var dataList = new List<WrappedSelection<ChordDtoEx>>();
      var descriptors = service.FindChordsByName(name);
      // The -1 sentinel makes the first descriptor always get a header. After that, a header is
      // added only when the Id differs from the previous descriptor's. For example, Ids 3,3,5 give
      // header 3, chord, chord, header 5, chord.
      var insertedDescriptorId = -1;
      foreach (var descriptor in descriptors)
      {
        if (insertedDescriptorId != descriptor.Id && _parameters.InsertGroups)
        {
          // A header row has no root and no description. Its name is AllNames with every '|'
          // removed.
          var groupListItem = new WrappedSelection<ChordDtoEx>
          {
            Item = new ChordDtoEx
            {
              DescriptorId = descriptor.Id,
              RootSemitone = null,
              Name = descriptor.AllNames.Replace("|", ""),
              Description = null
            },
            ActionOnSelected = _parameters.GroupSelectedAction
          };
          dataList.Add(groupListItem);
          insertedDescriptorId = descriptor.Id;
        }
        var listItem = new WrappedSelection<ChordDtoEx>
        {
          Item = new ChordDtoEx
          {
            DescriptorId = descriptor.Id,
            RootSemitone = descriptor.Root,
            Name = ChordService.GetLongName(descriptor, descriptor.Root),
            Description = service.ToNotesString(descriptor, descriptor.Root)
          },
          ActionOnSelected = _parameters.ChordSelectedAction
        };
        dataList.Add(listItem);
      }

      // Empty searches are not tracked. The count that is sent includes header rows.
      if (!string.IsNullOrEmpty(name))
      {
        if (dataList.Any())
        {
          Analytics.TrackEvent(this, "search_chord", new Dictionary<string, object>() {
            {"name", name},
             {"count" , dataList.Count}
          });
        }
        else
        {
          Analytics.TrackEvent(this, "search_chord_no_results", new Dictionary<string, object>() {
          {"name", name}
          });
        }
      }
      return dataList;
    }
  }
}
