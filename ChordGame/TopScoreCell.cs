/*
 * Builds one leaderboard row for a list: a single-row, five-column grid showing place, avatar,
 * source icon, username and score. Each view is bound to the TopScoreItem the list assigns as the
 * cell's binding context. A drawn user placeholder covers the avatar while it loads. The whole row
 * takes a highlight color when it belongs to the current user.
 */
using Xamarin.Forms;
using Color = Xamarin.Forms.Color;

namespace ChordGame
{
	using Zendelix.Graphics;
	using Zendelix.Helpers;

	public class TopScoreCell : ViewCell
	{
		private Label placeLabel;
		private Label usernameLabel;
		private Label scoreLabel;
		/// <summary>
		/// The avatar and the placeholder share column 1. The placeholder is added later, so it is
		/// drawn over the avatar.
		/// </summary>
		private ImageEx avatarImage;
		private Image placeholderImage;
		private Image sourceImage;

		/// <summary>
		/// SetupView must run first, because SetupBindings targets the labels, images and View that
		/// it creates.
		/// </summary>
		public TopScoreCell()
		{
			this.SetupView();
			this.SetupBindings();
		}

		private void SetupView()
		{
			var grid = new Grid
			{
				HorizontalOptions = LayoutOptions.FillAndExpand,
				VerticalOptions = LayoutOptions.FillAndExpand,
				IsClippedToBounds = true,
				ColumnSpacing = 3,
				RowSpacing = 0,
				Padding = new Thickness(5),
			};

			grid.RowDefinitions.Add(
				new RowDefinition { Height = new GridLength(1, GridUnitType.Star) });

			// The star widths .12, .1, .08, .5 and .2 add up to 1, so each is a share of the free
			// width. On a 400-wide row, 10 padding and four 3-unit gaps leave 378, so the username
			// column gets 189.
			grid.ColumnDefinitions.Add(
				new ColumnDefinition { Width = new GridLength(.12, GridUnitType.Star) });

			grid.ColumnDefinitions.Add(
				new ColumnDefinition { Width = new GridLength(.1, GridUnitType.Star) });

			grid.ColumnDefinitions.Add(
				new ColumnDefinition { Width = new GridLength(.08, GridUnitType.Star) });

			grid.ColumnDefinitions.Add(
				new ColumnDefinition { Width = new GridLength(.5, GridUnitType.Star) });

			grid.ColumnDefinitions.Add(
				new ColumnDefinition { Width = new GridLength(.2, GridUnitType.Star) });

			View = grid;

			placeLabel = new Label
			{
				TextColor = Color.White,
				FontSize = FontService.Instance.GetFontSize(1.05f),
				HorizontalTextAlignment = TextAlignment.Center,
				VerticalTextAlignment = TextAlignment.Center,
				HorizontalOptions = LayoutOptions.FillAndExpand,
				VerticalOptions = LayoutOptions.FillAndExpand,
				LineBreakMode = LineBreakMode.NoWrap
			};

			grid.Children.Add(placeLabel, 0, 0);

			sourceImage = new Image()
			{
				Aspect = Aspect.AspectFit,
				HorizontalOptions = LayoutOptions.FillAndExpand,
				VerticalOptions = LayoutOptions.FillAndExpand,
			};

			var sourceImageLayout = new AbsoluteLayout
			{
				VerticalOptions = LayoutOptions.FillAndExpand,
				HorizontalOptions = LayoutOptions.FillAndExpand,
				Padding = new Thickness(3),
			};

			// Proportional bounds of (0,0,1,1) make the icon fill the layout inside its 3-unit
			// padding.
			sourceImageLayout.Children.Add(sourceImage, new Rectangle(0, 0, 1, 1), AbsoluteLayoutFlags.All);

			// The source icon goes into column 2, so the order of Add calls does not follow the
			// column order.
			grid.Children.Add(sourceImageLayout, 2, 0);

			avatarImage = new ImageEx()
			{
				Aspect = Aspect.AspectFit,
				HorizontalOptions = LayoutOptions.FillAndExpand,
				VerticalOptions = LayoutOptions.FillAndExpand,
			};

			grid.Children.Add(avatarImage, 1, 0);

			// Sized at 6% of screen height. The stream delegate renders the user glyph at that
			// size converted from dp to pixels. An explicitly set BindingContext is not replaced
			// by the cell's item, so this image binds to the avatar image.
			placeholderImage = new Image()
			{
				Aspect = Aspect.AspectFit,
				WidthRequest = App.ScreenHeight * 0.06f,
				HeightRequest = App.ScreenHeight * 0.06f,
				HorizontalOptions = LayoutOptions.FillAndExpand,
				VerticalOptions = LayoutOptions.FillAndExpand,
				Source = ImageSource.FromStream(() => Elements.User(ScreenHelper.DpToPx(App.ScreenHeight * 0.06f)).ToStream()),
				BindingContext = avatarImage,
			};

			grid.Children.Add(placeholderImage, 1, 0);

			usernameLabel = new Label
			{
				TextColor = Color.White,
				FontSize = FontService.Instance.GetFontSize(1.05f),
				HorizontalTextAlignment = TextAlignment.Start,
				VerticalTextAlignment = TextAlignment.Center,
				HorizontalOptions = LayoutOptions.FillAndExpand,
				VerticalOptions = LayoutOptions.FillAndExpand,
				LineBreakMode = LineBreakMode.TailTruncation
			};

			grid.Children.Add(usernameLabel, 3, 0);

			scoreLabel = new Label
			{
				TextColor = Color.White,
				FontSize = FontService.Instance.GetFontSize(1.05f),
				HorizontalTextAlignment = TextAlignment.End,
				VerticalTextAlignment = TextAlignment.Center,
				HorizontalOptions = LayoutOptions.FillAndExpand,
				VerticalOptions = LayoutOptions.FillAndExpand,
				LineBreakMode = LineBreakMode.NoWrap
			};

			grid.Children.Add(scoreLabel, 4, 0);
		}

		private void SetupBindings()
		{
			this.placeLabel.SetBinding<TopScoreItem>(
				Label.TextProperty,
				vm => vm.Position);

			this.usernameLabel.SetBinding<TopScoreItem>(
				Label.TextProperty,
				vm => vm.User.Username);

			// The "." path hands the whole TopScoreItem to the converter rather than a single
			// property.
			this.scoreLabel.SetBinding(
				Label.TextProperty,
				".",
				converter: new Converters.BestScoreToTextConverter());

			this.avatarImage.SetBinding<TopScoreItem>(
				Image.SourceProperty,
				vm => vm.User.Picture);

			// Resolves against the avatar image set as this image's binding context, so the
			// placeholder shows only while the avatar is loading.
			this.placeholderImage.SetBinding(
				Image.IsVisibleProperty,
				"IsLoading");

			this.sourceImage.SetBinding<TopScoreItem>(
				Image.SourceProperty,
				vm => vm.Source,
				converter: UserSourceConverter.Instance);


			// Bound on the grid itself, so the highlight covers the full row, padding included.
			this.View.SetBinding<TopScoreItem>(
				VisualElement.BackgroundColorProperty,
				vm => vm.IsCurrUser,
				converter: IsUserToColorConverter.Instance);
		}
	}
}
