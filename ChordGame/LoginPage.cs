/*
 * Builds a login screen with a Google sign-in button in the upper area and a username/password
 * form, register row and terms footer below, all placed with RelativeLayout constraints. Every
 * login attempt goes through SocialLogin, whether it is Google, Facebook or the local form.
 * SocialLogin runs the attempt under LayoutHelper.WithProgress and records analytics. On success
 * it broadcasts the login status and pops this page. SetupUserInterface creates the views and
 * keeps them in fields; AdaptLayout and the password focus handlers later read or reposition those
 * fields, so it runs first, from the constructor.
 */
using System;
using Xamarin.Forms;
using GalaSoft.MvvmLight.Ioc;
using Xamarin.Forms.Xaml;
using System.Threading.Tasks;
using System.Windows.Input;
using Plugin.Permissions.Abstractions;
using Plugin.Permissions;
using Zendelix.Services;
using Zendelix.Helpers;
using Zendelix.Graphics;
using Android.Graphics;
using Strings = Zendelix.ChordIQLocalization.Resources;
using Color = Xamarin.Forms.Color;
using Zendelix.Helper;
using ChordIQLocalization;

namespace ChordGame
{
    public class LoginPage : BasePage
    {
        ///<summary>
        /// The Bindable property for the Button Color.
        ///</summary>
        public static readonly BindableProperty ColorProperty = BindableProperty.Create<LoginPage, Color>(p => p.Color, Color.Red, BindingMode.TwoWay, propertyChanged: null);

        ///<summary>
        /// Provides the value of the color constant.
        ///</summary>
        public Color Color {
            get { return (Color)GetValue (ColorProperty); }
            set { SetValue (ColorProperty, value); }
        }

        Button facebookButton;
        Button googleButton;
        Button appleButton;

        ActivityIndicator activityIndicator;

        TaskCompletionSource<bool> _loginCompletionSource;

        Entry _loginEntry;
        Entry _passwordEntry;

        Label _forgotPasswordLabel;
        Button _signInButton;
        Grid _orGrid;
        RelativeLayout socialButtonsWrapperLayout;

        RelativeLayout regularLoginWrapperLayout;

        Grid _registerGrid;
        Button _registerButton;
        Label _registerLabel;
        #region Social Login

        /// <summary>
        /// Gets the platform ISocialServices implementation from the DependencyService and passes
        /// its FacebookSignIn call to SocialLogin. The "Facebook" label becomes part of the
        /// analytics event name.
        /// </summary>
        public void Facebook_Clicked (object sender, EventArgs e)
        {
         SocialLogin( async () => 
                await DependencyService.Get<ISocialServices> ().FacebookSignIn(), "Facebook");
        }

        /// <summary>
        /// Same flow as Facebook_Clicked, but uses GoogleSignIn and the "Google" analytics label.
        /// </summary>
        public void Google_Clicked(object sender, EventArgs e)
        {
            SocialLogin(async () =>
                  await DependencyService.Get<ISocialServices>().GoogleSignIn(), "Google");
        }
        void SignInButtonOnClicked(object sender, EventArgs e)
        {
            // Empty or null fields are rejected before any network call. DisplayAlert is not
            // awaited, so the handler returns at once while the alert stays on screen.
            if (string.IsNullOrEmpty(_loginEntry.Text))
            {
                DisplayAlert(string.Empty, Localization.GetString("bad_username"), Localization.GetString("OkLabel"));
                return;
            }

            if (string.IsNullOrEmpty(_passwordEntry.Text))
            {
                DisplayAlert(string.Empty, Localization.GetString("bad_password"), Localization.GetString("OkLabel"));
                return;
            }

            // The text is copied into locals before the async lambda runs. The credentials sent
            // are therefore the ones present at the moment of the click.
            var username = _loginEntry.Text;
            var password = _passwordEntry.Text;

            SocialLogin(async () => {

                // A null profile means the credentials were rejected and the attempt counts as
                // failed. A non-null profile is loaded into Workspace.Profile before success is
                // reported, so the profile is in place before SocialLogin pops the page.
                var profile = await Resolve<ServiceClient>().Authenticate(username, password);

                if (profile != null)
                {
                    Workspace.Profile.Load(profile);
                    return true;
                }

                else
                    return false;

            }, "Local");
        }

