/*
 * Sets up the app's dependency container and is the single place that view models and the
 * navigation service are obtained from. Init points the common ServiceLocator at
 * SimpleIoc.Default, registers every view-model type, and then registers a navigation service that
 * maps the string keys declared here to page types. The instance properties resolve view models
 * through ServiceLocator.Current, so Init must run before any of them is read;
 * ChooseInstrumentPage, for one, reads App.Locator in its constructor. Some properties return one
 * shared instance per type, others a new instance on every read.
 */
using System;
using Microsoft.Practices.ServiceLocation;
using GalaSoft.MvvmLight.Ioc;
using GalaSoft.MvvmLight.Views;
using ChordGame.Pages;
using ChordGame.ViewModels;
using ChordGame.iOS.ViewModels;
using Xamarin.Forms;

namespace ChordGame
{
	public class Locator
	{
		/// <summary>
		/// Navigation keys: each value is paired with a page type in RegisterNavigationService, and
		/// callers navigate by passing one of these strings. Adding a page needs both a constant
		/// here and a matching Configure call, or the key has nothing to resolve to.
		/// </summary>
		public const string ChooseInstrumentPage = "ChooseInstrumentPage";
		public const string GameSelectPage = "GameSelectPage";
		public const string ProAccountPage = "ProAccountPage";
		public const string TwoChordsGamePage = "TwoChordsGamePage";
		public const string MajorOrMinorGamePage = "MajorOrMinorGamePage";
		public const string SelectChordGamePage = "SelectChordGamePage";
		public const string IntervalsSettingsPage = "IntervalsSettingsPage";
		public const string GuessNoteSettingsPage = "GuessNoteSettingsPage";
		public const string CustomChordsStaffAndEarPageSettings = "CustomChordsStaffAndEarPageSettings";
		public const string CustomChordsStaffAndEarGamePage = "CustomChordsStaffAndEarGamePage";
		public const string IntervalsGamePage = "IntervalsGamePage";
		public const string GuessNoteGamePage = "GuessNoteGamePage";
		public const string KeySignatureGamePage = "KeySignatureGamePage";
		public const string CustomScaleSettingsPage = "CustomScaleSettingsPage";
		public const string CustomScaleGamePage = "CustomScaleGamePage";
		public const string CustomChordSettingsPage = "CustomChordSettingsPage";
		public const string CustomChordGamePage = "CustomChordGamePage";
		public const string PlayScaleGamePage = "PlayScaleGamePage";
		public const string PlayChordGamePage = "PlayChordGamePage";
		public const string InversionsGamePage = "InversionsGamePage";
		public const string InversionsSettingsPage = "InversionsSettingsPage";
		public const string SymbolsGamePage = "SymbolsGamePage";
		public const string MarathonGamePage = "MarathonGamePage";
		public const string RegistrationPage = "RegistrationPage";
		/// <summary>
		/// The stored key is "OnBoardingView", not the field name, and it is configured against the
		/// OnBoardingView type.
		/// </summary>
		public const string OnBoardingPage = "OnBoardingView";
		public const string SelectNotesPage = "SelectNotesPage";
		public const string SelectIntervalsPage = "SelectIntervalsPage";
		public const string GameResultPage = "GameResultPage";
		public const string GameReviewPage = "GameReviewPage";
		public const string LoginPage = "LoginPage";
		public const string TopScoresPage = "TopScoresPage";
		public const string SettingsPage = "SettingsPage";
		public const string OtherProductsPage = "OtherProductsPage";
		public const string CoursesPage = "CoursesPage";

		/// <summary>
		/// These keys follow the same pairing rule as the ones above and are configured further
		/// down in RegisterNavigationService.
		/// </summary>
		public const string UserLibrariesPage = "UserLibrariesPage";
		public const string UserLibraryItemsPage = "UserLibraryItemsPage";
		public const string UserLibraryChordsSelectPage = "UserLibraryChordsSelectPage";
		public const string UserLibraryScaleSelectPage = "UserLibraryScaleSelectPage";
		public const string GuitarTuningEditPage = "GuitarTuningEditPage";
		public const string GuitarChordsPage = "GuitarChordsPage";


