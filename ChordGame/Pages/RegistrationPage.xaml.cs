/*
 * Builds a sign-up form in code: a heading, email, username and password fields, and a join
 * button. They are stacked in a relative layout that is centered in the first content panel, with
 * a tappable terms link in the footer. Typing a valid email fills the username with the part
 * before "@", until the username field is first focused. Focusing the username or password field
 * slides the page content up, and unfocusing slides it back. Join checks the three fields in
 * order, then signs up through the service client inside a progress wrapper; on success it saves
 * the credentials in settings and shows an activation notice.
 */
using System.Threading.Tasks;
using ChordIQLocalization;
using Zendelix.Helper;
using Zendelix.Helpers;
using Zendelix.Services;
using Xamarin.Forms;

namespace ChordGame.Pages
{
    /// <summary>
    /// Holds the credentials saved after a successful sign-up; Key is the settings key they are
    /// stored under.
    /// </summary>
    public class RegisterData
    {
        public static readonly string Key = "temp_auth";
        public string Username { get; set; }

        public string Password { get; set; }
    }

    public class RegistrationPage : BasePage
    {
        private RelativeLayout _wrapperLayout;

        private EntryEx _emailEntry;

        private EntryEx _usernameEntry;

        private EntryEx _passwordEntry;

        private Label _registerLabel;

        private Button _joinButton;

        /// <summary>
        /// Set the first time the username field gains focus and never cleared. From then on, edits
        /// to the email no longer touch the username.
        /// </summary>
        private bool _usernameEntered;

        public RegistrationPage()
        {
            SetupUserInterface();
        }