        /// <summary>
        /// Shared driver for all login kinds. The action reports success as a bool, and
        /// WithProgress returns that bool here. Only a true result sends the status message and
        /// leaves the page; a false result or a caught exception keeps the user on the login
        /// screen.
        /// </summary>
        async void SocialLogin(Func<Task<bool>> action, string method = null)
        {
            if (await LayoutHelper.WithProgress(Content, async () =>
            {
                // The event name is the method label plus " Login", for example "Google Login".
                // With the default null label, string concatenation yields just " Login".
                Analytics.TrackEvent(this, method + " Login");

                try
                {
                    // Both the success and failure paths log the outcome through Analytics.Login,
                    // so every attempt that reaches this point is reported once.
                    var result = await action();
                    Analytics.Login(this, method, result);
                    return result;
                }
                catch (Exception ex)
                {
                    Analytics.TrackException("SocialLogin Error", ex);
                    Analytics.Login(this, method, false);
                    return false;
                }

            })) {
                // The payload is App.SocialLoggedStatus, not the local result. Subscribers receive
                // whatever status the app holds once the action has finished.
                MessagingCenter.Send<object, bool>(this, "OnSocialLoginStatusChanged", App.SocialLoggedStatus);
                await Navigation.PopAsync();
            }

        }
        #endregion