		/// <summary>
		/// Must be called before any property getter or page that uses App.Locator, because the
		/// getters go through ServiceLocator.Current, which needs the provider set here.
		/// </summary>
		public static void Init()
		{
			// Routes every ServiceLocator.Current lookup to SimpleIoc.Default, so types registered
			// below can be resolved through either API.
			ServiceLocator.SetLocatorProvider(() => SimpleIoc.Default);

			// Registers each view-model type with SimpleIoc so it can be built on request;
			// constructor dependencies are resolved from the same container when an instance is
			// created. Registering a type does not create it, so nothing here runs view-model code
			// yet.
			SimpleIoc.Default.Register<ChooseInstrumentViewModel>();
			SimpleIoc.Default.Register<GameSelectStaffViewModel>();
			SimpleIoc.Default.Register<GameSelectChordsViewModel>();
			SimpleIoc.Default.Register<GameSelectScalesViewModel>();
			SimpleIoc.Default.Register<GameSelectEarTrainingViewModel>();
			SimpleIoc.Default.Register<GameSelectSingOrPlayViewModel>();
			SimpleIoc.Default.Register<DrawerViewModel>();
			SimpleIoc.Default.Register<MinorOrMajorGameViewModel>();
			SimpleIoc.Default.Register<TwoChordsGameViewModel>();
			SimpleIoc.Default.Register<SelectChordGameViewModel>();
			SimpleIoc.Default.Register<GuessNoteGameViewModel>();
			SimpleIoc.Default.Register<IntervalsSettingsViewModel>();
			SimpleIoc.Default.Register<GuessNoteSettingsViewModel>();
			SimpleIoc.Default.Register<CustomChordsStaffAndEarSettingsViewModel>();
			SimpleIoc.Default.Register<CustomChordsStaffAndEarGameViewModel>();
			SimpleIoc.Default.Register<IntervalsGameViewModel>();
			SimpleIoc.Default.Register<KeySignatureViewModel>();
			SimpleIoc.Default.Register<CustomScaleSettingsViewModel>();
			SimpleIoc.Default.Register<CustomScaleGameViewModel>();
			SimpleIoc.Default.Register<CustomChordSettingsViewModel>();
			SimpleIoc.Default.Register<CustomChordGameViewModel>();
			SimpleIoc.Default.Register<PlayCustomScaleGameViewModel>();
			SimpleIoc.Default.Register<PlayCustomChordGameViewModel>();
			SimpleIoc.Default.Register<InversionsGameViewModel>();
			SimpleIoc.Default.Register<InversionsSettingsViewModel>();
			SimpleIoc.Default.Register<SymbolsGameViewModel>();
			SimpleIoc.Default.Register<MarathonGameViewModel>();
			SimpleIoc.Default.Register<GameResultViewModel>();
			SimpleIoc.Default.Register<GameReviewViewModel>();
			SimpleIoc.Default.Register<TopScoresViewModel>();
			SimpleIoc.Default.Register<SettingsViewModel>();
			SimpleIoc.Default.Register<OtherProductsViewModel>();
			SimpleIoc.Default.Register<CoursesPageViewModel>();
			SimpleIoc.Default.Register<ProAccountViewModel>();
			SimpleIoc.Default.Register<OnBoardingViewModel>();
			SimpleIoc.Default.Register<ChordsUserLibrariesViewModel>();
			SimpleIoc.Default.Register<ChordsUserLibraryItemsViewModel>();
			SimpleIoc.Default.Register<ScaleUserLibrariesViewModel>();
			SimpleIoc.Default.Register<ScaleUserLibraryItemsViewModel>();
			SimpleIoc.Default.Register<GuitarTuningsViewModel>();
			SimpleIoc.Default.Register<GuitarTuningEditPageViewModel>();
			SimpleIoc.Default.Register<GuitarChordsPageViewModel>();

			// Runs last, after the view models are registered; the order between the two steps
			// does not affect lookups, since nothing is resolved until a getter runs.
			RegisterNavigationService();
		}

