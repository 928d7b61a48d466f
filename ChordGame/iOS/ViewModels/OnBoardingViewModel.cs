/*
 * Drives a three-page onboarding carousel: an intro page with a dice icon, an instrument chooser
 * and a notation picker. It records which pages were viewed and the last step reported as skipped.
 * The notation choice is held until Get Started. That command applies the notation and stores and
 * tracks the intro status, "completed" only if every page was flagged viewed. It defaults the
 * instrument to Piano when none was chosen, then replaces the app's main page. Every position
 * change locks carousel swiping for 500 ms.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;

using ChordGame.iOS.Controls;
using ChordGame.Resources;

using GalaSoft.MvvmLight.Command;
using GalaSoft.MvvmLight.Ioc;
using GalaSoft.MvvmLight.Views;

using ServiceStack;

using Zendelix.Common;
using Zendelix.Engine;
using Zendelix.Graphics;
using Zendelix.Helper;
using Zendelix.Helpers;
using Zendelix.Services;

using Xamarin.Forms;

using Color = Xamarin.Forms.Color;
using Instrument = ChordGame.Instrument;

namespace ChordGame.iOS.ViewModels
{
	/// <summary>
	/// One carousel page, shown either as title, description and image or as a custom view.
	/// </summary>
	public class OnBoardingItemViewModel
	{
		public string Title { get; set; }

		public string Description { get; set; }

		public ImageSource ImageSource { get; set; }

		public View CustomView { get; set; }

		public OnBoardingItemViewModel(
			string title = null,
			string description = null,
			ImageSource imageSource = null,
			View customView = null)
		{
			Title = title;
			Description = description;
			ImageSource = imageSource;
			CustomView = customView;
		}
	}

	public class OnBoardingViewModel
		: BaseViewModel
	{
		public List<OnBoardingItemViewModel> IntroductionItems { get; set; } =
			new List<OnBoardingItemViewModel>();

		public Command GetStartedCommand
		{
			get { return _getStartedCommand ?? (_getStartedCommand = new Command(ExecuteGetStartedCommand)); }
		}

		/// <summary>
		/// One viewed flag per page, sized after the pages are built; page 0 starts as viewed.
		/// </summary>
		bool[] _pagesViewed;

		/// <summary>
		/// Last index given to SetStepSkipped, sent with the skip event; 0 if never set.
		/// </summary>
		int _stepSkipped;

		int _currentPosition;

		public int CurrentPosition
		{
			get { return _currentPosition; }
			set
			{
				_currentPosition = value;
				OnPropertyChanged();
				// Each move, including the automatic one after choosing an instrument, blocks
				// swiping for 500 ms.
				DisableCarousel(500);
			}
		}

		bool _carouselViewEnabled = true;
		public bool CarouselViewEnabled
		{
			get { return _carouselViewEnabled; }
			set
			{
				_carouselViewEnabled = value;
				OnPropertyChanged();
			}
		}

		/// <summary>
		/// Pending notation, starting at the app's current one; it is only written back by
		/// ApplyNotation.
		/// </summary>
		Notation _currentNotation = App.Notation;

		bool _instrumentSelected;

		Command _getStartedCommand;

		readonly ISettingsManager _settingsManager;

		readonly AnalyticsCollector _analyticsCollector;

		public OnBoardingViewModel()
		{
			_settingsManager = Container.Instance.Resolve<ISettingsManager>();
			_analyticsCollector = Container.Instance.Resolve<AnalyticsCollector>();

			AddIntroductionItems();
		}

		/// <summary>
		/// Index must be 0..2 for the three pages; other values throw.
		/// </summary>
		public void SetPageViewed(int index)
		{
			_pagesViewed[index] = true;
		}

		public void SetStepSkipped(int index)
		{
			_stepSkipped = index;
		}

		/// <summary>
		/// Overlapping calls are not coordinated. With calls at 0 ms and 300 ms, the first
		/// re-enables swiping at 500 ms, before the second delay ends at 800 ms.
		/// </summary>
		public async void DisableCarousel(int delay)
		{
			CarouselViewEnabled = false;
			await Task.Delay(delay);
			CarouselViewEnabled = true;
		}

		void AddIntroductionItems()
		{
			// Icon bytes are rendered once; the stream factory wraps them in a new MemoryStream
			// each time the image loads.
			var iconDicesByteArray = 
				Elements.Dices(ScreenHelper.DpToPx(100), Colors.MinorButtonColor.ToPlatform())
				.ToStream()
				.ReadFully();

			IntroductionItems.Add(new OnBoardingItemViewModel(
					Localization.GetString("ManyGames"),
					string.Format(
					"{0}\n" +
					"{1}\n" +
					"{2}\n" +
					"{3}\n" +
					"{4}\n" +
					"{5}\n" +
					"...\n",
					Localization.GetString("StaffLabel"),
					Localization.GetString("ChordsLabel"),
					Localization.GetString("scales"),
					Localization.GetString("IntervalsLabel"),
					Localization.GetString("EarTrainingLabel"),
					Localization.GetString("perfect_pitch")),
					ImageSource.FromStream(() => new System.IO.MemoryStream(iconDicesByteArray))));

			// Only the first instrument choice advances the carousel; later choices leave the
			// position alone.
			IntroductionItems.Add(new OnBoardingItemViewModel(customView: new ChooseInstrumentView(async () =>
			{
				if (!_instrumentSelected)
				{
					_instrumentSelected = true;
					CurrentPosition++;
				}
			})));

			var iconSettingsByteArray =
				Elements.Settings(ScreenHelper.DpToPx(100), Colors.MinorButtonColor.ToPlatform())
				.ToStream()
				.ReadFully();

			IntroductionItems.Add(new OnBoardingItemViewModel(
					customView: new PickerContentView(AppResources.NotationLabel, i =>
					{
						// Maps the picker index to the i-th value in the order Enum.GetValues
						// returns the Notation members.
						_currentNotation = (Notation)(Notation.GetValues(typeof(Notation)).GetValue(i));
					},
					ImageSource.FromStream(() => new System.IO.MemoryStream(iconSettingsByteArray)))));

			// Must run after all pages are added so there is exactly one flag per page.
			_pagesViewed = new bool[IntroductionItems.Count];
			_pagesViewed[0] = true;
		}

		/// <summary>
		/// Makes a new navigation page wrapping the tab page the app root, then hands it to the
		/// navigation service, which needs the concrete type for Initialize.
		/// </summary>
		void OpenMainPage()
		{
			NavigationService navigationService = (NavigationService)SimpleIoc.Default.GetInstance<INavigationService>();

			var navigationPage = new BaseNavigationPage(new BottomTabsPage());

			App.Instance.MainPage = navigationPage;
			navigationService.Initialize(navigationPage);
		}

		/// <summary>
		/// Stores the status under "intro_status" before refreshing the analytics user properties.
		/// </summary>
		void SetIntroStatus(string introStatus)
		{
			_settingsManager.SetString("intro_status", introStatus);
			_analyticsCollector.UpdateUserProperties();
		}

		/// <summary>
		/// Order: notation first, then status and analytics, then instrument default; navigation
		/// comes last because it replaces this page.
		/// </summary>
		void ExecuteGetStartedCommand(object arg)
		{
			ApplyNotation();

			if (_pagesViewed.All(item => item))
			{
				this.TrackEvent("intro_completed");

				SetIntroStatus("completed");
			}
			else // Some parts were skipped
			{
				this.TrackEvent("intro_skipped",
					new Dictionary<string, object>
				{
					{ "step", _stepSkipped }
				});

				SetIntroStatus("skipped");
			}

			// Set instrument to Piano if no instrument selected
			if (!_instrumentSelected)
			{
				App.CurrentInstrument = Instrument.Piano;
			}

			OpenMainPage();
		}

		/// <summary>
		/// Tracks an event and writes back only when the choice differs from the app's notation.
		/// </summary>
		void ApplyNotation()
		{
			if (_currentNotation == App.Notation)
				return;

			this.TrackEvent("intro_notation_changed",
				new Dictionary<string, object>
				{
					{
						"from", Notation.GetName(typeof(Notation), App.Notation)
					},
					{
						"to", Notation.GetName(typeof(Notation), _currentNotation)
					},
					{
						"app_language", App.Language
					},
					{
						"system_language", CultureInfo.CurrentUICulture.Name
					}
				});

			App.Notation = _currentNotation;
		}
	}
}
