/*
 * Shows one onboarding page bound to an OnBoardingItemViewModel: an icon in FirstContentLayout,
 * and a title with a description in a clipped layout inside SecondContentLayout. A full-size
 * ContentView over the icon shows the view model's CustomView. When one is supplied, AdaptLayout
 * hides the second area and stretches the first over two rows and two columns. Each child's
 * SizeChanged forces its parent to lay out again so size-based constraints are recomputed.
 */
using ChordGame.iOS.Controls;
using ChordGame.iOS.ViewModels;
using Xamarin.Forms;
using ChordGame.Utility;

namespace ChordGame.Controls {
	public class OnBoardingItemView : BaseContentView {
		Image    _introIcon;
		Label    _titleLabel;
		Label    _descriptionLabel;
        ContentView _customView;

		public OnBoardingItemView () {
		}

		protected override void SetupUserInterface () {
			base.SetupUserInterface ();
			_introIcon = new Image {
				Aspect = Aspect.AspectFit
			};
			// The icon is inset 12.5% on each side and takes 75% of each dimension, e.g. a
			// 400-wide parent gives x 50 and width 300.
			FirstContentLayout.Children.Add (_introIcon,
				Constraint.RelativeToParent(p => p.Width * 0.125),
				Constraint.RelativeToParent(p => p.Height *0.125),
				Constraint.RelativeToParent(p => p.Width *0.75),
				Constraint.RelativeToParent(p => p.Height *0.75)
				);
			_introIcon.SizeChanged += (sender, e) => FirstContentLayout.ForceLayout ();

			var wrapperLayout = new RelativeLayout {
				IsClippedToBounds = true
			};
			_titleLabel = new Label {
				HorizontalTextAlignment = TextAlignment.Center,
				VerticalTextAlignment = TextAlignment.Center,
				FontSize = FontService.Instance.GetFontSize(1.3f),
				TextColor = Color.White,
				FontAttributes = FontAttributes.Bold
			};
			// No height constraint, so the title takes its measured height, which the
			// description's position reads.
			wrapperLayout.Children.Add(_titleLabel, 
				Constraint.RelativeToParent(p => p.Width *0.125),
				Constraint.Constant(0),
				Constraint.RelativeToParent(p => p.Width *0.75)
				);
			_titleLabel.SizeChanged += (sender, e) => wrapperLayout.ForceLayout ();
			_descriptionLabel = new Label {
				VerticalTextAlignment = TextAlignment.Center,
				HorizontalTextAlignment = TextAlignment.Center,
				FontSize = FontService.Instance.GetFontSize(1.1f),
				TextColor = Color.White
			};
			wrapperLayout.Children.Add(_descriptionLabel,
				Constraint.RelativeToParent(p => p.Width *0.075),
				Constraint.RelativeToView(_titleLabel, (layout, view) => view.Y + view.Height + 20),
				Constraint.RelativeToParent(p => p.Width *0.85)
				);

			SecondContentLayout.Children.Add(wrapperLayout,
				Constraint.Constant (0),
				Constraint.RelativeToParent(p => BasePage.IsLandscape ? (p.Height - wrapperLayout.Height) / 2 : 0),
				Constraint.RelativeToParent(p => p.Width)
			);
			wrapperLayout.SizeChanged += (sender, e) => SecondContentLayout.ForceLayout ();
            _customView = new ContentView();
            // Added after the icon, so the custom view covers the whole first area on top of it.
            FirstContentLayout.Children.Add(_customView,
                Constraint.Constant(0),
                Constraint.Constant(0),
                Constraint.RelativeToParent(p => p.Width),
                Constraint.RelativeToParent(p => p.Height)
            );
            _customView.SizeChanged += (sender, e) => FirstContentLayout.ForceLayout();
            AdaptLayout();
		}

        protected override void AdaptLayout() {
            base.AdaptLayout();
            // The base layout stays unless a context is set and it carries a CustomView.
            if(BindingContext != null && (BindingContext as OnBoardingItemViewModel).CustomView != null) {

                SecondContentLayout.IsVisible = false;
                Grid.SetColumn(FirstContentLayout, 0);
                Grid.SetColumnSpan(FirstContentLayout, 2);
                Grid.SetRow(FirstContentLayout, 0);
                Grid.SetRowSpan(FirstContentLayout, 2);
            }
        }

		/// <summary>
		/// Each binding reads from the view model set as BindingContext.
		/// </summary>
		protected override void SetupBindings () {
			_introIcon.SetBinding<OnBoardingItemViewModel> (Image.SourceProperty, vm => vm.ImageSource);
			_titleLabel.SetBinding<OnBoardingItemViewModel> (Label.TextProperty, vm => vm.Title);
			_descriptionLabel.SetBinding<OnBoardingItemViewModel> (Label.TextProperty, vm => vm.Description);
            _customView.SetBinding<OnBoardingItemViewModel>(ContentView.ContentProperty, vm => vm.CustomView);
        }
	}
}
