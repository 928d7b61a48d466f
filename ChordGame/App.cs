/*
 * Runs the Xamarin.Forms application and keeps the user's settings in static properties. Simple
 * settings are read from and written to Preferences on every access. Libraries and game review
 * lists are loaded once from JsonFileService, cached in static fields and written back when
 * assigned. The instrument, language and guitar tuning setters raise GlobalChangesApplied, with
 * the current App as sender. The constructor applies language and notation before it builds any
 * page, then shows either the onboarding view or the tabbed navigation page.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using ChordGame.Models;
using ChordGame.Pages;
using ChordGame.Services;
using GalaSoft.MvvmLight.Ioc;
using GalaSoft.MvvmLight.Views;
using Xamarin.Forms;
using Zendelix.Services;

namespace ChordGame
{
    public class App : Application
    {
        /// <summary>
        /// These are the languages the app offers; a system UI language outside this list makes
        /// Language default to "en", so a system language of "fr" gives "en".
        /// </summary>
        static readonly string[] _supportedLanguages = { "en", "de", "es", "ru", "zh", "ja" };
        /// <summary>
        /// Each game type keeps its own generic list type, so entries are held as object and
        /// checked with a type test on read; every access locks on this dictionary.
        /// </summary>
        static readonly Dictionary<GameType, object> _reviewItems = new Dictionary<GameType, object>();

        /// <summary>
        /// Null means the flag has not yet been read from Preferences in this process.
        /// </summary>
        static bool? _isFirstRun;
        static ChordsUserLibrariesDto _chordsUserLibraries;
        static ScaleUserLibrariesDto _scaleUserLibraries;
        static GuitarTuningLibraryDto _guitarTuningLibrary;

        public static App Instance { get; private set; }

        public static Locator Locator { get; private set; }

        public static int ScreenWidth { get; set; }

        public static int ScreenHeight { get; set; }

        public static int AndroidSmallestScreenWidthDp { get; set; }

        public static event EventHandler GlobalChangesApplied;

        public App()
        {
            // Instance is the sender that OnGlobalChangesApplied passes to handlers.
            Instance = this;

            // Each start reads the stored state afresh.
            _isFirstRun = null;
            _chordsUserLibraries = null;
            _scaleUserLibraries = null;
            _reviewItems.Clear();

            Locator.Init();
            Locator = new Locator();

            // The culture is set before any page exists, so pages built below load resources in
            // the chosen language.
            ApplyLanguage(Language);
            NoteService.Notation = Notation;

            // The flag is cached in IsFirstRun before the stored value is cleared, so the check
            // below still sees this start as the first run.
            if (IsFirstRun)
            {
                Preferences.Instance.Set(PreferencesConstants.IsFirstRun, false);
                MainPage = new OnBoardingView();
            }
            else
            {
                // The navigation service is bound to a navigation page only on this path; the
                // onboarding view is shown without it.
                var navigationPage = new BaseNavigationPage(new BottomTabsPage());
                MainPage = navigationPage;
                ((NavigationService)SimpleIoc.Default.GetInstance<INavigationService>()).Initialize(navigationPage);
            }
        }

        // True for the whole first session, although the stored flag is cleared when the onboarding shows.
        public static bool IsFirstRun
        {
            // When the key is absent, the stored default of true marks a fresh install.
            get { return (_isFirstRun ?? (_isFirstRun = Preferences.Instance.Get(PreferencesConstants.IsFirstRun, true))).Value; }
        }

        public static Instrument CurrentInstrument
        {
            // The enum is stored as an int, and Piano is the default when nothing is stored.
            get { return (Instrument)Preferences.Instance.Get(PreferencesConstants.CurrentInstrument, (int)Instrument.Piano); }
            set
            {
                Preferences.Instance.Set(PreferencesConstants.CurrentInstrument, (int)value);
                OnGlobalChangesApplied(EventArgs.Empty);
            }
        }

        public static Notation Notation
        {
            // When nothing is stored, the result is the Notation value cast from 0.
            get { return (Notation)Preferences.Instance.Get(PreferencesConstants.Notation, 0); }
            set
            {
                Preferences.Instance.Set(PreferencesConstants.Notation, (int)value);
                // The setter keeps NoteService in step with the stored value, as the constructor
                // does at startup.
                NoteService.Notation = value;
            }
        }

        public static string Language
        {
            get
            {
                var system = CultureInfo.CurrentUICulture.TwoLetterISOLanguageName;
                // A stored choice wins over the system language; the system code is used only when
                // it appears in the supported list.
                return Preferences.Instance.Get(PreferencesConstants.Language, _supportedLanguages.Contains(system) ? system : "en");
            }
            set
            {
                Preferences.Instance.Set(PreferencesConstants.Language, value);
                // The culture is switched before the event fires, so handlers that re-read
                // resources get the new language.
                ApplyLanguage(value);
                OnGlobalChangesApplied(EventArgs.Empty);
            }
        }

        public static int Transposition
        {
            get { return Preferences.Instance.Get(PreferencesConstants.Transposition, 0); }
            set { Preferences.Instance.Set(PreferencesConstants.Transposition, value); }
        }

        public static NoteSelectorMode NoteSelectorMode
        {
            get { return (NoteSelectorMode)Preferences.Instance.Get(PreferencesConstants.NoteSelectorMode, (int)NoteSelectorMode.Instrument); }
            set { Preferences.Instance.Set(PreferencesConstants.NoteSelectorMode, (int)value); }
        }

        public static int CurrentScore
        {
            get { return Preferences.Instance.Get(PreferencesConstants.CurrentScore, 0); }
            set { Preferences.Instance.Set(PreferencesConstants.CurrentScore, value); }
        }

        public static bool SocialLoggedStatus
        {
            // Login state is not stored here; it comes from the profile of the Workspace resolved
            // from the container.
            get { return Container.Instance.Resolve<Workspace>().Profile.IsAuthenticated; }
        }

        public static ChordsUserLibrariesDto ChordsUserLibraries
        {
            get
            {
                // The order is the cached value, then the stored JSON, then the default library;
                // the default is cached but written to file only when the setter runs.
                return _chordsUserLibraries ?? (_chordsUserLibraries =
                    JsonFileService.Instance.GetValueOrDefault<ChordsUserLibrariesDto>(PreferencesConstants.ChordLibraries, null)
                    ?? ChordsUserLibrariesDto.GetDefaultLibrary());
            }
            set
            {
                // The cache holds the object that was assigned, so changes made in place to the
                // returned library reach the file only when it is assigned back.
                _chordsUserLibraries = value;
                JsonFileService.Instance.SaveOrUpdateValue(PreferencesConstants.ChordLibraries, value);
            }
        }

        public static ScaleUserLibrariesDto ScaleUserLibraries
        {
            get
            {
                return _scaleUserLibraries ?? (_scaleUserLibraries =
                    JsonFileService.Instance.GetValueOrDefault<ScaleUserLibrariesDto>(PreferencesConstants.ScaleLibraries, null)
                    ?? ScaleUserLibrariesDto.GetDefaultLibrary());
            }
            set
            {
                _scaleUserLibraries = value;
                JsonFileService.Instance.SaveOrUpdateValue(PreferencesConstants.ScaleLibraries, value);
            }
        }

        public static GuitarTuningLibraryDto GuitarTuningLibrary
        {
            get
            {
                // This is loaded the same way as the chord and scale libraries: cache, then stored
                // JSON, then the default.
                return _guitarTuningLibrary ?? (_guitarTuningLibrary =
                    JsonFileService.Instance.GetValueOrDefault<GuitarTuningLibraryDto>(PreferencesConstants.GuitarTuningLibraries, null)
                    ?? GuitarTuningLibraryDto.GetDefaultLibrary());
            }
            set
            {
                _guitarTuningLibrary = value;
                JsonFileService.Instance.SaveOrUpdateValue(PreferencesConstants.GuitarTuningLibraries, value);
                // Of the three library setters, only this one raises GlobalChangesApplied.
                OnGlobalChangesApplied(EventArgs.Empty);
            }
        }

        /// <summary>
        /// The method returns the cached list itself, so callers share it; changes reach the file
        /// only through SetGameReviewItems.
        /// </summary>
        public static List<GameReviewItem<T, K>> GetGameReviewItems<T, K>(GameType gameType)
        {
            lock (_reviewItems)
            {
                object items;
                // If the same game type is asked for with other type arguments, the type test
                // fails and the list is reloaded from file, replacing the cached entry.
                if (!_reviewItems.TryGetValue(gameType, out items) || !(items is List<GameReviewItem<T, K>>))
                {
                    // When nothing is stored, an empty list is cached, but it is not saved.
                    items = JsonFileService.Instance.GetValueOrDefault<List<GameReviewItem<T, K>>>(ReviewItemsKey(gameType), null)
                        ?? new List<GameReviewItem<T, K>>();
                    _reviewItems[gameType] = items;
                }
                return (List<GameReviewItem<T, K>>)items;
            }
        }

        public static void SetGameReviewItems<T, K>(GameType gameType, List<GameReviewItem<T, K>> items)
        {
            lock (_reviewItems)
            {
                _reviewItems[gameType] = items;
                // The cache update and the file write happen under one lock, so a concurrent read
                // cannot see one without the other.
                JsonFileService.Instance.SaveOrUpdateValue(ReviewItemsKey(gameType), items);
            }
        }

        public static void ClearGameReviewStatistics()
        {
            lock (_reviewItems)
            {
                _reviewItems.Clear();
                // The method removes the stored list for every value of the GameType enum, whether
                // or not one was saved.
                foreach (GameType gameType in Enum.GetValues(typeof(GameType)))
                {
                    JsonFileService.Instance.Remove(ReviewItemsKey(gameType));
                }
            }
        }

        public static UserScore GetUserScore(GameType gameType, Instrument instrument)
        {
            // This returns null when no score is stored for the pair.
            return JsonFileService.Instance.GetValueOrDefault<UserScore>(UserScoreKey(gameType, instrument), null);
        }

        public static void SetUserScore(GameType gameType, Instrument instrument, UserScore userScore)
        {
            // Passing null deletes the stored score instead of saving an empty one.
            if (userScore == null)
            {
                JsonFileService.Instance.Remove(UserScoreKey(gameType, instrument));
            }
            else
            {
                JsonFileService.Instance.SaveOrUpdateValue(UserScoreKey(gameType, instrument), userScore);
            }
        }

        public static void OnGlobalChangesApplied(EventArgs e)
        {
            GlobalChangesApplied?.Invoke(Instance, e);
        }

        // Hands the selected guitar tuning to the engine; Initializer calls it before any App exists.
        public static void UpdateTuning()
        {
            // Dropping the cache forces the library to be read again from file.
            _guitarTuningLibrary = null;
            // When the stored library has no selection, the selection of the default library is
            // used.
            var tuning = GuitarTuningLibrary.SelectedLibrary ?? GuitarTuningLibraryDto.GetDefaultLibrary().SelectedLibrary;
            Container.Instance.Resolve<GuitarChordsService>().Tuning = tuning.TuningNotes.ToArray();
        }

        protected override void OnSleep()
        {
            // Sleep and resume are broadcast through MessagingCenter to whatever pages or services
            // subscribed.
            MessagingCenter.Send<object>(this, MessagingCenterConstants.OnApplicationSleepMessage);
        }

        protected override void OnResume()
        {
            MessagingCenter.Send<object>(this, MessagingCenterConstants.OnApplicationResumeMessage);
        }

        static void ApplyLanguage(string language)
        {
            // A name that is not a valid culture makes the CultureInfo constructor throw.
            var culture = new CultureInfo(language);
            AppResources.Culture = culture;
            CultureInfo.CurrentUICulture = culture;
            // The culture also becomes the default for threads that have no UI culture of their
            // own.
            CultureInfo.DefaultThreadCurrentUICulture = culture;
        }

        static string ReviewItemsKey(GameType gameType)
        {
            // For GameType.MarathonStaff the key is the GameReviewItems constant followed by
            // "_MarathonStaff".
            return $"{PreferencesConstants.GameReviewItems}_{gameType}";
        }

        static string UserScoreKey(GameType gameType, Instrument instrument)
        {
            // For MarathonStaff on Piano the key ends in "_MarathonStaff_Piano", so each game and
            // instrument keeps its own score.
            return $"{PreferencesConstants.UserScore}_{gameType}_{instrument}";
        }
    }
}
