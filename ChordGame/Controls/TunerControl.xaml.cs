/*
 * Turns a stream of pitch readings into a scrolling tuner display and a debounced note-recognition
 * event. PitchDetected runs on a pool thread and pushes each reading into two rolling windows:
 * cent deviations for drawing and note numbers for voting. When one note fills enough of the vote
 * window, NoteRecognized fires once. The control then latches until a run of -1 ("no note")
 * readings clears it. Each paint scrolls the previous frame up by one step and draws the newest
 * line segment at the bottom. ResetControl empties all state and requests one blank frame.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;

using GalaSoft.MvvmLight.Ioc;
using GalaSoft.MvvmLight.Views;

using Zendelix.Engine;
using Zendelix.Graphics;
using Zendelix.Services;

using SkiaSharp;
using SkiaSharp.Views.Forms;

using Xamarin.Forms;

using Color = Xamarin.Forms.Color;

namespace ChordGame.Controls
{
	public partial class TunerControl : ContentView
	{
		public event EventHandler<SemitoneOctave> NoteRecognized;

		/// <summary>
		/// Most recent cent deviations, oldest first, capped at DisplayThreshold; shared between
		/// the reading thread and the paint handler under a lock on this list.
		/// </summary>
		List<float> _centValues;

		/// <summary>
		/// Latch set after NoteRecognized fires; no further note is recognized until enough -1
		/// readings clear it.
		/// </summary>
		bool _waitingForUnknownNote;

		int _displayThreshold;
		/// <summary>
		/// Number of readings visible on screen; it sets the scroll step in the paint handler, so a
		/// change forces a repaint on the main thread.
		/// </summary>
		public int DisplayThreshold
		{
			get { return _displayThreshold; }
			set
			{
				_displayThreshold = value;

				Device.BeginInvokeOnMainThread(() =>
				{
					CanvasView?.InvalidateSurface();
				});
			}
		}

		int _answerThreshold;
		public int AnswerThreshold
		{
			get { return _answerThreshold; }
			set { _answerThreshold = value; }
		}

		public int NoteTransposition { get; set; }

		/// <summary>
		/// Votes a note needs before it is recognized, truncated to two thirds of AnswerThreshold:
		/// 9 gives 6, 10 gives (int)6.67 = 6.
		/// </summary>
		public int DetectedNoteCount
		{
			get { return (int)(AnswerThreshold * 2.0 / 3.0); }
		}

		/// <summary>
		/// Votes -1 needs to release the latch, truncated to one third: 9 gives 3, 10 gives 3.
		/// </summary>
		public int UnknownNoteCount
		{
			get { return (int)(AnswerThreshold / 3.0); }
		}

		float _lastCents;
		public float LastCents
		{
			get { return _lastCents; }
			set
			{
				_lastCents = value;
				OnPropertyChanged();
			}
		}

		float _pitch;
		public float Pitch
		{
			get { return _pitch; }
			set
			{
				_pitch = value;
				OnPropertyChanged();
			}
		}

		SemitoneOctave _currentNote;
		public SemitoneOctave CurrentNote
		{
			get { return _currentNote; }
			set
			{
				_currentNote = value;
				OnPropertyChanged();
			}
		}

		ObservableCollection<TunerControlPrevItem> _prevItems = new ObservableCollection<TunerControlPrevItem>();
		public ObservableCollection<TunerControlPrevItem> PrevItems
		{
			get { return _prevItems; }
			set
			{
				_prevItems = value;
				OnPropertyChanged();
			}
		}

		int _numberOfPrevItems;
		public int NumberOfPrevItems
		{
			get { return _numberOfPrevItems; }
			set
			{
				_numberOfPrevItems = value;
				OnPropertyChanged();
			}
		}

		public int PrimaryFontSize
		{
			get { return FontService.Instance.GetFontSize(2.5f); }
		}

		public int SecondaryFontSize
		{
			get { return FontService.Instance.GetFontSize(1.05f); }
		}

		public TunerControl()
		{
			InitializeComponent();

			// XAML bindings resolve against the control's own properties.
			BindingContext = this;

			_centValues = new List<float>();
			_noteBuffer = new List<int>();

			CanvasView.PaintSurface += CanvasViewOnPaintSurface;

			// The settings icon is rendered at runtime as a white 50-unit image.
			SettingsButton.Source = ImageSource.FromStream(() =>
				Elements.Settings(50f, Color.White.ToPlatform()).ToStream());
		}

		ICommand _navigateCommand;
		public ICommand NavigateCommand
		{
			get { return _navigateCommand ?? (_navigateCommand = new Command(NavigateToSettings)); }
		}

		SKBitmap _oldBitmap;

		/// <summary>
		/// Last AnswerThreshold note numbers, oldest first; -1 stands for a reading without a note.
		/// </summary>
		List<int> _noteBuffer;
		/// <summary>
		/// Set by ResetControl so the next paint only clears the surface and skips drawing.
		/// </summary>
		bool _canvasClearRequested;

		void CanvasViewOnPaintSurface(object sender, SKPaintSurfaceEventArgs e)
		{
			var info = e.Info;
			var canvas = e.Surface.Canvas;

			// The whole paint runs under a lock on CanvasView, so the frame history in _oldBitmap
			// is read and replaced by one paint at a time.
			lock (CanvasView)
			{
				canvas.Clear();

				// A blank frame is produced once; because ResetControl also dropped _oldBitmap,
				// the following paint starts from an empty history.
				if (_canvasClearRequested)
				{
					_canvasClearRequested = false;
					return;
				}

				var pitchLinePaint = new SKPaint
				{
					Style = SKPaintStyle.Stroke,
					Color = Color.White.ToSKColor(),
					StrokeWidth = 5.0f
				};

				var centerNotePaint = new SKPaint
				{
					Style = SKPaintStyle.Fill,
					Color = Color.FromHex("#21c8a1").ToSKColor()
				};

				var zoneNotePaint = new SKPaint
				{
					Style = SKPaintStyle.Fill,
					Color = Color.FromHex("#FB1D72").ToSKColor()
				};

				var textPaint = new SKPaint
				{
					Color = Color.White.ToSKColor()
				};

				// The bottom 5% of the surface is reserved for the -50 / 0 / 50 scale labels.
				float bottomMargin = 0.05F * info.Height;

				var text = "123";
				var textBounds = new SKRect();
				textPaint.MeasureText(text, ref textBounds);
				// Scales the font so the measured height of "123" equals the margin; with a 1000
				// px surface the digits are about 50 px tall.
				textPaint.TextSize = bottomMargin * textPaint.TextSize / textBounds.Height;

				var barHeight = info.Height - (int)bottomMargin;
				var barCenterPoint = info.Width / 2;
				var maxCent = 100f;
				// The width spans 100 cents, from -50 at the left edge to +50 at the right; a 500
				// px width gives 5 px per cent.
				var pixelsInCent = info.Width / maxCent;

				// Vertical step per reading, so DisplayThreshold points (DisplayThreshold - 1
				// segments) fill the bar; 950 px with DisplayThreshold 20 gives 50 px.
				var speed = barHeight / (DisplayThreshold - 1f);

				// Half-width in cents of the green in-tune band, also the deviation beyond which
				// the red zone appears.
				var markerXRadius = 10;

				// On the first paint, or after a reset, history starts as an empty bitmap of bar
				// size.
				if (_oldBitmap == null)
				{
					_oldBitmap = new SKBitmap(info.Width, barHeight);
				}

				var newBitmap = new SKBitmap(info.Width, barHeight);

				using (var newBitmapCanvas = new SKCanvas(newBitmap))
				{
					newBitmapCanvas.Clear();

					// The green band covers -10 to +10 cents (40 to 60 on the 0..100 scale) for
					// the full bar height, and is redrawn under the history each frame.
					newBitmapCanvas.DrawRect(
						pixelsInCent * (maxCent / 2 - markerXRadius),
						0,
						pixelsInCent * markerXRadius * 2,
						barHeight,
						centerNotePaint);

					// Copies the old frame shifted up by one step; the top strip drops off and the
					// bottom strip is left free for the newest reading.
					newBitmapCanvas.DrawBitmap(_oldBitmap,
						new SKRect(0, speed, info.Width, barHeight),
						new SKRect(0, 0, info.Width, barHeight - speed));

					int newBitmapYTop = barHeight;
					float newBitmapYBottom = barHeight - speed;

					lock (_centValues)
					{
						// When the newest deviation is beyond ±10 cents, the bottom strip gets a
						// red block 40 cents wide. If sharp it spans 60..100 on the scale; if flat
						// it spans 0..40.
						if (_centValues.Any() &&
							Math.Abs(_centValues.Last()) > markerXRadius)
						{
							newBitmapCanvas.DrawRect(
								_centValues.Last() > 0 ?
								pixelsInCent * (maxCent / 2 + markerXRadius) : 0,
								newBitmapYBottom,
								pixelsInCent * (maxCent / 2 - markerXRadius),
								newBitmapYTop - newBitmapYBottom,
								zoneNotePaint);
						}

						// Connects the previous reading at the top of the new strip to the newest
						// at the bottom. On a 500 px width, +10 cents lands at x = 250 + 50 = 300.
						if (_centValues.Count >= 2)
						{
							float x1 = barCenterPoint + _centValues[_centValues.Count - 1] * pixelsInCent;
							float x2 = barCenterPoint + _centValues[_centValues.Count - 2] * pixelsInCent;

							newBitmapCanvas.DrawLine(x1, newBitmapYTop, x2, newBitmapYBottom, pitchLinePaint);
						}
					}
				}

				// The composed bar is drawn above the label margin.
				canvas.DrawBitmap(newBitmap, new SKRect(0, 0, info.Width, barHeight));

				// Labels mark the centre (0), right edge (+50) and left edge (-50) of the cent
				// scale.
				text = "0";
				textPaint.MeasureText(text, ref textBounds);
				float x = info.Width / 2 - textBounds.MidX;
				float y = info.Height - textBounds.Height * 0.10f;
				canvas.DrawText(text, x, y, textPaint);

				text = ((int)maxCent / 2).ToString();
				textPaint.MeasureText(text, ref textBounds);
				x = info.Width - textBounds.Width * 1.1f;
				y = info.Height - textBounds.Height * 0.10f;
				canvas.DrawText(text, x, y, textPaint);

				text = (-(int)maxCent / 2).ToString();
				textPaint.MeasureText(text, ref textBounds);
				x = textBounds.Width * 0.10f;
				y = info.Height - textBounds.Height * 0.10f;
				canvas.DrawText(text, x, y, textPaint);

				// The previous history bitmap is released, and this frame becomes the history that
				// the next paint scrolls.
				_oldBitmap?.Dispose();
				_oldBitmap = newBitmap;
			}
		}

		void NavigateToSettings()
		{
			var navigationService = SimpleIoc.Default.GetInstance<INavigationService>();

			navigationService.NavigateTo("SettingsPage");
		}

		/// <summary>
		/// Called once per pitch reading; note -1 means no note. Each reading updates both rolling
		/// windows, may raise or release recognition, updates the bound values and requests a
		/// repaint.
		/// </summary>
		public async void PitchDetected(float pitch, int note, float cents)
		{
			// Move GUI update to a background thread
			await Task.Factory.StartNew(() =>
			{
				lock (_centValues)
				{
					_centValues.Add(cents);

					// Drops the oldest value so the drawing window never exceeds DisplayThreshold
					// entries.
					if (_centValues.Count > DisplayThreshold)
					{
						_centValues.RemoveAt(0);
					}
				}

				lock (_noteBuffer)
				{
					_noteBuffer.Add(note);

					if (_noteBuffer.Count > AnswerThreshold)
					{
						_noteBuffer.RemoveAt(0);
					}

					// Votes only once the buffer is full. The most frequent value wins; on equal
					// counts, the group seen first latest wins, because the sort is stable.
					// Example with AnswerThreshold 9: six 60s and three -1s give 60 with 6 votes,
					// which reaches DetectedNoteCount.
					if (_noteBuffer.Count >= AnswerThreshold)
					{
						var foundNote = _noteBuffer
							.GroupBy(i => i)
							.OrderBy(i => i.Count())
							.Last();

						var foundNoteCount = foundNote.Count();

						if (foundNoteCount >= DetectedNoteCount
						    && foundNote.Key != -1
						    && !WaitingForUnknownNote)
						{
							var semitoneOctave = ParseSemitoneOctave(foundNote.Key);

							NoteRecognized?.Invoke(this, semitoneOctave);

							// Latches so the same held note is not reported again while it keeps
							// sounding.
							WaitingForUnknownNote = true;

							// keep last not in buffer
							_noteBuffer.RemoveAt(0);
						}
						else if (foundNoteCount >= UnknownNoteCount
						         && foundNote.Key == -1
						         && WaitingForUnknownNote)
						{
							// Enough silent readings end the latch; emptying the buffer means a
							// full new window is needed before the next recognition.
							WaitingForUnknownNote = false;

							// clear buffer
							_noteBuffer.Clear();
						}
					}
				}

				// The display values follow every reading, whether or not a note was recognized.
				Pitch = pitch;

				if (note != -1)
				{
					CurrentNote = ParseSemitoneOctave(note);
				}
				else
				{
					CurrentNote = null;
				}

				// Rounded to one decimal, so 12.46 shows as 12.5.
				LastCents = (float)Math.Round(cents, 1);

				RedrawCanvas();
			});
		}

		/// <summary>
		/// Removes the transposition, then derives the octave as note / 12 - 1. With
		/// NoteTransposition 2, note 62 becomes 60, octave 4.
		/// </summary>
		public SemitoneOctave ParseSemitoneOctave(int note)
		{
			// mod note transposition
			note -= NoteTransposition;

			return new SemitoneOctave(
				Semitone.ParseNote(note, AccidentalType.Flat),
				(note / 12) - 1);
		}

		/// <summary>
		/// Keeps the history newest-first and trims at most one item per call. With
		/// NumberOfPrevItems 0, the item added is removed again at once.
		/// </summary>
		public void AddPrevItem(TunerControlPrevItem prevItem)
		{
			if (PrevItems.Any())
			{
				PrevItems.Insert(0, prevItem);
			}
			else
			{
				PrevItems.Add(prevItem);
			}

			if (PrevItems.Count > NumberOfPrevItems)
			{
				PrevItems.RemoveAt(PrevItems.Count - 1);
			}
		}

		public bool WaitingForUnknownNote
		{
			get { return _waitingForUnknownNote; }
			set
			{
				_waitingForUnknownNote = value;
				OnPropertyChanged();
			}
		}

		/// <summary>
		/// Surface invalidation is posted to the main thread, so this can be called from the
		/// reading thread.
		/// </summary>
		public void RedrawCanvas()
		{
			Device.BeginInvokeOnMainThread(() =>
			{
				CanvasView?.InvalidateSurface();
			});
		}

		/// <summary>
		/// Returns the control to its start state, including the recognition latch and the drawn
		/// history; the next paint shows a blank surface.
		/// </summary>
		public void ResetControl()
		{
			Pitch = 0;
			CurrentNote = null;
			LastCents = 0;

			_centValues.Clear();
			_noteBuffer.Clear();
			_prevItems.Clear();
			WaitingForUnknownNote = false;

			_canvasClearRequested = true;
			_oldBitmap = null;

			RedrawCanvas();
		}
	}
}
