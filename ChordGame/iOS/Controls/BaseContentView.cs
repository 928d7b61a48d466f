/*
 * Lays out a base content view as an absolute layout holding a background image. Over it sits a
 * grid with an auto-height header row and a star content row. The content row holds a 2×2 grid
 * with two content panes. The constructor runs the overridable hooks SetupUserInterface,
 * SetupBindings and SetupEventHandlers in that order. Because they run from the base constructor,
 * subclass overrides execute before the subclass constructor body. Every size change re-places the
 * two panes: side by side in landscape, stacked in portrait.
 */
using System;

using Xamarin.Forms;

namespace ChordGame.iOS.Controls
{
	public class BaseContentView
		: ContentView
	{
		protected RelativeLayout FirstContentLayout;
		protected RelativeLayout SecondContentLayout;
		protected Grid MainContentGrid;
		protected AbsoluteLayout MainLayout;

		protected RelativeLayout BackgroundLayout;
		protected RelativeLayout HeaderLayout;

		public BaseContentView()
		{
			SetupUserInterface();
			SetupBindings();
			SetupEventHandlers();

			// Subscribed after setup, so AdaptLayout sees the built grid on every later resize.
			SizeChanged += BaseContentView_SizeChanged;
		}

		void BaseContentView_SizeChanged(object sender, EventArgs e)
		{
			AdaptLayout();
		}

		protected virtual void SetupUserInterface()
		{
			MainLayout = new AbsoluteLayout
			{
				VerticalOptions = LayoutOptions.FillAndExpand,
				HorizontalOptions = LayoutOptions.FillAndExpand
			};
			BackgroundLayout = BasePage.BuildLayoutWithBackgroundImage("background_image.png");
			MainLayout.Children.Add(BackgroundLayout, new Rectangle(0, 0, 1, 1), AbsoluteLayoutFlags.All);

			Content = MainLayout;

			Grid backgroundGrid = new Grid
			{
				IsClippedToBounds = true,
				RowDefinitions =
				{
					new RowDefinition { Height = GridLength.Auto },
					new RowDefinition { Height = new GridLength(1, GridUnitType.Star) }
				}
			};

			BackgroundLayout.Children.Add(backgroundGrid,
				Constraint.Constant(0),
				Constraint.Constant(0),
				Constraint.RelativeToParent(p => p.Width),
				Constraint.RelativeToParent(p => p.Height));

			HeaderLayout = new RelativeLayout
			{
				IsClippedToBounds = true
			};

			// Column 0 and row 0 of the background grid, the auto-height header row.
			backgroundGrid.Children.Add(HeaderLayout, 0, 1, 0, 1);


			MainContentGrid = new Grid
			{
				IsClippedToBounds = true,
				RowDefinitions =
				{
					new RowDefinition { Height = new GridLength(1, GridUnitType.Star) },
					new RowDefinition { Height = new GridLength(1, GridUnitType.Star) }
				},
				ColumnDefinitions =
				{
					new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) },
					new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) }
				}
			};

			FirstContentLayout = new RelativeLayout
			{
				IsClippedToBounds = true
			};

			SecondContentLayout = new RelativeLayout
			{
				IsClippedToBounds = true
			};

			// Row 1, the star row, takes the remaining height for content.
			backgroundGrid.Children.Add(MainContentGrid, 0, 1, 1, 2);
			MainContentGrid.Children.Add(FirstContentLayout);
			MainContentGrid.Children.Add(SecondContentLayout);

			// Places the panes once before any size change arrives.
			AdaptLayout();
		}

		protected virtual void AdaptLayout()
		{
			// Does nothing if an override of SetupUserInterface never created the grid.
			if (MainContentGrid == null)
				return;
			
			// Landscape: each pane takes one column and both rows. Portrait: each pane takes both
			// columns, first in row 0 and second in row 1.
			if (BasePage.IsLandscape)
			{
				Grid.SetColumn(SecondContentLayout, 1);
				Grid.SetColumnSpan(SecondContentLayout, 1);

				Grid.SetColumn(FirstContentLayout, 0);
				Grid.SetColumnSpan(FirstContentLayout, 1);

				Grid.SetRow(SecondContentLayout, 0);
				Grid.SetRowSpan(SecondContentLayout, 2);

				Grid.SetRow(FirstContentLayout, 0);
				Grid.SetRowSpan(FirstContentLayout, 2);
			}
			else
			{
				Grid.SetColumn(FirstContentLayout, 0);
				Grid.SetColumnSpan(FirstContentLayout, 2);

				Grid.SetColumn(SecondContentLayout, 0);
				Grid.SetColumnSpan(SecondContentLayout, 2);

				Grid.SetRow(SecondContentLayout, 1);
				Grid.SetRowSpan(SecondContentLayout, 1);

				Grid.SetRow(FirstContentLayout, 0);
				Grid.SetRowSpan(FirstContentLayout, 1);
			}
		}

		protected virtual void SetupBindings()
		{
		}

		protected virtual void SetupEventHandlers()
		{
		}
	}
}