		/// <summary>
		/// Creates one navigation service, maps every key constant to its page type, and registers
		/// it as INavigationService.
		/// </summary>
		static void RegisterNavigationService()
		{
			// Returns early if a navigation service is already registered, so a later call to Init
			// does not build or configure a second one.
			if (SimpleIoc.Default.IsRegistered<INavigationService>())
			{
				return;
			}

			var navigationService = new NavigationService();
			// Each Configure call pairs a key with a page type. Inside Locator, the bare name
			// ChooseInstrumentPage resolves to the string constant, while
			// typeof(ChooseInstrumentPage) resolves to the page class, because typeof only looks
			// up types.
			navigationService.Configure(ChooseInstrumentPage, typeof(ChooseInstrumentPage));
			navigationService.Configure(GameSelectPage, typeof(GameSelectPage));
			navigationService.Configure(TwoChordsGamePage, typeof(TwoChordsGamePage));
			navigationService.Configure(MajorOrMinorGamePage, typeof(MajorOrMinorGamePage));
			navigationService.Configure(SelectChordGamePage, typeof(SelectChordGamePage));
			navigationService.Configure(IntervalsSettingsPage, typeof(IntervalsSettingsPage));
			navigationService.Configure(GuessNoteSettingsPage, typeof(GuessNoteSettingsPage));
			navigationService.Configure(CustomChordsStaffAndEarPageSettings, typeof(CustomChordsStaffAndEarPageSettings));
			navigationService.Configure(CustomChordsStaffAndEarGamePage, typeof(CustomChordsStaffAndEarGamePage));
			navigationService.Configure(IntervalsGamePage, typeof(IntervalsGamePage));
			navigationService.Configure(GuessNoteGamePage, typeof(GuessNoteGamePage));
			navigationService.Configure(KeySignatureGamePage, typeof(KeySignatureGamePage));
			navigationService.Configure(CustomScaleSettingsPage, typeof(CustomScaleSettingsPage));
			navigationService.Configure(CustomScaleGamePage, typeof(CustomScaleGamePage));
			navigationService.Configure(CustomChordSettingsPage, typeof(CustomChordSettingsPage));
			navigationService.Configure(CustomChordGamePage, typeof(CustomChordGamePage));
			navigationService.Configure(SelectNotesPage, typeof(SelectNotesPage));
			navigationService.Configure(SelectIntervalsPage, typeof(SelectIntervalsPage));
			navigationService.Configure(PlayScaleGamePage, typeof(PlayScaleGamePage));
			navigationService.Configure(PlayChordGamePage, typeof(PlayChordGamePage));
			navigationService.Configure(InversionsGamePage, typeof(InversionsGamePage));
			navigationService.Configure(InversionsSettingsPage, typeof(InversionsSettingsPage));
			navigationService.Configure(SymbolsGamePage, typeof(SymbolsGamePage));
			navigationService.Configure(MarathonGamePage, typeof(MarathonGamePage));
			navigationService.Configure(GameResultPage, typeof(GameResultPage));
			navigationService.Configure(GameReviewPage, typeof(GameReviewPage));
			navigationService.Configure(LoginPage, typeof(LoginPage));
			navigationService.Configure(TopScoresPage, typeof(TopScoresPage));
			navigationService.Configure(SettingsPage, typeof(SettingsPage));
			navigationService.Configure(OtherProductsPage, typeof(OtherProductsPage));
			navigationService.Configure(CoursesPage, typeof(CoursesPage));
			navigationService.Configure(ProAccountPage, typeof(ProAccountPage));
			// Uses the key value "OnBoardingView" together with the OnBoardingView type.
			navigationService.Configure(OnBoardingPage, typeof(OnBoardingView));
			navigationService.Configure(UserLibrariesPage, typeof(UserLibrariesPage));
			navigationService.Configure(UserLibraryItemsPage, typeof(UserLibraryItemsPage));
			navigationService.Configure(UserLibraryChordsSelectPage, typeof(UserLibraryChordsSelectPage));
			navigationService.Configure(UserLibraryScaleSelectPage, typeof(UserLibraryScaleSelectPage));
			navigationService.Configure(GuitarTuningEditPage, typeof(GuitarTuningEditPage));
			navigationService.Configure(GuitarChordsPage, typeof(GuitarChordsPage));
			navigationService.Configure(RegistrationPage, typeof(RegistrationPage));




			// The factory returns the captured instance each time, so all resolutions of
			// INavigationService share this one configured service and its page map.
			SimpleIoc.Default.Register<INavigationService>(() =>
			{
				return navigationService;
			});
		}