        protected override void SetupUserInterface()
        {
            base.SetupUserInterface();

            _wrapperLayout = new RelativeLayout()
            {
                IsClippedToBounds = true,
            };

            _registerLabel = new Label()
            {
                Text = Localization.GetString("welcome_to_chordiq"),
                FontSize = FontService.Instance.GetFontSize(1.4f),
                TextColor = Color.White,
                HorizontalTextAlignment = TextAlignment.Center,
                VerticalTextAlignment = TextAlignment.Center,
            };

            // The label is centered by subtracting its own width from the parent's. It is 80% of
            // the parent wide, and its height is 12% of MainLayout's height in landscape or 7% in
            // portrait, e.g. about 48 px on a 680 px tall portrait page.
            _wrapperLayout.Children.Add(_registerLabel,
                Constraint.RelativeToParent(p => (p.Width - _registerLabel.Width) / 2),
                Constraint.Constant(0),
                Constraint.RelativeToParent(p => p.Width * 0.8),
                Constraint.RelativeToParent(p => MainLayout.Height * (IsLandscape ? 0.12f : 0.07f)));

            _emailEntry = new EntryEx()
            {
                Placeholder = Localization.GetString("enter_your_email"),
                HasBorder = true,
                PlaceholderColor = Color.Gray,
                TextColor = Color.White,
                Padding = new Thickness(10, 0, 10, 0),
                Keyboard = Keyboard.Create(KeyboardFlags.CapitalizeNone),
            };
            _emailEntry.TextChanged += EmailEntryTextChanged;

            // Placed below the heading with a gap of 2% of MainLayout's height. The username,
            // password and join rows below repeat this gap and copy this entry's X and width, and
            // the two entries also copy its height, so moving or resizing it moves the whole
            // stack.
            _wrapperLayout.Children.Add(_emailEntry,
                Constraint.RelativeToParent(p => (p.Width - _emailEntry.Width) / 2),
                Constraint.RelativeToView(_registerLabel, (p, s) => s.Y + s.Height + MainLayout.Height * 0.02),
                Constraint.RelativeToParent(p => p.Width * 0.8),
                Constraint.RelativeToParent(p => MainLayout.Height * (IsLandscape ? 0.12f : 0.07f)));

            // The centering expression reads the entry's own Width, which is known only after
            // measuring, so each size change makes the wrapper lay out again.
            _emailEntry.SizeChanged += (sender, e) => { _wrapperLayout.ForceLayout(); };

            _usernameEntry = new EntryEx()
            {
                Placeholder = Localization.GetString("choose_username"),
                HasBorder = true,
                PlaceholderColor = Color.Gray,
                TextColor = Color.White,
                Padding = new Thickness(10, 0, 10, 0),
                Keyboard = Keyboard.Create(KeyboardFlags.CapitalizeNone),
            };
            _usernameEntry.Focused += UsernameEntryFocused;
            _usernameEntry.Unfocused += UsernameEntryUnFocused;

            _wrapperLayout.Children.Add(_usernameEntry,
                Constraint.RelativeToView(_emailEntry, (p, s) => s.X),
                Constraint.RelativeToView(_emailEntry, (p, s) => s.Y + s.Height + MainLayout.Height * 0.02),
                Constraint.RelativeToView(_emailEntry, (p, s) => s.Width),
                Constraint.RelativeToView(_emailEntry, (p, s) => s.Height));

            _usernameEntry.SizeChanged += (sender, e) => { _wrapperLayout.ForceLayout(); };

            _passwordEntry = new EntryEx()
            {
                Placeholder = Localization.GetString("choose_password"),
                IsPassword = true,
                HasBorder = true,
                PlaceholderColor = Color.Gray,
                TextColor = Color.White,
                Padding = new Thickness(10, 0, 10, 0),
                Keyboard = Keyboard.Create(KeyboardFlags.CapitalizeNone),
            };
            _passwordEntry.Focused += PasswordEntryFocused;
            _passwordEntry.Unfocused += PasswordEntryUnFocused;

            _wrapperLayout.Children.Add(_passwordEntry,
                Constraint.RelativeToView(_usernameEntry, (p, s) => s.X),
                Constraint.RelativeToView(_usernameEntry, (p, s) => s.Y + s.Height + MainLayout.Height * 0.02),
                Constraint.RelativeToView(_usernameEntry, (p, s) => s.Width),
                Constraint.RelativeToView(_usernameEntry, (p, s) => s.Height));

            _joinButton = new Button()
            {
                Text = Localization.GetString("join"),
                BackgroundColor = Color.FromHex("#1AB137"),
                TextColor = Color.White,
                CornerRadius = 10,
                FontAttributes = FontAttributes.Bold,
                FontSize = FontService.Instance.GetFontSize(1.4f),
            };

            _joinButton.Clicked += JoinButtonClicked;

            _wrapperLayout.Children.Add(_joinButton,
                Constraint.RelativeToView(_passwordEntry, (p, s) => s.X),
                Constraint.RelativeToView(_passwordEntry, (p, s) => s.Y + s.Height + MainLayout.Height * 0.02),
                Constraint.RelativeToView(_passwordEntry, (p, s) => s.Width),
                Constraint.RelativeToParent(p => MainLayout.Height * (IsLandscape ? 0.12f : 0.07f)));

            _joinButton.SizeChanged += (sender, e) => { _wrapperLayout.ForceLayout(); };

            var termsLabel = new Label()
            {
                Text = AppResources.agree_with_terms_of_service,
                FontSize = FontService.Instance.GetFontSize(0.8f),
                TextColor = Color.Gray,
                HorizontalTextAlignment = TextAlignment.Center,
                TextDecorations = TextDecorations.Underline,
            };

            FooterLayout.Children.Add(termsLabel,
                Constraint.Constant(0),
                Constraint.Constant(0),
                Constraint.RelativeToParent(p => p.Width),
                null);

            // The footer label has no height constraint and keeps its measured height; a change in
            // its size re-runs the footer layout.
            termsLabel.SizeChanged += (sender, e) => { FooterLayout.ForceLayout(); };

            var termsTapRecognizer = new TapGestureRecognizer
            {
                Command = new Command(() =>
                {
                    // A tap opens the terms-of-use page in the device's browser.
                    Device.OpenUri(new System.Uri(@"http://www.musicapp.example/pages/terms-of-use?utm_source=chordiq&utm_medium=link&utm_campaign=login"));
                }),
            };

            termsLabel.GestureRecognizers.Add(termsTapRecognizer);

            // The wrapper is centered vertically in FirstContentLayout using its own height, which
            // is why its SizeChanged forces that panel to lay out again.
            FirstContentLayout.Children.Add(_wrapperLayout,
                Constraint.Constant(0),
                Constraint.RelativeToParent(p => (p.Height - _wrapperLayout.Height) / 2),
                Constraint.RelativeToParent(p => p.Width),
                null);

            _wrapperLayout.SizeChanged += (sender, e) => { FirstContentLayout.ForceLayout(); };

            LayoutHelper.AddLoadingLayout(MainLayout);
            // Runs once here so the panel arrangement is applied as soon as the controls exist.
            AdaptLayout();
        }

        private void PasswordEntryFocused(object sender, FocusEventArgs e)
        {
            // Moves the content up by the distance from the password field's top to the join
            // button's bottom. With the field at Y 200 and the button spanning 250 to 290, the
            // content goes to Y -90. Both Y values are relative to the same wrapper, so the
            // difference does not depend on where the wrapper sits.
            Content.LayoutTo(new Rectangle(0, _passwordEntry.Y - (_joinButton.Y + _joinButton.Height),
                Content.Bounds.Width,
                Content.Bounds.Height));
        }

