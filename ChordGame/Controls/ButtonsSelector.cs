/*
 * Shows a scrolling, wrapping set of buttons built from an id-to-text dictionary, reports each tap
 * through ButtonSelected with the tapped button's id, and lets the caller highlight one button by
 * id. The constructor puts a WrapLayout inside a ScrollView. FillButtons fills that layout, and
 * HighlightedButton searches its children, so it matches nothing until FillButtons has run.
 */
using System;
using System.Collections.Generic;
using ChordGame.Controls;
using ChordGame.Layout;
using Xamarin.Forms;

namespace ChordGame.Controls {
	public class ButtonsSelector : ContentView {
		class GameButtonEx : GameButton {
			public int    ElementId { get; set; }
			/// <summary>
			/// Write-only: the flag is not stored; it only swaps the button's background between
			/// the major and minor colors.
			/// </summary>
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
		WrapLayout _wrapLayout;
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
			_wrapLayout = new WrapLayout {
				ColumnSpacing = 10,
				RowSpacing = 10,
			};
			scroller.Content = _wrapLayout;
		}

		/// <summary>
		/// The previous highlight is cleared before the null check, so assigning null just removes
		/// it. An id with no matching button leaves nothing highlighted.
		/// </summary>
		public int? HighlightedButton { set {
				if (_lastHighlightedButton != null) {
					_lastHighlightedButton.IsHighlighted = false;
				}
				if (value == null) {
					return;
				}
				// The foreach casts every child to GameButtonEx, which holds because FillButtons
				// is the only code adding children.
				foreach (GameButtonEx gameButton in _wrapLayout.Children) {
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
			float desiredHeight;
            // Each call appends buttons; existing children are kept.
            desiredHeight = displayInfo.PrepareXFUnit(70);
			foreach (KeyValuePair<int, string> pair in buttons) {
				GameButtonEx gameButton = new GameButtonEx(pair.Key) {
					VerticalOptions = LayoutOptions.FillAndExpand,
                    HorizontalOptions = LayoutOptions.Fill,
                    WidthRequest =  App.ScreenWidth / 2 - 30,
					HeightRequest = desiredHeight
				};
				gameButton.Button.Text = pair.Value;
				// The id is read from the sender rather than captured, and a tap is ignored while
				// no ButtonSelected handler is set.
				gameButton.Tap += (object sender, EventArgs e) => {
					GameButtonEx tappedGameButton = sender as GameButtonEx;
					if (ButtonSelected != null) {
						ButtonSelected(tappedGameButton.ElementId);	
					}
				};
				_wrapLayout.Children.Add(gameButton);
			}
		}
	}
}