		/// <summary>
		/// Resolves without a key, so SimpleIoc returns its cached default instance: every read
		/// gives the same ChooseInstrumentViewModel, and the state it holds carries over between
		/// visits to the page. The getters that follow without a key behave the same way.
		/// </summary>
		public ChooseInstrumentViewModel ChooseInstrumentViewModel
		{
			get
			{
				return ServiceLocator.Current.GetInstance<ChooseInstrumentViewModel>();
			}
		}
		public GameSelectStaffViewModel GameSelectStaffViewModel
		{
			get
			{
				return ServiceLocator.Current.GetInstance<GameSelectStaffViewModel>();
			}
		}
		public GameSelectChordsViewModel GameSelectChordsViewModel
		{
			get
			{
				return ServiceLocator.Current.GetInstance<GameSelectChordsViewModel>();
			}
		}
		public GameSelectScalesViewModel GameSelectScalesViewModel
		{
			get
			{
				return ServiceLocator.Current.GetInstance<GameSelectScalesViewModel>();
			}
		}
		public GameSelectEarTrainingViewModel GameSelectEarTrainingViewModel
		{
			get
			{
				return ServiceLocator.Current.GetInstance<GameSelectEarTrainingViewModel>();
			}
		}
		public GameSelectSingOrPlayViewModel GameSelectSingOrPlayViewModel
		{
			get
			{
				return ServiceLocator.Current.GetInstance<GameSelectSingOrPlayViewModel>();
			}
		}
		public DrawerViewModel DrawerViewModel
		{
			get
			{
				return ServiceLocator.Current.GetInstance<DrawerViewModel>();
			}
		}

		/// <summary>
		/// Passes a freshly generated GUID as the key. Because that key has never been used before,
		/// SimpleIoc builds a new instance, so each read starts with fresh state. Two reads in a
		/// row therefore give two different objects, and a page must keep the one it got, for
		/// example as its BindingContext, rather than read the property again.
		/// </summary>
		public CustomScaleGameViewModel CustomScaleGameViewModel
		{
			get
			{
				return ServiceLocator.Current.GetInstance<CustomScaleGameViewModel>(Guid.NewGuid().ToString());
			}
		}

		public CustomChordsStaffAndEarGameViewModel CustomChordsStaffAndEarGameViewModel
		{
			get
			{
				return ServiceLocator.Current.GetInstance<CustomChordsStaffAndEarGameViewModel>(Guid.NewGuid().ToString());
			}
		}

		public CustomChordGameViewModel CustomChordGameViewModel
		{
			get
			{
				return ServiceLocator.Current.GetInstance<CustomChordGameViewModel>(Guid.NewGuid().ToString());
			}
		}

