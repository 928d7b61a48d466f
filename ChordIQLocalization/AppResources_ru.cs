/*
 * Exposes Russian-culture text resources as static string properties. Each property looks up one
 * key in a single shared ResourceManager. The manager is created on the first read of any property
 * and then kept in a static field. It reads resources compiled into the assembly that holds this
 * class, under the base name ChordGame.AppResources.ru. Every lookup passes the culture stored in
 * the static Culture property, and while that is null ResourceManager resolves against the calling
 * thread's CurrentUICulture. Setting Culture therefore changes every later read by any caller, and
 * callers must fill placeholders such as {0} themselves.
 */
namespace ChordGame {
    using System;
    using System.Reflection;
    
    
    /// <summary>
    ///   そのリソースに対してローカライズされた文字列などを検索するための、厳密に型指定されたリソース クラスです。
    /// </summary>
    // このクラスは StronglyTypedResourceBuilder によって自動生成されました
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class AppResources_ru {
        
        /// <summary>
        /// Cache for the lazily built manager. It stays null until the first read of
        /// ResourceManager or of any string property, since every property goes through that
        /// getter.
        /// </summary>
        private static global::System.Resources.ResourceManager resourceMan;
        
        /// <summary>
        /// Culture passed to each GetString call. It is null by default, which makes
        /// ResourceManager use the calling thread's CurrentUICulture. Because the field is static,
        /// one value is shared by all callers and all threads.
        /// </summary>
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        /// <summary>
        /// Internal and empty, so code outside the assembly cannot create instances. Every member
        /// reads only static state, so an instance would add nothing.
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal AppResources_ru() {
        }
        
        /// <summary>
        ///   このクラスによって使用されているキャッシュされた ResourceManager インスタンスを返します。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            // Lazy initialization: the first read builds the manager, and every later read returns
            // the cached one.
            get {
                // No lock is taken here. Two threads making their first read at the same moment
                // may each build a manager, and the field keeps whichever assignment lands last.
                // Both managers are built from the same base name and assembly.
                if (object.Equals(null, resourceMan)) {
                    // The base name is matched against manifest resource names in this class's
                    // assembly. For a specific culture, ResourceManager also probes satellite
                    // assemblies under the base name plus the culture name. The constructor does
                    // not check that the resources exist; a bad name surfaces later, when
                    // GetString throws MissingManifestResourceException.
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("ChordGame.AppResources.ru", typeof(AppResources_ru).GetTypeInfo().Assembly);
                    resourceMan = temp;
                }
                // Every string property reads through here, so the first string read pays the
                // construction cost.
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   厳密に型指定されたこのリソース クラスを使用して、すべての検索リソースに対し、
        ///   現在のスレッドの CurrentUICulture プロパティをオーバーライドします。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            // Returns the last value set, or null if nothing has been set.
            get {
                return resourceCulture;
            }
            set {
                // Takes effect for every lookup after this point, from any caller, because the
                // field is static and is read on each GetString call. Assigning null goes back to
                // following CurrentUICulture. No property caches its string, so changing the
                // culture mid-run changes what the next reads return.
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   Zendelix に類似した型のローカライズされた文字列を検索します。
        /// </summary>
        public static string zendelix {
            get {
                // Looks up the key that matches the property name. If no culture in the fallback
                // chain has the key, GetString returns null rather than throwing.
                return ResourceManager.GetString("zendelix", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Piano Compainion に類似した型のローカライズされた文字列を検索します。
        /// </summary>
        public static string piano_companion {
            get {
                // Each read repeats the lookup. ResourceManager keeps its loaded resource sets,
                // but this class never stores the returned string.
                return ResourceManager.GetString("piano_companion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   English に類似した型のローカライズされた文字列を検索します。
        /// </summary>
        public static string notation_english {
            get {
                // First of the notation_ keys. The text returned is whatever the compiled resource
                // holds for this key under the chosen culture.
                return ResourceManager.GetString("notation_english", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Italian に類似した型のローカライズされた文字列を検索します。
        /// </summary>
        public static string notation_italian {
            get {
                // Same lookup pattern as the previous property, keyed by notation_italian.
                return ResourceManager.GetString("notation_italian", resourceCulture);
            }
        }
        
        /// <summary>
        ///   German に類似した型のローカライズされた文字列を検索します。
        /// </summary>
        public static string notation_german {
            get {
                // ResourceManager matches keys case-sensitively by default, so the resource entry
                // must be spelled exactly notation_german, lowercase prefix included.
                return ResourceManager.GetString("notation_german", resourceCulture);
            }
        }
        
        /// <summary>
        ///   French に類似した型のローカライズされた文字列を検索します。
        /// </summary>
        public static string notation_french {
            get {
                // Goes through the shared manager, so it follows any value assigned to Culture.
                return ResourceManager.GetString("notation_french", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Russian に類似した型のローカライズされた文字列を検索します。
        /// </summary>
        public static string notation_russian {
            get {
                // Like its siblings, this returns null if no culture tried contains the key.
                return ResourceManager.GetString("notation_russian", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Japanese に類似した型のローカライズされた文字列を検索します。
        /// </summary>
        public static string notation_japanese {
            get {
                // The culture passed is resourceCulture, not the language the key refers to. The
                // culture picks the resource set and the key picks the entry within it.
                return ResourceManager.GetString("notation_japanese", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Korean に類似した型のローカライズされた文字列を検索します。
        /// </summary>
        public static string notation_korean {
            get {
                // Separate lookup; it does not depend on the other notation_ reads.
                return ResourceManager.GetString("notation_korean", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Chinese Numbers に類似した型のローカライズされた文字列を検索します。
        /// </summary>
        public static string notation_chinesenumbers {
            get {
                // The key is the single token chinesenumbers after the prefix. Any renamed
                // resource entry must keep that exact spelling for this getter to find it.
                return ResourceManager.GetString("notation_chinesenumbers", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Number に類似した型のローカライズされた文字列を検索します。
        /// </summary>
        public static string notation_numbers {
            get {
                // Only the key string notation_numbers drives the lookup; the doc comment text
                // plays no part.
                return ResourceManager.GetString("notation_numbers", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Do you like ChordIQ? に類似した型のローカライズされた文字列を検索します。
        /// </summary>
        public static string apprater_do_you_like_app {
            get {
                // First of the three apprater_ keys. They are separate lookups that share only the
                // manager and the culture.
                return ResourceManager.GetString("apprater_do_you_like_app", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Oh no! I&apos;m sorry to hear that. Please provide a feedback and help me to create better experience with ChordIQ に類似した型のローカライズされた文字列を検索します。
        /// </summary>
        public static string apprater_provide_feedback {
            get {
                // The doc comment shows an XML-escaped apostrophe because the text comes from
                // resource XML. The string returned at run time contains a plain apostrophe
                // character.
                return ResourceManager.GetString("apprater_provide_feedback", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Tell the world how much you like it and rate the app good enough to download and play に類似した型のローカライズされた文字列を検索します。
        /// </summary>
        public static string apprater_rate_app {
            get {
                // Last apprater_ entry, read like the others with resourceCulture.
                return ResourceManager.GetString("apprater_rate_app", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Выберите инструмент に類似した型のローカライズされた文字列を検索します。
        /// </summary>
        public static string ChooseInstrumentLabel {
            get {
                // From here on the keys use PascalCase with a Label suffix. The key string passed
                // always equals the property name.
                return ResourceManager.GetString("ChooseInstrumentLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Пианино に類似した型のローカライズされた文字列を検索します。
        /// </summary>
        public static string PianoLabel {
            get {
                // Plain label lookup with no placeholder.
                return ResourceManager.GetString("PianoLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Гитара に類似した型のローカライズされた文字列を検索します。
        /// </summary>
        public static string GuitarLabel {
            get {
                // Read independently of PianoLabel; neither value constrains the other.
                return ResourceManager.GetString("GuitarLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ChordIQ に類似した型のローカライズされた文字列を検索します。
        /// </summary>
        public static string ChordGameLabel {
            get {
                // Plain label lookup with no placeholder.
                return ResourceManager.GetString("ChordGameLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Пробывать снова に類似した型のローカライズされた文字列を検索します。
        /// </summary>
        public static string RetryLabel {
            get {
                // Plain label lookup with no placeholder.
                return ResourceManager.GetString("RetryLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Мажорный に類似した型のローカライズされた文字列を検索します。
        /// </summary>
        public static string MajorLabel {
            get {
                // MajorLabel and MajorChords show the same text in their doc comments, but they
                // are separate keys. Editing one resource entry leaves the other unchanged.
                return ResourceManager.GetString("MajorLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   или に類似した型のローカライズされた文字列を検索します。
        /// </summary>
        public static string OrLabel {
            get {
                // A standalone connector word. MajorOrMinorLabel has its own key, so that combined
                // phrase is not assembled from MajorLabel, OrLabel and MinorLabel in this class.
                return ResourceManager.GetString("OrLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Минорный に類似した型のローカライズされた文字列を検索します。
        /// </summary>
        public static string MinorLabel {
            get {
                // Paired with MinorChords the same way MajorLabel is paired with MajorChords: same
                // shown text, separate entries.
                return ResourceManager.GetString("MinorLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Лучший результат に類似した型のローカライズされた文字列を検索します。
        /// </summary>
        public static string BestScoreLabel {
            get {
                // Plain label lookup with no placeholder.
                return ResourceManager.GetString("BestScoreLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Место in Рейтинг に類似した型のローカライズされた文字列を検索します。
        /// </summary>
        public static string RankLabel {
            get {
                // The doc comment mixes languages. Only the compiled entry for RankLabel decides
                // what is returned.
                return ResourceManager.GetString("RankLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Мажорный или минорный に類似した型のローカライズされた文字列を検索します。
        /// </summary>
        public static string MajorOrMinorLabel {
            get {
                // Has its own key rather than combining MajorLabel, OrLabel and MinorLabel.
                return ResourceManager.GetString("MajorOrMinorLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Мажорный に類似した型のローカライズされた文字列を検索します。
        /// </summary>
        public static string MajorChords {
            get {
                // Separate entry from MajorLabel even though the shown text matches.
                return ResourceManager.GetString("MajorChords", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Минорный に類似した型のローカライズされた文字列を検索します。
        /// </summary>
        public static string MinorChords {
            get {
                // Separate entry from MinorLabel even though the shown text matches.
                return ResourceManager.GetString("MinorChords", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Имя に類似した型のローカライズされた文字列を検索します。
        /// </summary>
        public static string UserNameLabel {
            get {
                // Plain label lookup with no placeholder.
                return ResourceManager.GetString("UserNameLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Другие に類似した型のローカライズされた文字列を検索します。
        /// </summary>
        public static string AllGamesLabel {
            get {
                // Plain label lookup with no placeholder.
                return ResourceManager.GetString("AllGamesLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Настройки に類似した型のローカライズされた文字列を検索します。
        /// </summary>
        public static string SettingsLabel {
            get {
                // Plain label lookup with no placeholder.
                return ResourceManager.GetString("SettingsLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Присоедениться に類似した型のローカライズされた文字列を検索します。
        /// </summary>
        public static string LoginLabel {
            get {
                // LoginLabel and LogoutLabel are independent entries; neither read depends on the
                // other.
                return ResourceManager.GetString("LoginLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Покинуть に類似した型のローカライズされた文字列を検索します。
        /// </summary>
        public static string LogoutLabel {
            get {
                // Plain label lookup with no placeholder.
                return ResourceManager.GetString("LogoutLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Начинающий に類似した型のローカライズされた文字列を検索します。
        /// </summary>
        public static string BeginnerLabel {
            get {
                // First of four level labels read one at a time: BeginnerLabel, NoviceLabel,
                // MasterLabel and MaestroLabel. Nothing here orders or ranks them.
                return ResourceManager.GetString("BeginnerLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Новичок に類似した型のローカライズされた文字列を検索します。
        /// </summary>
        public static string NoviceLabel {
            get {
                // Second level label, an independent lookup.
                return ResourceManager.GetString("NoviceLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Мастер に類似した型のローカライズされた文字列を検索します。
        /// </summary>
        public static string MasterLabel {
            get {
                // Third level label, an independent lookup.
                return ResourceManager.GetString("MasterLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Маэстро に類似した型のローカライズされた文字列を検索します。
        /// </summary>
        public static string MaestroLabel {
            get {
                // Fourth level label, an independent lookup.
                return ResourceManager.GetString("MaestroLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Отмена に類似した型のローカライズされた文字列を検索します。
        /// </summary>
        public static string CancelLabel {
            get {
                // Plain label lookup with no placeholder.
                return ResourceManager.GetString("CancelLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Да に類似した型のローカライズされた文字列を検索します。
        /// </summary>
        public static string OkLabel {
            get {
                // Keyed OkLabel; the word returned is whatever the resource entry holds.
                return ResourceManager.GetString("OkLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Присоедениться с Фейсбук に類似した型のローカライズされた文字列を検索します。
        /// </summary>
        public static string join_with_facebook {
            get {
                // First of three join_with_ keys. Each is looked up on its own with the shared
                // culture.
                return ResourceManager.GetString("join_with_facebook", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Присоедениться с Гугл に類似した型のローカライズされた文字列を検索します。
        /// </summary>
        public static string join_with_google {
            get {
                // Second join_with_ key, same lookup pattern.
                return ResourceManager.GetString("join_with_google", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Присоедениться с Твиттер に類似した型のローカライズされた文字列を検索します。
        /// </summary>
        public static string join_with_twitter {
            get {
                // Third join_with_ key, same lookup pattern.
                return ResourceManager.GetString("join_with_twitter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Еще нет に類似した型のローカライズされた文字列を検索します。
        /// </summary>
        public static string not_yet {
            get {
                // Plain text with no placeholder.
                return ResourceManager.GetString("not_yet", resourceCulture);
            }
        }
        
        /// <summary>
        ///   только что に類似した型のローカライズされた文字列を検索します。
        /// </summary>
        public static string a_second_ago {
            get {
                // Starts the relative-time keys. Singular forms such as a_second_ago carry no
                // placeholder, while plural forms such as seconds_ago do.
                return ResourceManager.GetString("a_second_ago", resourceCulture);
            }
        }
        
        /// <summary>
        ///   {0} секунд назад に類似した型のローカライズされた文字列を検索します。
        /// </summary>
        public static string seconds_ago {
            get {
                // Its doc comment shows a {0} placeholder, and the getter returns the template
                // unformatted. For example, string.Format(AppResources_ru.seconds_ago, 5) puts 5
                // in place of {0}. Shown without formatting, the braces appear literally.
                return ResourceManager.GetString("seconds_ago", resourceCulture);
            }
        }
        
        /// <summary>
        ///   минуту назад に類似した型のローカライズされた文字列を検索します。
        /// </summary>
        public static string a_minute_ago {
            get {
                // Singular form with no placeholder, the counterpart of minutes_ago.
                return ResourceManager.GetString("a_minute_ago", resourceCulture);
            }
        }
        
        /// <summary>
        ///   {0} минут назад に類似した型のローカライズされた文字列を検索します。
        /// </summary>
        public static string minutes_ago {
            get {
                // Uses the {0} placeholder again. One template serves every count, so no plural
                // ending is chosen by number here.
                return ResourceManager.GetString("minutes_ago", resourceCulture);
            }
        }
        
        /// <summary>
        ///   час назад に類似した型のローカライズされた文字列を検索します。
        /// </summary>
        public static string an_hour_ago {
            get {
                // Singular form with no placeholder, the counterpart of hours_ago.
                return ResourceManager.GetString("an_hour_ago", resourceCulture);
            }
        }
        
        /// <summary>
        ///   {0} часов назад に類似した型のローカライズされた文字列を検索します。
        /// </summary>
        public static string hours_ago {
            get {
                // Template with {0}; a count of 3 formats to the text with 3 in place of {0}.
                return ResourceManager.GetString("hours_ago", resourceCulture);
            }
        }
        
        /// <summary>
        ///   вчера に類似した型のローカライズされた文字列を検索します。
        /// </summary>
        public static string yesterday {
            get {
                // Has no placeholder, unlike days_ago.
                return ResourceManager.GetString("yesterday", resourceCulture);
            }
        }
        
        /// <summary>
        ///   {0} дней назад に類似した型のローカライズされた文字列を検索します。
        /// </summary>
        public static string days_ago {
            get {
                // Formatted the same way as seconds_ago; a count of 3 replaces {0}.
                return ResourceManager.GetString("days_ago", resourceCulture);
            }
        }
        
        /// <summary>
        ///   месяц назад に類似した型のローカライズされた文字列を検索します。
        /// </summary>
        public static string a_month_ago {
            get {
                // Singular form with no placeholder, the counterpart of months_ago.
                return ResourceManager.GetString("a_month_ago", resourceCulture);
            }
        }
        
        /// <summary>
        ///   {0} месяцев назад に類似した型のローカライズされた文字列を検索します。
        /// </summary>
        public static string months_ago {
            get {
                // Template with {0}, filled by the caller.
                return ResourceManager.GetString("months_ago", resourceCulture);
            }
        }
        
        /// <summary>
        ///   год назад に類似した型のローカライズされた文字列を検索します。
        /// </summary>
        public static string a_year_ago {
            get {
                // Singular form with no placeholder, the counterpart of years_ago.
                return ResourceManager.GetString("a_year_ago", resourceCulture);
            }
        }
        
        /// <summary>
        ///   {0} лет назад に類似した型のローカライズされた文字列を検索します。
        /// </summary>
        public static string years_ago {
            get {
                // Last of the relative-time templates. If the key were missing, the null result
                // passed as the format to string.Format would throw ArgumentNullException.
                return ResourceManager.GetString("years_ago", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Я принимаю Условия обслуживания に類似した型のローカライズされた文字列を検索します。
        /// </summary>
        public static string agree_with_terms_of_service {
            get {
                // Plain text with no placeholder.
                return ResourceManager.GetString("agree_with_terms_of_service", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поделить に類似した型のローカライズされた文字列を検索します。
        /// </summary>
        public static string share {
            get {
                // Plain text with no placeholder.
                return ResourceManager.GetString("share", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Предложить игру に類似した型のローカライズされた文字列を検索します。
        /// </summary>
        public static string suggest_game {
            get {
                // Plain text with no placeholder.
                return ResourceManager.GetString("suggest_game", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Возобновить に類似した型のローカライズされた文字列を検索します。
        /// </summary>
        public static string Resume {
            get {
                // Resume and BackToMenu are separate entries, each looked up on demand.
                return ResourceManager.GetString("Resume", resourceCulture);
            }
        }
        
        /// <summary>
        ///   В меню に類似した型のローカライズされた文字列を検索します。
        /// </summary>
        public static string BackToMenu {
            get {
                // Plain text with no placeholder.
                return ResourceManager.GetString("BackToMenu", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Рейтинг に類似した型のローカライズされた文字列を検索します。
        /// </summary>
        public static string WorldTopLabel {
            get {
                // Keyed WorldTopLabel; the lookup uses only this key, whatever the shown text.
                return ResourceManager.GetString("WorldTopLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Два аккорда に類似した型のローカライズされた文字列を検索します。
        /// </summary>
        public static string TwoChordsLabel {
            get {
                // Plain label lookup with no placeholder.
                return ResourceManager.GetString("TwoChordsLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Нотный ряд に類似した型のローカライズされた文字列を検索します。
        /// </summary>
        public static string GuessNoteLabel {
            get {
                // Plain label lookup with no placeholder.
                return ResourceManager.GetString("GuessNoteLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Скрипичный に類似した型のローカライズされた文字列を検索します。
        /// </summary>
        public static string TrebleLabel {
            get {
                // TrebleLabel and BassLabel are independent entries.
                return ResourceManager.GetString("TrebleLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Бас に類似した型のローカライズされた文字列を検索します。
        /// </summary>
        public static string BassLabel {
            get {
                // Plain label lookup with no placeholder.
                return ResourceManager.GetString("BassLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Счет に類似した型のローカライズされた文字列を検索します。
        /// </summary>
        public static string ScoreLabel {
            get {
                // Plain label lookup with no placeholder.
                return ResourceManager.GetString("ScoreLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Класс に類似した型のローカライズされた文字列を検索します。
        /// </summary>
        public static string InstrumentLabel {
            get {
                // The lookup depends only on the key InstrumentLabel, whatever text is stored
                // under it.
                return ResourceManager.GetString("InstrumentLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Язык に類似した型のローカライズされた文字列を検索します。
        /// </summary>
        public static string LanguageLabel {
            get {
                // Plain label lookup with no placeholder.
                return ResourceManager.GetString("LanguageLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Нотация に類似した型のローカライズされた文字列を検索します。
        /// </summary>
        public static string NotationLabel {
            get {
                // Separate from the notation_ keys above; this is a single label entry.
                return ResourceManager.GetString("NotationLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Игры на аккорды に類似した型のローカライズされた文字列を検索します。
        /// </summary>
        public static string ChordGames {
            get {
                // ChordGames and StaffGames are separate entries.
                return ResourceManager.GetString("ChordGames", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Игры на бумаге に類似した型のローカライズされた文字列を検索します。
        /// </summary>
        public static string StaffGames {
            get {
                // Plain text with no placeholder.
                return ResourceManager.GetString("StaffGames", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Играть клавишную подпись に類似した型のローカライズされた文字列を検索します。
        /// </summary>
        public static string KeySignature {
            get {
                // Keyed KeySignature, without the Label suffix.
                return ResourceManager.GetString("KeySignature", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pro account に類似した型のローカライズされた文字列を検索します。
        /// </summary>
        public static string pro_account {
            get {
                // From here on, many doc comments show English text. Under a specific culture, a
                // missing entry falls back to the neutral resource set for this base name, if one
                // exists.
                return ResourceManager.GetString("pro_account", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Current plan に類似した型のローカライズされた文字列を検索します。
        /// </summary>
        public static string current_plan {
            get {
                // Plain text with no placeholder.
                return ResourceManager.GetString("current_plan", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Free plan に類似した型のローカライズされた文字列を検索します。
        /// </summary>
        public static string free_plan {
            get {
                // Plain text with no placeholder.
                return ResourceManager.GetString("free_plan", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pro plan に類似した型のローカライズされた文字列を検索します。
        /// </summary>
        public static string pro_plan {
            get {
                // Plain text with no placeholder.
                return ResourceManager.GetString("pro_plan", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Purchased products に類似した型のローカライズされた文字列を検索します。
        /// </summary>
        public static string purchased_products {
            get {
                // Plain text with no placeholder.
                return ResourceManager.GetString("purchased_products", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Available products に類似した型のローカライズされた文字列を検索します。
        /// </summary>
        public static string available_products {
            get {
                // Plain text with no placeholder.
                return ResourceManager.GetString("available_products", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Restore Purchases に類似した型のローカライズされた文字列を検索します。
        /// </summary>
        public static string restore_purchases {
            get {
                // Plain text with no placeholder.
                return ResourceManager.GetString("restore_purchases", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Купить に類似した型のローカライズされた文字列を検索します。
        /// </summary>
        public static string buy {
            get {
                // Plain text with no placeholder.
                return ResourceManager.GetString("buy", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Error retrieving products に類似した型のローカライズされた文字列を検索します。
        /// </summary>
        public static string cant_retrieve_products {
            get {
                // Plain text with no placeholder.
                return ResourceManager.GetString("cant_retrieve_products", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Scale games に類似した型のローカライズされた文字列を検索します。
        /// </summary>
        public static string scale_games {
            get {
                // Plain text with no placeholder.
                return ResourceManager.GetString("scale_games", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Scales に類似した型のローカライズされた文字列を検索します。
        /// </summary>
        public static string select_scales {
            get {
                // Plain text with no placeholder.
                return ResourceManager.GetString("select_scales", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Guess scale に類似した型のローカライズされた文字列を検索します。
        /// </summary>
        public static string guess_scale {
            get {
                // Plain text with no placeholder.
                return ResourceManager.GetString("guess_scale", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Guess chord に類似した型のローカライズされた文字列を検索します。
        /// </summary>
        public static string guess_chord {
            get {
                // Plain text with no placeholder.
                return ResourceManager.GetString("guess_chord", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Chords に類似した型のローカライズされた文字列を検索します。
        /// </summary>
        public static string select_chords {
            get {
                // Plain text with no placeholder.
                return ResourceManager.GetString("select_chords", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Play scale に類似した型のローカライズされた文字列を検索します。
        /// </summary>
        public static string play_scale {
            get {
                // Plain text with no placeholder.
                return ResourceManager.GetString("play_scale", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Play chord に類似した型のローカライズされた文字列を検索します。
        /// </summary>
        public static string play_chord {
            get {
                // Plain text with no placeholder.
                return ResourceManager.GetString("play_chord", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Incorrect notes (missed {0}) に類似した型のローカライズされた文字列を検索します。
        /// </summary>
        public static string incorrect_notes {
            get {
                // Template with {0}, which the caller must fill. Formatting it with 2 puts 2 in
                // place of {0}.
                return ResourceManager.GetString("incorrect_notes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Our apps に類似した型のローカライズされた文字列を検索します。
        /// </summary>
        public static string our_apps {
            get {
                // Plain text with no placeholder.
                return ResourceManager.GetString("our_apps", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Scales に類似した型のローカライズされた文字列を検索します。
        /// </summary>
        public static string scales {
            get {
                // Key scales is distinct from select_scales, even though both doc comments show
                // the same word.
                return ResourceManager.GetString("scales", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Lifetime に類似した型のローカライズされた文字列を検索します。
        /// </summary>
        public static string lifetime {
            get {
                // Plain text with no placeholder.
                return ResourceManager.GetString("lifetime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   One time payment で何かに類似した型のローカライズされた文字列を検索します。
        /// </summary>
        public static string lifetime_description {
            get {
                // Plain text with no placeholder.
                return ResourceManager.GetString("lifetime_description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   1 year subscription に類似した型のローカライズされた文字列を検索します。
        /// </summary>
        public static string one_year_subscription {
            get {
                // Plain text with no placeholder.
                return ResourceManager.GetString("one_year_subscription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Subscription で何かに類似した型のローカライズされた文字列を検索します。
        /// </summary>
        public static string one_year_subscription_description {
            get {
                // Plain text with no placeholder.
                return ResourceManager.GetString("one_year_subscription_description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Games に類似した型のローカライズされた文字列を検索します。
        /// </summary>
        public static string games {
            get {
                // Plain text with no placeholder.
                return ResourceManager.GetString("games", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Menu に類似した型のローカライズされた文字列を検索します。
        /// </summary>
        public static string menu {
            get {
                // Plain text with no placeholder.
                return ResourceManager.GetString("menu", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Practice に類似した型のローカライズされた文字列を検索します。
        /// </summary>
        public static string practice {
            get {
                // Keys practice and PracticeLabel are separate entries. Lookups are case-sensitive
                // and the names differ, so they never resolve to the same entry.
                return ResourceManager.GetString("practice", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Intervals Settings に類似した型のローカライズされた文字列を検索します。
        /// </summary>
        public static string IntervalsSettingsLabel {
            get {
                // Plain label lookup with no placeholder.
                return ResourceManager.GetString("IntervalsSettingsLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Chords Settings に類似した型のローカライズされた文字列を検索します。
        /// </summary>
        public static string ChordsSettingsLabel {
            get {
                // Plain label lookup with no placeholder.
                return ResourceManager.GetString("ChordsSettingsLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Intervals に類似した型のローカライズされた文字列を検索します。
        /// </summary>
        public static string IntervalsLabel {
            get {
                // Plain label lookup with no placeholder.
                return ResourceManager.GetString("IntervalsLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Staff に類似した型のローカライズされた文字列を検索します。
        /// </summary>
        public static string StaffLabel {
            get {
                // Separate entry from StaffGames.
                return ResourceManager.GetString("StaffLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   EartTraining に類似した型のローカライズされた文字列を検索します。
        /// </summary>
        public static string EarTrainingLabel {
            get {
                // Only the key string EarTrainingLabel affects the lookup.
                return ResourceManager.GetString("EarTrainingLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Chords に類似した型のローカライズされた文字列を検索します。
        /// </summary>
        public static string ChordsLabel {
            get {
                // ChordsLabel and select_chords are separate entries, even though their shown text
                // matches.
                return ResourceManager.GetString("ChordsLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Practice に類似した型のローカライズされた文字列を検索します。
        /// </summary>
        public static string PracticeLabel {
            get {
                // Plain label lookup with no placeholder.
                return ResourceManager.GetString("PracticeLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cleff に類似した型のローカライズされた文字列を検索します。
        /// </summary>
        public static string CleffLabel {
            get {
                // Lookup is exact, so the resource entry must be spelled CleffLabel to be found.
                return ResourceManager.GetString("CleffLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Order に類似した型のローカライズされた文字列を検索します。
        /// </summary>
        public static string OrderLabel {
            get {
                // OrderLabel, AscendingLabel and DescendingLabel are three separate reads that
                // share no state beyond the manager and culture.
                return ResourceManager.GetString("OrderLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ascending に類似した型のローカライズされた文字列を検索します。
        /// </summary>
        public static string AscendingLabel {
            get {
                // Plain label lookup with no placeholder.
                return ResourceManager.GetString("AscendingLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   descending に類似した型のローカライズされた文字列を検索します。
        /// </summary>
        public static string DescendingLabel {
            get {
                // Plain label lookup with no placeholder.
                return ResourceManager.GetString("DescendingLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   sign in with apple に類似した型のローカライズされた文字列を検索します。
        /// </summary>
        public static string sign_in_with_apple {
            get {
                // Last entry. Like the rest it passes resourceCulture, so the Culture setting
                // applies here too.
                return ResourceManager.GetString("sign_in_with_apple", resourceCulture);
            }
        }
    }
}