        private void PasswordEntryUnFocused(object sender, FocusEventArgs e)
        {
            // Returns the content to the page origin and leaves its width and height unchanged.
            Content.LayoutTo(new Rectangle(0, 0,
                Content.Bounds.Width,
                Content.Bounds.Height));
        }

        private void UsernameEntryFocused(object sender, FocusEventArgs e)
        {
            _usernameEntered = true;

            // Same lift as for the password field, but over the username field and the password
            // field below it.
            Content.LayoutTo(new Rectangle(0, _usernameEntry.Y - (_passwordEntry.Y + _passwordEntry.Height),
                Content.Bounds.Width,
                Content.Bounds.Height));
        }

        private void UsernameEntryUnFocused(object sender, FocusEventArgs e)
        {
            Content.LayoutTo(new Rectangle(0, 0,
                Content.Bounds.Width,
                Content.Bounds.Height));
        }

        private void EmailEntryTextChanged(object sender, TextChangedEventArgs e)
        {
            if (!string.IsNullOrEmpty(_emailEntry.Text) && ValidationHelper.ValidateEmail(_emailEntry.Text) && !_usernameEntered)
                _usernameEntry.Text = _emailEntry.Text.Split("@")[0];
            else
            {
                if (!_usernameEntered)
                    _usernameEntry.Text = string.Empty;
            }
        }

        protected override void AdaptLayout()
        {
            base.AdaptLayout();
            // Only the first content panel is used: it spans both columns and both rows of the
            // page grid and the second panel is hidden, in either orientation.
            SecondContentLayout.IsVisible = false;
            Grid.SetColumn(FirstContentLayout, 0);
            Grid.SetColumnSpan(FirstContentLayout, 2);
            Grid.SetRow(FirstContentLayout, 0);
            Grid.SetRowSpan(FirstContentLayout, 2);
        }

        private async void JoinButtonClicked(object sender, System.EventArgs e)
        {
            // The checks run in the order email, username, password. The first failing check shows
            // its alert and stops, so the later fields are not checked.
            if (string.IsNullOrEmpty(_emailEntry.Text) || !ValidationHelper.ValidateEmail(_emailEntry.Text))
            {
                await DisplayAlert(string.Empty, Localization.GetString("bad_email"), Localization.GetString("OkLabel"));
                return;
            }

            if (string.IsNullOrEmpty(_usernameEntry.Text) || !ValidationHelper.ValidateUsername(_usernameEntry.Text, false))
            {
                await DisplayAlert(string.Empty, Localization.GetString("bad_username"), Localization.GetString("OkLabel"));
                return;
            }

            if (string.IsNullOrEmpty(_passwordEntry.Text) || !ValidationHelper.ValidatePassword(_passwordEntry.Text))
            {
                await DisplayAlert(string.Empty, Localization.GetString("bad_password"), Localization.GetString("OkLabel"));
                return;
            }

            // The texts are copied before the progress call, so the sign-up uses the values that
            // passed validation even if the fields change while it runs.
            var email = _emailEntry.Text;
            var username = _usernameEntry.Text;
            var password = _passwordEntry.Text;

            async Task<bool> RegisterAsync()
            {
                Analytics.TrackEvent(this, "SignUp Button Tapped");

                // A null result counts as failure, and any non-null result is treated as success.
                var result = await Container.Instance.Resolve<ServiceClient>().Signup(email, username, password);
                if (result != null)
                {
                    // The credentials are saved under RegisterData.Key before the notice is shown.
                    Resolve<ISettingsManager>().SetObject(RegisterData.Key,
                        new RegisterData()
                        {
                            Username = username,
                            Password = password
                        });
                    // The notice is posted to the main thread because this code runs after an
                    // await. The alert is not awaited, so RegisterAsync returns without waiting
                    // for it to close.
                    Device.BeginInvokeOnMainThread(() =>
                    {
                        Analytics.TrackEvent(this, "SignUp Completed");
                        DisplayAlert(string.Empty, Localization.GetString("account_activation_sent"), Localization.GetString("OkLabel"));
                    });
                }
                else
                {
                    Analytics.TrackEvent(this, "SignUp Failed");
                }

                // True is returned in both branches, so the outcome shows only through analytics
                // and the alert.
                return true;
            }

            await LayoutHelper.WithProgress(Content, RegisterAsync);
        }
    }
}