		/// <summary>
		/// Keyed with a new GUID like the other game view models, so each game page gets its own
		/// instance.
		/// </summary>
		public TwoChordsGameViewModel TwoChordsGameViewModel
		{
			get
			{
				return ServiceLocator.Current.GetInstance<TwoChordsGameViewModel>(Guid.NewGuid().ToString());
			}
		}
		public GuessNoteGameViewModel GuessNoteGameViewModel
		{
			get
			{
				return ServiceLocator.Current.GetInstance<GuessNoteGameViewModel>(Guid.NewGuid().ToString());
			}
		}
		/// <summary>
		/// No key, so the interval settings are one shared instance that keeps its values between
		/// the pages reading it.
		/// </summary>
		public IntervalsSettingsViewModel IntervalsSettingsViewModel
		{
			get
			{
				return ServiceLocator.Current.GetInstance<IntervalsSettingsViewModel>();
			}
		}
		public GuessNoteSettingsViewModel GuessNoteSettingsViewModel
		{
			get
			{
				return ServiceLocator.Current.GetInstance<GuessNoteSettingsViewModel>();
			}
		}
		public CustomChordsStaffAndEarSettingsViewModel CustomChordsStaffAndEarSettingsViewModel
		{
			get
			{
				return ServiceLocator.Current.GetInstance<CustomChordsStaffAndEarSettingsViewModel>();
			}
		}
		public IntervalsGameViewModel IntervalsGameViewModel
		{
			get
			{
				return ServiceLocator.Current.GetInstance<IntervalsGameViewModel>(Guid.NewGuid().ToString());
			}
		}
		public KeySignatureViewModel KeySignatureViewModel
		{
			get
			{
				return ServiceLocator.Current.GetInstance<KeySignatureViewModel>(Guid.NewGuid().ToString());
			}
		}
		public MinorOrMajorGameViewModel MinorOrMajorGameViewModel
		{
			get
			{
				return ServiceLocator.Current.GetInstance<MinorOrMajorGameViewModel>(Guid.NewGuid().ToString());
			}
		}
		public PlayCustomScaleGameViewModel PlayCustomScaleGameViewModel
		{
			get
			{
				return ServiceLocator.Current.GetInstance<PlayCustomScaleGameViewModel>(Guid.NewGuid().ToString());
			}
		}
		public PlayCustomChordGameViewModel PlayCustomChordGameViewModel
		{
			get
			{
				return ServiceLocator.Current.GetInstance<PlayCustomChordGameViewModel>(Guid.NewGuid().ToString());
			}
		}
		public SelectChordGameViewModel SelectChordGameViewModel
		{
			get
			{
				return ServiceLocator.Current.GetInstance<SelectChordGameViewModel>(Guid.NewGuid().ToString());
			}
		}
		/// <summary>
		/// The result, review, top-scores, settings and pro-account view models are also keyed with
		/// new GUIDs, so each read gives a new instance with no state carried over from the
		/// previous one.
		/// </summary>
		public GameResultViewModel GameResultViewModel
		{
			get
			{
				return ServiceLocator.Current.GetInstance<GameResultViewModel>(Guid.NewGuid().ToString());
			}
		}
		public GameReviewViewModel GameReviewViewModel
		{
			get
			{
				return ServiceLocator.Current.GetInstance<GameReviewViewModel>(Guid.NewGuid().ToString());
			}
		}
		public TopScoresViewModel TopScoresViewModel
		{
			get
			{
				return ServiceLocator.Current.GetInstance<TopScoresViewModel>(Guid.NewGuid().ToString());
			}
		}
		public SettingsViewModel SettingsViewModel
		{
			get
			{
				return ServiceLocator.Current.GetInstance<SettingsViewModel>(Guid.NewGuid().ToString());
			}
		}
		public ProAccountViewModel ProAccountViewModel
		{
			get
			{
				return ServiceLocator.Current.GetInstance<ProAccountViewModel>(Guid.NewGuid().ToString());

			}
		}
		public InversionsGameViewModel InversionsGameViewModel
		{
			get
			{
				return ServiceLocator.Current.GetInstance<InversionsGameViewModel>(Guid.NewGuid().ToString());
			}
		}
		public SymbolsGameViewModel SymbolsGameViewModel
		{
			get
			{
				return ServiceLocator.Current.GetInstance<SymbolsGameViewModel>(Guid.NewGuid().ToString());
			}
		}
		public MarathonGameViewModel MarathonGameViewModel
		{
			get
			{
				return ServiceLocator.Current.GetInstance<MarathonGameViewModel>(Guid.NewGuid().ToString());
			}
		}
		/// <summary>
		/// The user-library and guitar view models below are built fresh per read in the same way.
		/// </summary>
		public ChordsUserLibrariesViewModel ChordsUserLibrariesViewModel
		{
			get
			{
				return ServiceLocator.Current.GetInstance<ChordsUserLibrariesViewModel>(Guid.NewGuid().ToString());
			}
		}

