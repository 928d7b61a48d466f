using System;
using System.Collections.Generic;
using ChordGame.Controls;
using ChordGame.Layout;
using Xamarin.Forms;

namespace ChordGame.Controls {
	public class ButtonsSelector : ContentView {
		class GameButtonEx : GameButton {
			public int    ElementId { get; set; }
			public bool IsHighlighted { set {
					if (value) {
						Button.BackgroundColor = Colors.MajorButtonColor;
					} else {
						Button.BackgroundColor = Colors.MinorButtonColor;
					}
				}
			}
			public GameButtonEx(int id) : base() {
				ElementId = id;
				IsHighlighted = false;
			}
		}
		public Action<int> ButtonSelected { get; set; }
		WrapLayout _wl;
		ScrollView scroller;
		GameButtonEx _lastHighlightedButton;
		public ButtonsSelector() : base() {
			StackLayout contentLayout;
			Content = contentLayout = new StackLayout {
				Padding = new Thickness(5),
				VerticalOptions = LayoutOptions.FillAndExpand,
				Children = {
					(scroller = new ScrollView())
				}
			};
			_wl = new WrapLayout {
				ColumnSpacing = 10,
				RowSpacing = 10,
			};
			scroller.Content = _wl;
		}

		public int? HighlightedButton { set {
				if (_lastHighlightedButton != null) {
					_lastHighlightedButton.IsHighlighted = false;
				}
				if (value == null) {
					return;
				}
				foreach (GameButtonEx gameButton in _wl.Children) {
					if (gameButton.ElementId == value) {
						_lastHighlightedButton = gameButton;
						gameButton.IsHighlighted = true;
						break;
					}
				}
			}
		}

		public void FillButtons(Dictionary<int, string> buttons) {
			var displayInfo = DependencyService.Get<IDisplayInfo>();
			float desiredHeigth;
            desiredHeigth = displayInfo.PrepareXFUnit(70);
			foreach (KeyValuePair<int, string> pair in buttons) {
				GameButtonEx gameButton = new GameButtonEx(pair.Key) {
					VerticalOptions = LayoutOptions.FillAndExpand,
                    HorizontalOptions = LayoutOptions.Fill,
                    WidthRequest =  App.ScreenWidth / 2 - 30,
					HeightRequest = desiredHeigth
				};
				gameButton.Button.Text = pair.Value;
				gameButton.Tap += (object sender, EventArgs e) => {
					GameButtonEx tappedGameButton = sender as GameButtonEx;
					if (ButtonSelected != null) {
						ButtonSelected(tappedGameButton.ElementId);	
					}
				};
				_wl.Children.Add(gameButton);
			}
		}
	}
}