        public LoginPage()
        {
            SetupUserInterface();
        }
        protected override void SetupUserInterface()
        {
            base.SetupUserInterface();

            // The star heights split the main grid 40/60 between the two rows.
            MainContentGrid.RowDefinitions = new RowDefinitionCollection
            {
                new RowDefinition {Height = new GridLength(0.4, GridUnitType.Star) },
                new RowDefinition {Height = new GridLength(0.6, GridUnitType.Star) },
            };

            //Social buttons

            socialButtonsWrapperLayout = new RelativeLayout {
                IsClippedToBounds = true
            };

            // The icon size is given in dp and converted to pixels before the Google bitmap is
            // drawn. This keeps the icon the same physical size across screen densities.
            const float IconSize = 50;

            googleButton = new Button 
            { 
                Text = Localization.GetString("join_with_google"), 
                CornerRadius = 10, 
                ImageSource = ImageSource.FromStream(() => Elements.Google(ScreenHelper.DpToPx(IconSize)).ToStream()),
                TextColor = Xamarin.Forms.Color.White,
                FontAttributes = FontAttributes.Bold,
                FontSize = FontService.Instance.GetFontSize(1.2f),
                BackgroundColor = Xamarin.Forms.Color.FromRgb(221, 75, 57),
                ContentLayout = new Button.ButtonContentLayout(Button.ButtonContentLayout.ImagePosition.Left, 15),
            };

            // The x constraint reads the button's own width, which is only known after a layout
            // pass. For example, a 400-wide parent gives a 320-wide button and x = (400 − 320) / 2
            // = 40. The SizeChanged hook below re-runs layout once the real width exists.
            socialButtonsWrapperLayout.Children.Add(
                googleButton,
                xConstraint: Constraint.RelativeToParent(p => (p.Width - googleButton.Width) / 2),
                yConstraint: Constraint.Constant(0),
                widthConstraint: Constraint.RelativeToParent(p => p.Width * 0.8),
                heightConstraint: Constraint.Constant(App.ScreenHeight * 0.09f));

            googleButton.Clicked += Google_Clicked;
            // Forcing layout on size change lets constraints that depend on a child's measured
            // size be recomputed. This pattern repeats for each wrapper and parent below.
            googleButton.SizeChanged += (sender, e) => socialButtonsWrapperLayout.ForceLayout();

            // This centred Y constraint is only the initial value. AdaptLayout replaces it
            // according to orientation.
            FirstContentLayout.Children.Add(
                socialButtonsWrapperLayout,
                xConstraint: Constraint.Constant(0),
                yConstraint: Constraint.RelativeToParent(p => (p.Height - socialButtonsWrapperLayout.Height) / 2),
                widthConstraint: Constraint.RelativeToParent(p => p.Width));

            socialButtonsWrapperLayout.SizeChanged += (sender, e) => FirstContentLayout.ForceLayout();

            // Regular login form
            regularLoginWrapperLayout = new RelativeLayout{ IsClippedToBounds = true };

            // The star, auto, star columns give the "or" label its natural width and split the
            // remaining width equally between the two divider lines on either side.
            _orGrid = new Grid
            {
                ColumnDefinitions = new ColumnDefinitionCollection()
                {
                    new ColumnDefinition{ Width = GridLength.Star},
                    new ColumnDefinition{ Width = GridLength.Auto},
                    new ColumnDefinition{ Width = GridLength.Star},
                },
                ColumnSpacing = 10,
            };

            var orLabel = new Label
            {
                Text = Localization.GetString("OrLabel"),
                FontSize = FontService.Instance.GetFontSize(1.1f),
                TextColor = Color.White,
                HorizontalTextAlignment = TextAlignment.Center,
                VerticalTextAlignment = TextAlignment.Center
            };

            var lineLoginOne = new BoxView()
            {
                HeightRequest = 2,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.Center,
                Color = Color.Gray.MultiplyAlpha(0.5)
            };

            var lineLoginTwo = new BoxView()
            {
                HeightRequest = 2,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.Center,
                Color = Color.Gray.MultiplyAlpha(0.5)
            };

            // The arguments are left, right, top and bottom cell edges. Each child spans exactly
            // one column of the single row.
            _orGrid.Children.Add(lineLoginOne, 0, 1, 0, 1);
            _orGrid.Children.Add(orLabel, 1, 2, 0, 1);
            _orGrid.Children.Add(lineLoginTwo, 2, 3, 0, 1);

            regularLoginWrapperLayout.Children.Add(
                _orGrid,
                xConstraint: Constraint.RelativeToParent(p => (p.Width - _orGrid.Width) / 2),
                yConstraint: Constraint.Constant(0),
                widthConstraint: Constraint.RelativeToParent(p => p.Width * 0.8));

            // Entry height scales with screen height, for example 0.07 × 800 = 56. Capitalisation
            // is turned off so usernames and emails are not altered by the keyboard.
            _loginEntry = new EntryEx
            {
                Placeholder = Localization.GetString("username_or_email"),
                HasBorder = true,
                PlaceholderColor = Color.Gray,
                TextColor = Color.White,
                Padding = new Thickness(10, 0, 10, 0),
                Keyboard = Keyboard.Create (KeyboardFlags.CapitalizeNone)
            };

            regularLoginWrapperLayout.Children.Add(
                _loginEntry,
                xConstraint: Constraint.RelativeToParent(p => ((p.Width - _loginEntry.Width) / 2)),
                yConstraint: Constraint.RelativeToView(_orGrid, (p, v) => (v.Y + v.Height + App.ScreenHeight * 0.01)),
                widthConstraint: Constraint.RelativeToParent(p => p.Width * 0.8),
                heightConstraint: Constraint.Constant(App.ScreenHeight *0.07f)
            );

            _loginEntry.SizeChanged += (sender, e) => regularLoginWrapperLayout.ForceLayout();

            _passwordEntry = new EntryEx
            {
                Placeholder = Localization.GetString("password"),
                IsPassword = true,
                HasBorder = true,
                PlaceholderColor = Color.Gray,
                TextColor =  Color.White,
                Padding = new Thickness(10, 0, 10, 0),
                Keyboard = Keyboard.Create (KeyboardFlags.CapitalizeNone)
            };

            // The password entry copies the login entry's x, width and height. It sits 2% of the
            // screen height below it, so resizing the login entry moves and resizes this field
            // too.
            regularLoginWrapperLayout.Children.Add(
                _passwordEntry,
                xConstraint: Constraint.RelativeToView(_loginEntry, (p, s) => s.X),
                yConstraint: Constraint.RelativeToView(_loginEntry, (p, s) => (s.Y + s.Height + App.ScreenHeight * 0.02)),
                widthConstraint: Constraint.RelativeToView(_loginEntry, (p, s) => s.Width),
                heightConstraint: Constraint.RelativeToView(_loginEntry, (p, s) => s.Height)
            );

            // These handlers slide the whole content up while the password field is focused and
            // back down when focus leaves.
            _passwordEntry.Focused += PasswordEntryFocused;
            _passwordEntry.Unfocused += PasswordEntryUnFocused;

            _forgotPasswordLabel = new Label
            {
                Text = Localization.GetString("forgot_password"),
                FontSize = FontService.Instance.GetFontSize(0.9f),
                TextColor = Color.Gray,
                HorizontalTextAlignment = TextAlignment.End,
                VerticalTextAlignment = TextAlignment.Center,
                TextDecorations = TextDecorations.Underline
            };

            // Tapping the label opens the password-recovery web page through Device.OpenUri rather
            // than inside the app.
            var forgotPasswordTapGesture = new TapGestureRecognizer
            {
                Command = new Command(() =>
                {
                    Device.OpenUri(new Uri("https://www.musicapp.example/user/forgot-password"));
                }),
            };

            _forgotPasswordLabel.GestureRecognizers.Add(forgotPasswordTapGesture);

            // Aligned to the password entry's x and width. Because the text alignment is End, the
            // link text appears right-aligned under the field.
            regularLoginWrapperLayout.Children.Add(
                _forgotPasswordLabel,
                xConstraint: Constraint.RelativeToView(_passwordEntry,
                    (p, s) => s.X),
                yConstraint: Constraint.RelativeToView(_passwordEntry,
                    (p, s) => s.Y + s.Height + App.ScreenHeight * 0.02),
                widthConstraint: Constraint.RelativeToView(_passwordEntry, (p, s) => s.Width)
            );

            _signInButton = new Button
            {
                Text = Localization.GetString("sign_in"),
                TextColor = Color.White,
                FontAttributes = FontAttributes.Bold,
                FontSize = FontService.Instance.GetFontSize(1.4f),
                BackgroundColor = Color.FromHex("#1AB137"),
                CornerRadius = 10
            };

            _signInButton.Clicked += SignInButtonOnClicked;

            regularLoginWrapperLayout.Children.Add(
                _signInButton,
                xConstraint: Constraint.RelativeToView(_forgotPasswordLabel, (p, s) => s.X),
                yConstraint: Constraint.RelativeToView(_forgotPasswordLabel,
                    (p, s) => (s.Y + s.Height + p.Height * 0.02)),
                widthConstraint: Constraint.RelativeToView(_forgotPasswordLabel, (p, s) => s.Width),
                heightConstraint: Constraint.Constant(App.ScreenHeight *0.09f)
            );

            // Two equal star columns split the row in half: the "not a member" label on the left
            // and the register button on the right.
            _registerGrid = new Grid()
            {
                ColumnDefinitions = new ColumnDefinitionCollection()
                {
                    new ColumnDefinition(){ Width = new GridLength(1, GridUnitType.Star)},
                    new ColumnDefinition(){ Width = new GridLength(1, GridUnitType.Star)},
                }
            };

            regularLoginWrapperLayout.Children.Add(_registerGrid,
                xConstraint: Constraint.RelativeToView(_signInButton, (p, s) => s.X),
                yConstraint: Constraint.RelativeToView(_signInButton, (p, s) => (s.Y + s.Height + p.Height * 0.04)),
                widthConstraint: Constraint.RelativeToView(_signInButton, (p, s) => s.Width),
                heightConstraint: Constraint.Constant(App.ScreenHeight *0.05f));

            _registerGrid.SizeChanged += (sender, e) => regularLoginWrapperLayout.ForceLayout();

            _registerLabel = new Label
            {
                Text = Localization.GetString("not_a_member"),
                FontSize = FontService.Instance.GetFontSize(1.0f),
                TextColor = Color.White,
                HorizontalTextAlignment = TextAlignment.Center,
                VerticalTextAlignment = TextAlignment.Center
            };

            _registerGrid.Children.Add(_registerLabel, 0, 0);

            _registerButton = new Button
            {
                Text = Localization.GetString("register_now"),
                TextColor = Color.White,
                FontAttributes = FontAttributes.Bold,
                FontSize = FontService.Instance.GetFontSize(1.2f),
                BackgroundColor = Color.FromHex("#CE5945"),
                CornerRadius = 10
            };

            // Registration is reached through the MvvmLight navigation service using the
            // "RegistrationPage" key, not through this page's Navigation stack.
            _registerButton.Clicked += RegisterButtonClicked;

            _registerGrid.Children.Add(_registerButton, 1, 0);

            // Initially centred vertically in the second area. AdaptLayout overrides this Y
            // constraint in portrait.
            SecondContentLayout.Children.Add(regularLoginWrapperLayout,
                xConstraint: Constraint.Constant(0),
                yConstraint: Constraint.RelativeToParent((parent) =>
                {
                    return (parent.Height - regularLoginWrapperLayout.Height) / 2;
                }),
                widthConstraint: Constraint.RelativeToParent((p) =>
                    {
                        return p.Width;
                    })
                );

            regularLoginWrapperLayout.SizeChanged += (sender, e) => SecondContentLayout.ForceLayout();

            var termsLabel = new Label
            {
                Text = AppResources.agree_with_terms_of_service,
                FontSize = FontService.Instance.GetFontSize(0.8f),
                TextColor = Color.Gray,
                HorizontalTextAlignment = TextAlignment.Center,
                TextDecorations = TextDecorations.Underline
            };

            FooterLayout.Children.Add(termsLabel,
                xConstraint: Constraint.Constant(0),
                yConstraint: Constraint.Constant(0),
                widthConstraint: Constraint.RelativeToParent(p => p.Width)
            );

            termsLabel.SizeChanged += (sender, e) => FooterLayout.ForceLayout();

            // The whole terms label is tappable and opens the terms-of-use page through
            // Device.OpenUri.
            var termsClickedGesture = new TapGestureRecognizer
            {
                Command = new Command(() =>
                {
                    Device.OpenUri(new Uri("http://www.musicapp.example/pages/terms-of-use?utm_source=chordiq&utm_medium=link&utm_campaign=login"));
                }),
            };

            termsLabel.GestureRecognizers.Add(termsClickedGesture);

            LayoutHelper.AddLoadingLayout(MainLayout);

            // Runs after every view exists, so the orientation-specific Y constraints replace the
            // centred ones set above.
            AdaptLayout();
        }