		public ChordsUserLibraryItemsViewModel ChordsUserLibraryItemsViewModel
		{
			get
			{
				return ServiceLocator.Current.GetInstance<ChordsUserLibraryItemsViewModel>(Guid.NewGuid().ToString());
			}
		}

		public ScaleUserLibrariesViewModel ScaleUserLibrariesViewModel
		{
			get
			{
				return ServiceLocator.Current.GetInstance<ScaleUserLibrariesViewModel>(Guid.NewGuid().ToString());
			}
		}

		public ScaleUserLibraryItemsViewModel ScaleUserLibraryItemsViewModel
		{
			get
			{
				return ServiceLocator.Current.GetInstance<ScaleUserLibraryItemsViewModel>(Guid.NewGuid().ToString());
			}
		}

		public GuitarTuningsViewModel GuitarTuningsViewModel
		{
			get
			{
				return ServiceLocator.Current.GetInstance<GuitarTuningsViewModel>(Guid.NewGuid().ToString());
			}
		}

		public GuitarTuningEditPageViewModel GuitarTuningEditPageViewModel
		{
			get
			{
				return ServiceLocator.Current.GetInstance<GuitarTuningEditPageViewModel>(Guid.NewGuid().ToString());
			}
		}

		public GuitarChordsPageViewModel GuitarChordsPageViewModel
		{
			get
			{
				return ServiceLocator.Current.GetInstance<GuitarChordsPageViewModel>(Guid.NewGuid().ToString());
			}
		}

		/// <summary>
		/// The settings and selection view models from here down resolve without a key, so each one
		/// is shared by every reader.
		/// </summary>
		public InversionsSettingsViewModel InversionsSettingsViewModel
		{
			get
			{
				return ServiceLocator.Current.GetInstance<InversionsSettingsViewModel>();
			}
		}

		public CustomScaleSettingsViewModel CustomScaleSettingsViewModel
		{
			get
			{
				return ServiceLocator.Current.GetInstance<CustomScaleSettingsViewModel>();
			}
		}

		public CustomChordSettingsViewModel CustomChordSettingsViewModel
		{
			get
			{
				return ServiceLocator.Current.GetInstance<CustomChordSettingsViewModel>();
			}
		}

		public OnBoardingViewModel OnBoardingViewModel
		{
			get
			{
				return ServiceLocator.Current.GetInstance<OnBoardingViewModel>();
			}
		}

		public OtherProductsViewModel OtherProductsViewModel
		{
			get
			{
				return ServiceLocator.Current.GetInstance<OtherProductsViewModel>();
			}
		}

		public CoursesPageViewModel CoursesPageViewModel
		{
			get
			{
				return ServiceLocator.Current.GetInstance<CoursesPageViewModel>();
			}
		}

		/// <summary>
		/// Resolved through Xamarin.Forms DependencyService rather than SimpleIoc, so it comes from
		/// a platform implementation registered with that service and is not covered by Init.
		/// </summary>
		public ILinkAndShare LinkAndShareProvider
		{
			get
			{
				return Xamarin.Forms.DependencyService.Get<ILinkAndShare>();
			}
		}
	}
}
