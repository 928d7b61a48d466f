/*
 * Lets the user choose which of NoteService's intervals the model keeps. Each interval is an
 * IntervalCell in a four-column grid. A tap adds the interval to, or removes it from, the model's
 * Intervals list and flips the cell's IsWrongAnswer flag, which here marks a cell as selected.
 * Select all and Reset replace the whole list and then re-highlight the grid. When the page
 * disappears, the list is topped up to a minimum and saved; the Ok item only navigates.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Zendelix.Services;
using ChordGame.Interfaces;
using GalaSoft.MvvmLight.Ioc;
using GalaSoft.MvvmLight.Views;
using Xamarin.Forms;

namespace ChordGame.Pages {
  public class SelectIntervalsPage : BasePage {
    private readonly ICustomIntervals _model;
    private readonly SelectIntervalsPageArgs _args;

    private GameButton _selectAllButton;
    private GameButton _resetButton;
    private Grid _intervalsGrid;

    private List<AccidentalPosition> _allIntervals;

    public SelectIntervalsPage( SelectIntervalsPageArgs args ) {
      this.Title = AppResources.SelectIntervalsLabel;

      var resultPageId = args.ResultPageId;
      this._model = args.Model;
      this._args = args;

      this._allIntervals = NoteService.ListIntervals();

      // ShouldGoBack takes priority over a result page; with neither set, Ok does nothing.
      this.ToolbarItems.Add( new ToolbarItem( AppResources.OkLabel, null, () => {
        var navigationService = SimpleIoc.Default.GetInstance<INavigationService>();
        if ( this._args.ShouldGoBack ) {
          navigationService.GoBack();
        } else if ( resultPageId != null ) {
          navigationService.NavigateTo( resultPageId );
        }
      }, ToolbarItemOrder.Primary ) );

      this.SetupUserInterface();
    }

    protected override void SetupUserInterface() {
      base.SetupUserInterface();

      // Three star-sized rows by four equal columns, which gives room for twelve cells.
      this._intervalsGrid = new Grid {
        IsClippedToBounds = true,
        RowDefinitions = {
          new RowDefinition {
            Height = new GridLength( 1, GridUnitType.Star ),
          },
          new RowDefinition {
            Height = new GridLength( 1, GridUnitType.Star ),
          },
          new RowDefinition {
            Height = new GridLength( 1, GridUnitType.Star ),
          },
        },
        ColumnDefinitions = {
          new ColumnDefinition {
            Width = new GridLength( 1, GridUnitType.Star ),
          },
          new ColumnDefinition {
            Width = new GridLength( 1, GridUnitType.Star ),
          },
          new ColumnDefinition {
            Width = new GridLength( 1, GridUnitType.Star ),
          },
          new ColumnDefinition {
            Width = new GridLength( 1, GridUnitType.Star ),
          },
        },
      };

      // Cells fill the grid row by row: index i goes to column i % 4 and row i / 4, so i = 5 lands
      // in column 1, row 1.
      for ( var i = 0 ; i < this._allIntervals.Count ; i++ ) {
        var intervalCell = new IntervalCell {
          Item = this._allIntervals[i],
          Clickable = true,
        };
        intervalCell.Clicked += this.IntervalItemSelected;
        this._intervalsGrid.Children.Add( intervalCell, i % this._intervalsGrid.ColumnDefinitions.Count,
          i / this._intervalsGrid.ColumnDefinitions.Count );
      }

      // The grid is centered using its own size. In landscape it takes half the width and all of
      // the height; otherwise it takes the full width and half the height.
      this.FirstContentLayout.Children.Add( this._intervalsGrid,
        Constraint.RelativeToParent( p => ( p.Width - this._intervalsGrid.Width ) / 2 ),
        Constraint.RelativeToParent( p => ( p.Height - this._intervalsGrid.Height ) / 2 ),
        Constraint.RelativeToParent(
          p => p.Width * ( BasePage.IsLandscape ? 0.5f : 1f ) ),
        Constraint.RelativeToParent(
          p => p.Height * ( BasePage.IsLandscape ? 1f : 0.5f ) ) );

      // The centering constraints read the grid's Width and Height, which only settle after
      // measuring, so the parent is laid out again each time they change.
      this._intervalsGrid.SizeChanged += ( sender, args ) => this.FirstContentLayout.ForceLayout();

      this.HighlightSelectedElements();

      this._selectAllButton = new GameButton();
      this._selectAllButton.Tap += ( sender, args ) => {
        // SetIntervals copies the list with ToList, so later taps never change _allIntervals.
        this.SetIntervals( this._allIntervals );
      };
      this._selectAllButton.Button.Text = AppResources.SelectAllLabel;
      this._selectAllButton.Button.BackgroundColor = Colors.MinorButtonColor;

      // Select all sits at 55% of the footer width and Reset at 10%. Both are 35% wide and 9% of
      // the background's height tall.
      this.FooterLayout.Children.Add( this._selectAllButton,
        Constraint.RelativeToParent( p => p.Width * 0.55f ),
        Constraint.Constant( 0 ), Constraint.RelativeToParent( p => p.Width * 0.35f ),
        Constraint.RelativeToParent( p => this.BackgroundLayout.Height * 0.09f ) );

      this._resetButton = new GameButton();
      this._resetButton.Tap += ( sender, args ) => {
        this.SetIntervals( new AccidentalPosition[0] );
      };
      this._resetButton.Button.Text = AppResources.ResetLabel;
      this._resetButton.Button.BackgroundColor = Colors.MinorButtonColor;

      this.FooterLayout.Children.Add( this._resetButton, Constraint.RelativeToParent( p => p.Width * 0.1f ),
        Constraint.Constant( 0 ), Constraint.RelativeToParent( p => p.Width * 0.35f ),
        Constraint.RelativeToParent( p => this.BackgroundLayout.Height * 0.09f ) );

      this.AdaptLayout();
    }

    private void SetIntervals( IEnumerable<AccidentalPosition> intervals ) {
      this._model.Intervals = intervals.ToList();
      this.HighlightSelectedElements();
    }

    /// <summary>
    /// Sets each cell's IsWrongAnswer to match whether the model holds its interval.
    /// IntervalItemSelected relies on this to decide whether a tap adds or removes.
    /// </summary>
    private void HighlightSelectedElements() {
      foreach ( var child in this._intervalsGrid.Children ) {
        if ( child is IntervalCell cell ) {
          cell.IsWrongAnswer = this._model.Intervals.Contains( cell.Item );
        }
      }
    }

    /// <summary>
    /// Decides by the cell's flag rather than by searching the list, so the flag and the list must
    /// already agree.
    /// </summary>
    private void IntervalItemSelected( object sender, EventArgs e ) {
      var cell = sender as IntervalCell;

      if ( cell.IsWrongAnswer ) {
        this._model.Intervals.Remove( cell.Item );
      } else {
        this._model.Intervals.Add( cell.Item );
      }

      cell.IsWrongAnswer = !cell.IsWrongAnswer;
    }

    /// <summary>
    /// Hides the second content area and stretches the first over two rows and two columns of the
    /// page grid.
    /// </summary>
    protected override void AdaptLayout() {
      base.AdaptLayout();
      this.SecondContentLayout.IsVisible = false;

      Grid.SetColumn( this.FirstContentLayout, 0 );
      Grid.SetColumnSpan( this.FirstContentLayout, 2 );
      Grid.SetRow( this.FirstContentLayout, 0 );
      Grid.SetRowSpan( this.FirstContentLayout, 2 );
    }

    /// <summary>
    /// Walks _allIntervals from the start and adds each interval not yet chosen until
    /// MinNumberOfItems is reached. With a minimum of 2 and only the second interval chosen, the
    /// first is added and the loop stops. Saving happens before the base call.
    /// </summary>
    protected override void OnDisappearing() {
      var intervalIndex = 0;
      while ( this._model.Intervals.Count < this._args.MinNumberOfItems ) {
        var interval = this._allIntervals[intervalIndex];
        if ( !this._model.Intervals.Contains( interval ) ) {
          this._model.Intervals.Add( interval );
        }

        intervalIndex++;
      }

      this._model.SaveCustomIntervals();
      base.OnDisappearing();
    }
  }
}