        void RegisterButtonClicked(object sender, EventArgs e)
        {
            // MvvmLight's SimpleIoc container supplies the navigation service; the target page is
            // chosen by the string key alone.
            SimpleIoc.Default.GetInstance<GalaSoft.MvvmLight.Views.INavigationService>().NavigateTo("RegistrationPage");
        }

        /// <summary>
        /// Repositions the two wrappers for the current orientation and is safe to call before the
        /// views exist.
        /// </summary>
        protected override void AdaptLayout()
        {
            base.AdaptLayout();

            // The null checks cover a call made before SetupUserInterface has created these views.
            if (_orGrid != null)
            {
                // In landscape the "or" divider is hidden and only shown in portrait.
                _orGrid.IsVisible = !IsLandscape;
            }

            if (socialButtonsWrapperLayout != null)
            {
                // In landscape both wrappers are centred in their own areas. In portrait the
                // social buttons are pinned to the bottom of their area and the form to the top of
                // its area. This pulls the two groups together around the boundary between the 40%
                // and 60% rows.
                if (IsLandscape)
                {
                    RelativeLayout.SetYConstraint(socialButtonsWrapperLayout,
                                          Constraint.RelativeToParent(p => (p.Height - socialButtonsWrapperLayout.Height) / 2));
                }
                else
                {
                    // For example, a 300-high area and an 80-high wrapper give y = 220, so the
                    // wrapper's bottom edge touches the area's bottom.
                    RelativeLayout.SetYConstraint(socialButtonsWrapperLayout,
                                          Constraint.RelativeToParent(p => p.Height - socialButtonsWrapperLayout.Height));
                }
            }

            if (regularLoginWrapperLayout != null)
            {
                if (IsLandscape)
                {
                    RelativeLayout.SetYConstraint(regularLoginWrapperLayout,
                        Constraint.RelativeToParent((parent) =>
                        {
                            return (parent.Height - regularLoginWrapperLayout.Height) / 2;
                        }));
                }
                else
                {
                    RelativeLayout.SetYConstraint(regularLoginWrapperLayout, Constraint.Constant(0));
                }
            }
        }

        void PasswordEntryFocused(object sender, Xamarin.Forms.FocusEventArgs e)
        {

            // The offset is the password field's top minus the sign-in button's bottom, both
            // measured in the form wrapper. For example, a field at y 80 and a button at y 150
            // with height 72 give 80 − 222 = −142. The content slides up 142 over 250 ms, making
            // room for the keyboard while width and height stay unchanged.
            Content.LayoutTo(new Rectangle(0, _passwordEntry.Y - (_signInButton.Y + _signInButton.Height), Content.Bounds.Width, Content.Bounds.Height), 250);
        }

        void PasswordEntryUnFocused(object sender, Xamarin.Forms.FocusEventArgs e)
        {
            // Restores the content to y 0 with the same size and duration, undoing the shift made
            // on focus.
            Content.LayoutTo(new Rectangle(0, 0, Content.Bounds.Width, Content.Bounds.Height), 250);
        }

    }
}
