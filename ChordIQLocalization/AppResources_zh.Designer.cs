namespace ChordGame {
    using System.Reflection;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class AppResources_zh {
        private static System.Resources.ResourceManager resourceMan;
        private static System.Globalization.CultureInfo resourceCulture;
        
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal AppResources_zh() {
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(null, resourceMan)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("ChordGame.AppResources.zh", typeof(AppResources_zh).GetTypeInfo().Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }

        public static string zendelix {
            get {
                return ResourceManager.GetString("zendelix", resourceCulture);
            }
        }
        
        public static string piano_companion {
            get {
                return ResourceManager.GetString("piano_companion", resourceCulture);
            }
        }
        
        public static string notation_english {
            get {
                return ResourceManager.GetString("notation_english", resourceCulture);
            }
        }
        
        public static string notation_italian {
            get {
                return ResourceManager.GetString("notation_italian", resourceCulture);
            }
        }
        
        public static string notation_german {
            get {
                return ResourceManager.GetString("notation_german", resourceCulture);
            }
        }
        
        public static string notation_french {
            get {
                return ResourceManager.GetString("notation_french", resourceCulture);
            }
        }
        
        public static string notation_russian {
            get {
                return ResourceManager.GetString("notation_russian", resourceCulture);
            }
        }
        
        public static string notation_japanese {
            get {
                return ResourceManager.GetString("notation_japanese", resourceCulture);
            }
        }
        
        public static string notation_korean {
            get {
                return ResourceManager.GetString("notation_korean", resourceCulture);
            }
        }
        
        public static string notation_chinesenumbers {
            get {
                return ResourceManager.GetString("notation_chinesenumbers", resourceCulture);
            }
        }
        
        public static string notation_numbers {
            get {
                return ResourceManager.GetString("notation_numbers", resourceCulture);
            }
        }
        
        public static string apprater_do_you_like_app {
            get {
                return ResourceManager.GetString("apprater_do_you_like_app", resourceCulture);
            }
        }
        
        public static string apprater_provide_feedback {
            get {
                return ResourceManager.GetString("apprater_provide_feedback", resourceCulture);
            }
        }
        
        public static string apprater_rate_app {
            get {
                return ResourceManager.GetString("apprater_rate_app", resourceCulture);
            }
        }
        
        public static string ChooseInstrumentLabel {
            get {
                return ResourceManager.GetString("ChooseInstrumentLabel", resourceCulture);
            }
        }
        
        public static string PianoLabel {
            get {
                return ResourceManager.GetString("PianoLabel", resourceCulture);
            }
        }
        
        public static string GuitarLabel {
            get {
                return ResourceManager.GetString("GuitarLabel", resourceCulture);
            }
        }
        
        public static string ChordGameLabel {
            get {
                return ResourceManager.GetString("ChordGameLabel", resourceCulture);
            }
        }
        
        public static string RetryLabel {
            get {
                return ResourceManager.GetString("RetryLabel", resourceCulture);
            }
        }
        
        public static string MajorLabel {
            get {
                return ResourceManager.GetString("MajorLabel", resourceCulture);
            }
        }
        
        public static string OrLabel {
            get {
                return ResourceManager.GetString("OrLabel", resourceCulture);
            }
        }
        
        public static string MinorLabel {
            get {
                return ResourceManager.GetString("MinorLabel", resourceCulture);
            }
        }
        
        public static string BestScoreLabel {
            get {
                return ResourceManager.GetString("BestScoreLabel", resourceCulture);
            }
        }
        
        public static string RankLabel {
            get {
                return ResourceManager.GetString("RankLabel", resourceCulture);
            }
        }
        
        public static string MajorOrMinorLabel {
            get {
                return ResourceManager.GetString("MajorOrMinorLabel", resourceCulture);
            }
        }
        
        public static string MajorChords {
            get {
                return ResourceManager.GetString("MajorChords", resourceCulture);
            }
        }
        
        public static string MinorChords {
            get {
                return ResourceManager.GetString("MinorChords", resourceCulture);
            }
        }
        
        public static string UserNameLabel {
            get {
                return ResourceManager.GetString("UserNameLabel", resourceCulture);
            }
        }
        
        public static string AllGamesLabel {
            get {
                return ResourceManager.GetString("AllGamesLabel", resourceCulture);
            }
        }
        
        public static string SettingsLabel {
            get {
                return ResourceManager.GetString("SettingsLabel", resourceCulture);
            }
        }
        
        public static string LoginLabel {
            get {
                return ResourceManager.GetString("LoginLabel", resourceCulture);
            }
        }
        
        public static string LogoutLabel {
            get {
                return ResourceManager.GetString("LogoutLabel", resourceCulture);
            }
        }
        
        public static string BeginnerLabel {
            get {
                return ResourceManager.GetString("BeginnerLabel", resourceCulture);
            }
        }
        
        public static string NoviceLabel {
            get {
                return ResourceManager.GetString("NoviceLabel", resourceCulture);
            }
        }
        
        public static string MasterLabel {
            get {
                return ResourceManager.GetString("MasterLabel", resourceCulture);
            }
        }
        
        public static string MaestroLabel {
            get {
                return ResourceManager.GetString("MaestroLabel", resourceCulture);
            }
        }
        
        public static string CancelLabel {
            get {
                return ResourceManager.GetString("CancelLabel", resourceCulture);
            }
        }
        
        public static string OkLabel {
            get {
                return ResourceManager.GetString("OkLabel", resourceCulture);
            }
        }
        
        public static string join_with_facebook {
            get {
                return ResourceManager.GetString("join_with_facebook", resourceCulture);
            }
        }
        
        public static string join_with_google {
            get {
                return ResourceManager.GetString("join_with_google", resourceCulture);
            }
        }
        
        public static string join_with_twitter {
            get {
                return ResourceManager.GetString("join_with_twitter", resourceCulture);
            }
        }
        
        public static string not_yet {
            get {
                return ResourceManager.GetString("not_yet", resourceCulture);
            }
        }
        
        public static string a_second_ago {
            get {
                return ResourceManager.GetString("a_second_ago", resourceCulture);
            }
        }
        
        public static string seconds_ago {
            get {
                return ResourceManager.GetString("seconds_ago", resourceCulture);
            }
        }
        
        public static string a_minute_ago {
            get {
                return ResourceManager.GetString("a_minute_ago", resourceCulture);
            }
        }
        
        public static string minutes_ago {
            get {
                return ResourceManager.GetString("minutes_ago", resourceCulture);
            }
        }
        
        public static string an_hour_ago {
            get {
                return ResourceManager.GetString("an_hour_ago", resourceCulture);
            }
        }
        
        public static string hours_ago {
            get {
                return ResourceManager.GetString("hours_ago", resourceCulture);
            }
        }
        
        public static string yesterday {
            get {
                return ResourceManager.GetString("yesterday", resourceCulture);
            }
        }
        
        public static string days_ago {
            get {
                return ResourceManager.GetString("days_ago", resourceCulture);
            }
        }
        
        public static string a_month_ago {
            get {
                return ResourceManager.GetString("a_month_ago", resourceCulture);
            }
        }
        
        public static string months_ago {
            get {
                return ResourceManager.GetString("months_ago", resourceCulture);
            }
        }
        
        public static string a_year_ago {
            get {
                return ResourceManager.GetString("a_year_ago", resourceCulture);
            }
        }
        
        public static string years_ago {
            get {
                return ResourceManager.GetString("years_ago", resourceCulture);
            }
        }
        
        public static string agree_with_terms_of_service {
            get {
                return ResourceManager.GetString("agree_with_terms_of_service", resourceCulture);
            }
        }
        
        public static string share {
            get {
                return ResourceManager.GetString("share", resourceCulture);
            }
        }
        
        public static string suggest_game {
            get {
                return ResourceManager.GetString("suggest_game", resourceCulture);
            }
        }
        
        public static string Resume {
            get {
                return ResourceManager.GetString("Resume", resourceCulture);
            }
        }
        
        public static string BackToMenu {
            get {
                return ResourceManager.GetString("BackToMenu", resourceCulture);
            }
        }
        
        public static string WorldTopLabel {
            get {
                return ResourceManager.GetString("WorldTopLabel", resourceCulture);
            }
        }
        
        public static string TwoChordsLabel {
            get {
                return ResourceManager.GetString("TwoChordsLabel", resourceCulture);
            }
        }
        
        public static string GuessNoteLabel {
            get {
                return ResourceManager.GetString("GuessNoteLabel", resourceCulture);
            }
        }
        
        public static string TrebleLabel {
            get {
                return ResourceManager.GetString("TrebleLabel", resourceCulture);
            }
        }
        
        public static string BassLabel {
            get {
                return ResourceManager.GetString("BassLabel", resourceCulture);
            }
        }
        
        public static string ScoreLabel {
            get {
                return ResourceManager.GetString("ScoreLabel", resourceCulture);
            }
        }
        
        public static string InstrumentLabel {
            get {
                return ResourceManager.GetString("InstrumentLabel", resourceCulture);
            }
        }
        
        public static string LanguageLabel {
            get {
                return ResourceManager.GetString("LanguageLabel", resourceCulture);
            }
        }
        
        public static string NotationLabel {
            get {
                return ResourceManager.GetString("NotationLabel", resourceCulture);
            }
        }
        
        public static string ChordGames {
            get {
                return ResourceManager.GetString("ChordGames", resourceCulture);
            }
        }
        
        public static string StaffGames {
            get {
                return ResourceManager.GetString("StaffGames", resourceCulture);
            }
        }
        
        public static string KeySignature {
            get {
                return ResourceManager.GetString("KeySignature", resourceCulture);
            }
        }
        
        public static string pro_account {
            get {
                return ResourceManager.GetString("pro_account", resourceCulture);
            }
        }
        
        public static string current_plan {
            get {
                return ResourceManager.GetString("current_plan", resourceCulture);
            }
        }
        
        public static string free_plan {
            get {
                return ResourceManager.GetString("free_plan", resourceCulture);
            }
        }
        
        public static string pro_plan {
            get {
                return ResourceManager.GetString("pro_plan", resourceCulture);
            }
        }
        
        public static string purchased_products {
            get {
                return ResourceManager.GetString("purchased_products", resourceCulture);
            }
        }
        
        public static string available_products {
            get {
                return ResourceManager.GetString("available_products", resourceCulture);
            }
        }
        
        public static string restore_purchases {
            get {
                return ResourceManager.GetString("restore_purchases", resourceCulture);
            }
        }
        
        public static string buy {
            get {
                return ResourceManager.GetString("buy", resourceCulture);
            }
        }
        
        public static string cant_retrieve_products {
            get {
                return ResourceManager.GetString("cant_retrieve_products", resourceCulture);
            }
        }
        
        public static string scale_games {
            get {
                return ResourceManager.GetString("scale_games", resourceCulture);
            }
        }
        
        public static string select_scales {
            get {
                return ResourceManager.GetString("select_scales", resourceCulture);
            }
        }
        
        public static string guess_scale {
            get {
                return ResourceManager.GetString("guess_scale", resourceCulture);
            }
        }
        
        public static string guess_chord {
            get {
                return ResourceManager.GetString("guess_chord", resourceCulture);
            }
        }
        
        public static string select_chords {
            get {
                return ResourceManager.GetString("select_chords", resourceCulture);
            }
        }
        
        public static string play_scale {
            get {
                return ResourceManager.GetString("play_scale", resourceCulture);
            }
        }
        
        public static string play_chord {
            get {
                return ResourceManager.GetString("play_chord", resourceCulture);
            }
        }
        
        public static string incorrect_notes {
            get {
                return ResourceManager.GetString("incorrect_notes", resourceCulture);
            }
        }
        
        public static string our_apps {
            get {
                return ResourceManager.GetString("our_apps", resourceCulture);
            }
        }
        
        public static string scales {
            get {
                return ResourceManager.GetString("scales", resourceCulture);
            }
        }

        public static string lifetime {
            get
            {
                return ResourceManager.GetString("lifetime", resourceCulture);
            }
        }

        public static string lifetime_description
        {
            get
            {
                return ResourceManager.GetString("lifetime_description", resourceCulture);
            }
        }

        public static string one_year_subscription
        {
            get
            {
                return ResourceManager.GetString("one_year_subscription", resourceCulture);
            }
        }

        public static string one_year_subscription_description
        {
            get
            {
                return ResourceManager.GetString("one_year_subscription_description", resourceCulture);
            }
        }

        public static string games {
            get {
                return ResourceManager.GetString("games", resourceCulture);
            }
        }
        
        public static string menu {
            get {
                return ResourceManager.GetString("menu", resourceCulture);
            }
        }
        
        public static string practice {
            get {
                return ResourceManager.GetString("practice", resourceCulture);
            }
        }
        
        public static string IntervalsSettingsLabel {
            get {
                return ResourceManager.GetString("IntervalsSettingsLabel", resourceCulture);
            }
        }
        
        public static string ChordsSettingsLabel {
            get {
                return ResourceManager.GetString("ChordsSettingsLabel", resourceCulture);
            }
        }
        
        public static string IntervalsLabel {
            get {
                return ResourceManager.GetString("IntervalsLabel", resourceCulture);
            }
        }
        
        public static string StaffLabel {
            get {
                return ResourceManager.GetString("StaffLabel", resourceCulture);
            }
        }
        
        public static string EarTrainingLabel {
            get {
                return ResourceManager.GetString("EarTrainingLabel", resourceCulture);
            }
        }
        
        public static string ChordsLabel {
            get {
                return ResourceManager.GetString("ChordsLabel", resourceCulture);
            }
        }
        
        public static string PracticeLabel {
            get {
                return ResourceManager.GetString("PracticeLabel", resourceCulture);
            }
        }
        
        public static string CleffLabel {
            get {
                return ResourceManager.GetString("CleffLabel", resourceCulture);
            }
        }
        
        public static string OrderLabel {
            get {
                return ResourceManager.GetString("OrderLabel", resourceCulture);
            }
        }
        
        public static string AscendingLabel {
            get {
                return ResourceManager.GetString("AscendingLabel", resourceCulture);
            }
        }
        
        public static string DescendingLabel {
            get {
                return ResourceManager.GetString("DescendingLabel", resourceCulture);
            }
        }
        
        public static string sign_in_with_apple {
            get {
                return ResourceManager.GetString("sign_in_with_apple", resourceCulture);
            }
        }
    }
}
