/*
 * Builds the shared screen frame for a game page: a header with a pause button, a timer (or an
 * infinity icon in training mode) and a score, an optional footer grid, a full-screen result
 * popup, a pause overlay and a loading overlay. SetupUserInterface creates the header, popup and
 * pause layout in that order, then adds the loading indicator; SetupBindings and
 * SetupEventHandlers use the fields those steps create. While the page is visible it listens for
 * "ShowResultPopup", shows the popup, then hands control back through the view model's
 * ContinueGame. On disappearing it unsubscribes, sends "OnStopTimer" and shows the loading
 * overlay.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Zendelix.Services;
using Xamarin.Forms;
using GalaSoft.MvvmLight.Ioc;
using GalaSoft.MvvmLight.Views;
using Zendelix.Ui;
using Xamarin;

namespace ChordGame
{
	public class GameBasePage : BasePage
	{
		// instrument
		protected InstrumentEditorWrapper instrumentEditorWrapper;
		/// <summary>
		/// The instrument views are only reset or cleared here and may stay null;
		/// ResetInstrumentState and CleanUp skip any that are null.
		/// </summary>
		protected PianoViewWrapper pianoViewWrapper;

		protected NoteSelector gameNoteSelector;

		// result popup
		private ResultPopup resultPopup;

		// pause layout
		protected RelativeLayout pauseLayout;
		protected PauseButton pauseButton;

		// top grid
		protected Label timerLabel, scoreLabel;
		protected MainMenuButton menuResumeButton, menuBackButton;

		// header and footer grids
		protected Grid headerGrid, footerGrid;
		/// <summary>
		/// Header height as a share of BackgroundLayout height: a portrait background 800 high
		/// gives an 80-unit header, a landscape one gives 160.
		/// </summary>
		private float HeaderCoef { get { return IsLandscape ? 0.2f : 0.1f; } }
		/// <summary>
		/// Virtual so a subclass can change the footer share; only SetupFooterGrid reads it.
		/// </summary>
		protected virtual float FooterCoef { get { return IsLandscape ? 0.2f : 0.1f; } }

		// settings
		private readonly ISettingsManager _settingsManager;
		/// <summary>
		/// When false, SetupHeader creates no score labels, so scoreLabel stays null and
		/// SetupBindings skips its binding.
		/// </summary>
		protected virtual bool HasScore { get { return true; } }

		private ActivityIndicator _activityIndicator;  
    private AbsoluteLayout _activityIndicatorContainer;  
    
		public GameBasePage()
		{
			NavigationPage.SetHasNavigationBar(this, false);
			// settings
			_settingsManager = Container.Instance.Resolve<ISettingsManager>();
		}

		protected override void SetupUserInterface()
		{
			base.SetupUserInterface();
			headerGrid = SetupHeader();
			// The height follows BackgroundLayout's height times HeaderCoef, not HeaderLayout's
			// own height.
			HeaderLayout.Children.Add(
				headerGrid,
				Constraint.Constant(0),
				Constraint.Constant(0),
				Constraint.RelativeToParent(p => p.Width),
				Constraint.RelativeToParent(p => BackgroundLayout.Height * HeaderCoef)
			);

			resultPopup = new ResultPopup { IsVisible = false};

			BackgroundLayout.Children.Add(resultPopup,
					Constraint.Constant(0),
					Constraint.Constant(0),
					Constraint.RelativeToParent(p => p.Width),
					Constraint.RelativeToParent(p => p.Height)
					);

			// Raising the popup and then the pause layout leaves the pause overlay on top of the
			// popup, and both above earlier children.
			BackgroundLayout.RaiseChild(resultPopup);

			pauseLayout = SetupPauseLayout();
			BackgroundLayout.Children.Add(pauseLayout,
					Constraint.Constant(0),
					Constraint.Constant(0),
					Constraint.RelativeToParent(p => p.Width),
					Constraint.RelativeToParent(p => p.Height)
					);

			BackgroundLayout.RaiseChild(pauseLayout);

			AdaptLayout();

			// Added to MainLayout last, so the loading overlay sits above the rest of MainLayout's
			// children.
			AddLoadingIndicator (MainLayout);
		}


		/// <summary>
		/// In MarathonStaff games only wrong answers show the popup, followed by an extra 750 ms
		/// wait, and correct answers continue at once. Every other game type always shows and
		/// awaits the popup. In all cases the popup is then hidden and ContinueGame(isCorrect)
		/// starts the next turn.
		/// </summary>
		protected async void ShowResultPopup(object viewModel, bool isCorrect)
		{
			var gameBaseViewModel = viewModel as GameBaseViewModel;
			if (gameBaseViewModel != null && gameBaseViewModel.CurrentGameType == GameType.MarathonStaff)
			{
				if (!isCorrect)
				{
					await resultPopup.ShowPopup(isCorrect);
					await Task.Delay(750);
				}
			}
			else
			{
				await resultPopup.ShowPopup(isCorrect);
			}
			resultPopup.Hide();
			((GameBaseViewModel)viewModel).ContinueGame(isCorrect);
		}

		private RelativeLayout SetupPauseLayout()
		{
			// Starts hidden; SetupBindings ties its visibility to the view model's IsPaused.
			var layout = new RelativeLayout { IsVisible = false, BackgroundColor = Colors.BackgroundColor };
			menuResumeButton = new MainMenuButton (AppResources.Resume) {
				AutomationId = "resume"
			};
			// The back button's constraints depend on the resume button's position and size, so a
			// size change forces the layout to recompute.
			menuResumeButton.SizeChanged += (sender, e) => {
				layout.ForceLayout();
			};
			// The button is centred using its own measured width. On a 500x1000 parent it is 300
			// wide and 100 high, at x=(500-300)/2=100 and y=220.
			layout.Children.Add(
				menuResumeButton,
				Constraint.RelativeToParent(p => (p.Width - menuResumeButton.Width)/2),
				Constraint.RelativeToParent(p => p.Height * 0.22f),
				Constraint.RelativeToParent(p => p.Width * 0.6f),
				Constraint.RelativeToParent(p => p.Height * 0.1f)
			);

			menuBackButton = new MainMenuButton (AppResources.BackToMenu) {
				AutomationId = "back_to_menu"
			};
			menuResumeButton.SizeChanged += (sender, e) => {
				layout.ForceLayout();
			};
			// The back button copies the resume button's X, width and height and sits below it
			// with a gap of 6% of the parent height. With the numbers above its y is
			// 220+100+60=380.
			layout.Children.Add(
				menuBackButton,
				Constraint.RelativeToView(menuResumeButton, (p, s) => s.X),
				Constraint.RelativeToView(menuResumeButton, (p, s) => s.Y + s.Height + p.Height * 0.06f),
				Constraint.RelativeToView(menuResumeButton, (p, s) => s.Width),
				Constraint.RelativeToView(menuResumeButton, (p, s) => s.Height)
			);
			return layout;
		}

		/// <summary>
		/// SetupUserInterface does not call this, so only pages that call it get a footer: one row
		/// split into two equal columns.
		/// </summary>
		protected void SetupFooterGrid()
		{
			footerGrid = new Grid
			{
				IsClippedToBounds = true,
				ColumnSpacing = 2,
				RowSpacing = 2,
				Padding = new Thickness(5),
				RowDefinitions =
				{
					new RowDefinition
					{
						Height = new GridLength(1, GridUnitType.Star)
					}
				},
				ColumnDefinitions =
				{
					new ColumnDefinition
					{
						Width = new GridLength(0.5, GridUnitType.Star)
					},
					new ColumnDefinition
					{
						Width = new GridLength(0.5, GridUnitType.Star)
					}
				}
			};
			FooterLayout.Children.Add(
				footerGrid,
				Constraint.Constant(0),
				Constraint.Constant(0),
				Constraint.RelativeToParent(p => p.Width),
				Constraint.RelativeToParent(p => BackgroundLayout.Height * FooterCoef)
			);
		}

		/// <summary>
		/// The header is three equal columns over two rows. Column 0 holds the pause button across
		/// both rows, column 1 holds the clock icon over the timer or infinity icon, and column 2
		/// holds the score caption over the score value.
		/// </summary>
		protected virtual Grid SetupHeader()
		{
			var grid = new Grid
			{
				IsClippedToBounds = true,
				ColumnSpacing = 2,
				RowSpacing = 2,
				Padding = new Thickness(5),
				RowDefinitions =
				{
					new RowDefinition
					{
						Height = new GridLength(1, GridUnitType.Star)
					},
					new RowDefinition
					{
						Height = new GridLength(1, GridUnitType.Star)
					}
				},
				ColumnDefinitions =
				{
					new ColumnDefinition
					{
						Width = new GridLength(0.33, GridUnitType.Star)
					},
					new ColumnDefinition
					{
						Width = new GridLength(0.33, GridUnitType.Star)
					},
					new ColumnDefinition
					{
						Width = new GridLength(0.33, GridUnitType.Star)
					}
				}
			};

			var pauseContainer = new RelativeLayout
			{
				VerticalOptions = LayoutOptions.FillAndExpand,
				HorizontalOptions = LayoutOptions.FillAndExpand
			};
			// The arguments are left, right, top and bottom, so the container covers column 0 and
			// both rows.
			grid.Children.Add(pauseContainer, 0,1,0,2);

			pauseButton = new PauseButton();
			// Width and height both use the container height, which keeps the pause button square.
			pauseContainer.Children.Add(pauseButton,
				Constraint.Constant(0),
				Constraint.Constant(0),
				Constraint.RelativeToParent(p => p.Height),
				Constraint.RelativeToParent(p => p.Height)
			);

			var timerIcon = new Image
			{
				Source = Images.ImageSourceFromFile("clock_icon.png"),
				Aspect = Aspect.AspectFit,
				HorizontalOptions = LayoutOptions.FillAndExpand,
				VerticalOptions = LayoutOptions.FillAndExpand
			};
			grid.Children.Add(timerIcon, 1, 2, 0, 1);

			// In training mode an infinity icon takes the timer's place, timerLabel stays null and
			// no timer binding is made.
			if (_settingsManager.GetObject<bool>("training_mode_on"))
			{
				var infinityIcon = new Image
				{
					Source = Images.ImageSourceFromFile("infinity_icon.png"),
					Aspect = Aspect.AspectFit,
					HorizontalOptions = LayoutOptions.FillAndExpand,
					VerticalOptions = LayoutOptions.FillAndExpand
				};
				grid.Children.Add(infinityIcon, 1, 2, 1, 2);
			}
			else
			{
				timerLabel = new Label
				{
					TextColor = Color.White,
					FontSize = FontService.Instance.GetFontSize(1.05f),
					XAlign = TextAlignment.Center,
					YAlign = TextAlignment.Center,
					HorizontalOptions = LayoutOptions.FillAndExpand,
					VerticalOptions = LayoutOptions.FillAndExpand
				};
				grid.Children.Add(timerLabel, 1, 2, 1, 2);
			}

			if (HasScore)
			{
				var scoreTextLabel = new Label
				{
					Text =
						AppResources.ScoreLabel.ToLower(),
					TextColor = Color.White,
					FontSize = FontService.Instance.GetFontSize(1.05f),
					XAlign = TextAlignment.End,
					YAlign = TextAlignment.Center,
					HorizontalOptions = LayoutOptions.FillAndExpand,
					VerticalOptions = LayoutOptions.FillAndExpand
				};
				grid.Children.Add(scoreTextLabel, 2, 3, 0, 1);

				scoreLabel = new Label
				{
					TextColor = Color.White,
					FontSize = FontService.Instance.GetFontSize(1.05f),
					FontAttributes = FontAttributes.Bold,
					XAlign = TextAlignment.End,
					YAlign = TextAlignment.Center,
					HorizontalOptions = LayoutOptions.FillAndExpand,
					VerticalOptions = LayoutOptions.FillAndExpand
				};
				grid.Children.Add(scoreLabel, 2, 3, 1, 2);
			}

			return grid;
		}
		protected override void SetupEventHandlers()
		{
			// Tapping Back to Menu pops the navigation stack to its root page.
			menuBackButton.Tap += (sender, e) => ((NavigationService)SimpleIoc.Default.GetInstance<INavigationService>()).PopToRoot();
		}

		protected override void SetupBindings()
		{
			pauseLayout.SetBinding<GameBaseViewModel>(IsVisibleProperty, b => b.IsPaused);
			// PauseButtonStatusConverter turns IsPaused into the image shown on the pause button.
			pauseButton.ButtonImage.SetBinding<GameBaseViewModel>(Image.SourceProperty, b => b.IsPaused, BindingMode.OneWay, new PauseButtonStatusConverter());
			if(timerLabel != null)
				timerLabel.SetBinding<GameBaseViewModel>(Label.TextProperty, b => b.TimeToEndInt, BindingMode.Default, new TimeConverter());
			if(scoreLabel != null)
				scoreLabel.SetBinding<GameBaseViewModel>(Label.TextProperty, b => b.Score);
		}
		protected override void OnAppearing()
		{
			base.OnAppearing();
			// Sends false on appearing and true on disappearing, so the drawer gesture state is
			// switched for the whole time the game is on screen.
			MessagingCenter.Send((object)this, "OnDrawerGestureStateChange", false);

			// The sender is passed through as the view model. The game view model sends the
			// message with itself as sender and the answer's correctness as the argument.
			MessagingCenter.Subscribe<object, bool>(this, "ShowResultPopup", (s, e) => ShowResultPopup(s, e));
			// Hides the loading overlay and reveals the page content.
			ShowLoading (Content, false);
		}

		protected override void OnDisappearing()
		{
			base.OnDisappearing();
			MessagingCenter.Send((object)this, "OnDrawerGestureStateChange", true);

			// Unsubscribing stops popups while the page is off screen and keeps a second
			// subscription from forming the next time it appears.
			MessagingCenter.Unsubscribe<Object, bool>(this, "ShowResultPopup");

			MessagingCenter.Send<object>(this, "OnStopTimer");
			// The loading overlay covers the content while the page is away.
			ShowLoading (Content, true);

		}

		protected void ResetInstrumentState()
		{
			if (pianoViewWrapper != null)
				pianoViewWrapper.ResetState();
			if (instrumentEditorWrapper != null)
				instrumentEditorWrapper.ResetState();
			if (gameNoteSelector != null)
				gameNoteSelector.ResetState();
		}

		protected override void CleanUp()
		{
			if (instrumentEditorWrapper != null)
				instrumentEditorWrapper.ClearDrawingCache();
		}

		/// <summary>
		/// The overlay is a background image filling the whole of main with a 40x40 white spinner
		/// in the centre. It stays hidden until ShowLoading turns it on.
		/// </summary>
		protected void AddLoadingIndicator(AbsoluteLayout main)
		{
			_activityIndicatorContainer = new AbsoluteLayout {
				VerticalOptions = LayoutOptions.FillAndExpand,
				HorizontalOptions = LayoutOptions.FillAndExpand,  
        IsVisible = false
      };  
      RelativeLayout back = BuildLayoutWithBackgroundImage("background_image.png");

      _activityIndicatorContainer.Children.Add(
        back,
        new Rectangle(0, 0, 1, 1),
        AbsoluteLayoutFlags.All
      );  

      _activityIndicator = new ActivityIndicator()
      {  
        Color = Color.White,  
        IsVisible = false
      };  

      // PositionProportional places the spinner's centre at the middle, while its 40x40 size stays
      // in absolute units.
      _activityIndicatorContainer.Children.Add(  
          _activityIndicator,  
          new Rectangle(0.5, 0.5, 40, 40),  
          AbsoluteLayoutFlags.PositionProportional  
      );  
        
      // add container to main  
      main.Children.Add(  
          _activityIndicatorContainer,  
          new Rectangle(0, 0, 1, 1),  
          AbsoluteLayoutFlags.All  
      ); 
		}

	  /// <summary>
	  /// Works only when contentView is a Layout&lt;View&gt;. Its first child other than the
	  /// overlay is treated as a layout and given the opposite visibility to the overlay and
	  /// spinner.
	  /// </summary>
	  protected void ShowLoading(View contentView, bool isLoading)  
	  {  
			var content = contentView as Layout<View>;
			if (content != null) {
				((content.Children.First (c => !c.Equals (_activityIndicatorContainer)) as Layout<View>)).IsVisible = !isLoading;

	    _activityIndicatorContainer.IsVisible = isLoading;  
	    _activityIndicator.IsRunning = isLoading;  
	    _activityIndicator.IsVisible = isLoading;  
			}

	  } 
	}
}
