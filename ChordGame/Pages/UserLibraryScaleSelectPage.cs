/*
 * A searchable scale picker. Scales whose names contain the search text, ignoring case, are each
 * expanded into one row per root note. Each row shows the note names of the scale formatted for
 * that root, and every row uses the one callback passed to the constructor. Non-empty searches
 * send an analytics event.
 */
using System.Collections.Generic;
using System.Linq;
using ChordGame.Models;
using GalaSoft.MvvmLight.Ioc;
using GalaSoft.MvvmLight.Views;
using Zendelix.Helper;
using Zendelix.Screens;
using Zendelix.Screens.Popups;
using Zendelix.Services;
using Zendelix.Services.Scales;
using Xamarin.Forms;
using System;

namespace ChordGame.Pages
{
  public class UserLibraryScaleSelectPage : SelectMultipleBasePage<ScaleDtoEx>
  {
    /// <summary>
    /// Callback attached to every row and run when that row is selected.
    /// </summary>
    private readonly Action<ScaleDtoEx> _scaleSelectedAction;
    public UserLibraryScaleSelectPage(Action<ScaleDtoEx> scaleSelectedAction)
      : base(SelectPageType.PlusButton, "")
    {
      _scaleSelectedAction = scaleSelectedAction;
      Title = AppResources.select_scales;

      // Ok only navigates back; selections are delivered through the callback.
      ToolbarItems.Add(new ToolbarItem(AppResources.OkLabel, null, () =>
      {
        SimpleIoc.Default.GetInstance<INavigationService>().GoBack();
      }, order: ToolbarItemOrder.Primary, 0));
    }

    protected override List<WrappedSelection<ScaleDtoEx>> PrepareList(string name)
    {
      var scaleService = Container.Instance.Resolve<ScaleService>();
      var dataList = new List<WrappedSelection<ScaleDtoEx>>();

      IEnumerable<Scale> scales;
      // A null or empty search matches every scale. Otherwise the name must contain the text,
      // ignoring case.
      if (!string.IsNullOrEmpty(name)) scales = scaleService.Scales.Where(scale => scale.Name.Contains(name, StringComparison.OrdinalIgnoreCase));
      else scales = scaleService.Scales;

      foreach (var scale in scales)
      {

        // Every matching scale is repeated for each note in NotesWithSharps. With k notes and m
        // scales there are m·k rows.
        foreach (var semitone in Semitone.NotesWithSharps)
        {
          var formatedScale = scaleService.FormatScale(scale, semitone);
          var listItem = new WrappedSelection<ScaleDtoEx>
          {
            Item = new ScaleDtoEx
            {
              ScaleId = scale.Id,
              Note = semitone,
              Name = semitone.Name + " " + scale.Name,
              Description = string.Join(", ", formatedScale.Formula.Select(note => note.Name))
            },
            ActionOnSelected = _scaleSelectedAction
          };
          dataList.Add(listItem);
        }
      }
      // The count that is sent is the number of rows, not the number of matching scales.
      if (!string.IsNullOrEmpty(name))
      {
        if (dataList.Any())
        {
          Analytics.TrackEvent(this, "search_scale", new Dictionary<string, object>() {
            {"name", name},
             {"count" , dataList.Count}
          });
        }
        else
        {
          Analytics.TrackEvent(this, "search_scale_no_results", new Dictionary<string, object>() {
          {"name", name}
          });
        }
      }
      return dataList;
    }
  }
}
