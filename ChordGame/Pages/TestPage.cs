/*
 * A test page that builds a single C major guitar chord fingering and places it in the top-left
 * corner of a clipped layout. The layout fills the upper half of the page. The constructor fills a
 * fixed list of pitch deviation values before building the interface, so the list exists before
 * any timer could read it. ConfigTimer cycles through that list and feeds one value per tick to a
 * tuner control's PitchDetected. Nothing shown here calls ConfigTimer.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Timers;
using ChordGame.Controls;
using ChordGame.Models;
using ChordGame.ModuleDependency;
using Zendelix.Bluetooth.Models;
using Zendelix.Helper;
using Zendelix.Screens;
using Zendelix.Screens.Popups;
using Zendelix.Sequencer;
using Zendelix.Services;
using Zendelix.Services.Scales;
using Zendelix.Services.Uml;
using Xamarin.Forms;

namespace ChordGame.Pages
{
  public class TestPage : GameBasePage
  {
    /// <summary>
    /// Tuner control that ConfigTimer passes the test values to.
    /// </summary>
    private TunerControl _testView;
    private RelativeLayout _testWrapperLayout;
    private Timer _timer;


    /// <summary>
    /// Fixed sequence of deviation values, replayed in order by the timer.
    /// </summary>
    private List<float> _testValues;
    /// <summary>
    /// Index of the last value sent. Because it advances before reading, index 0 is reached only
    /// after the first wrap-around.
    /// </summary>
    private int _offset;
    public TestPage()
    {
      _testValues = new List<float>() { 21, -5, -4, -18, 13, -13, -9, -11, -14, -21, 12, 5, 25, 22, 23, 15, -24, 20, -15, 11, -17, -22, 6, -6, -3, -19, 18, 9, 24, 7, -1, 16, -7, 3, 17, -16, -25, 8, 2, -23, -12, 4, 10, 1, 14, -2, -10, -20, -8, 19, 21, -5, -4, -18, 13, -13, -9, -11, -14, -21, 12, 5, 25, 22, 23, 15, -24, 20, -15, 11, -17, -22, 6, -6, -3, -19, 18, 9, 24, 7, -1, 16, -7, 3, 17, -16, -25, 8, 2, -23, -12, 4, 10, 1, 14, -2, -10, -20, -8, 19, 21, -5, -4, -18, 13, -13, -9, -11, -14, -21, 12, 5, 25, 22, 23, 15, -24, 20, -15, 11, -17, -22, 6, -6, -3, -19, 18, 9, 24, 7, -1, 16, -7, 3, 17, -16, -25, 8, 2, -23, -12, 4, 10, 1, 14, -2, -10, -20, -8, 19, 21, -5, -4, -18, 13, -13, -9, -11, -14, -21, 12, 5, 25, 22, 23, 15, -24, 20, -15, 11, -17, -22, 6, -6, -3, -19, 18, 9, 24, 7, -1, 16, -7, 3, 17, -16, -25, 8, 2, -23, -12, 4, 10, 1, 14, -2, -10, -20, -8, 19 };
      SetupUserInterface();
    }
    protected override void SetupUserInterface()
    {
      base.SetupUserInterface();




      // Clipping keeps the chord drawing inside the wrapper's bounds.
      _testWrapperLayout = new RelativeLayout { IsClippedToBounds = true };
      var service = this.Resolve<ChordService>();

      var guitar_service = this.Resolve<GuitarChordsService>();
      // The same C major chord is built twice, once as a formula for the fingering lookup and once
      // as an event chord, and both go into the wrapper.
      var major = service.Major.ToFormula(Semitone.C);

      var eventChord = service.Major.ToEventChord(Semitone.C);

      var chord = new GuitarChordFingeringWrapper(guitar_service.GetChordFingering(major), eventChord, guitar_service.Tuning);

      // The wrapper sits 5 units from the left and 10 from the top, is 10 units narrower than its
      // parent, and takes half the parent's height.
      FirstContentLayout.Children.Add(_testWrapperLayout,
        Constraint.Constant(5),
        Constraint.Constant(10),
        Constraint.RelativeToParent(p => p.Width - 10),
        Constraint.RelativeToParent(p => (p.Height * 0.5))
      );

      // Relative constraints are only re-evaluated on layout, so each size change forces the
      // parent to lay out again.
      _testWrapperLayout.SizeChanged += (sender, e) => FirstContentLayout.ForceLayout();

      // The chord takes one third of the wrapper's width and half its height.
      _testWrapperLayout.Children.Add(chord,
   Constraint.Constant(0),
   Constraint.Constant(0),
   Constraint.RelativeToParent(p => p.Width / 3),
   Constraint.RelativeToParent(p => p.Height / 2)
 );

      chord.SizeChanged += (sender, e) => _testWrapperLayout.ForceLayout();
    }
    private void ConfigTimer()
    {
      var useA4 = true;
      _timer = new Timer(100);
      _timer.Elapsed += (sender, args) =>
      {
        // Modulo keeps the index inside the list. With N values, index N-1 plus one wraps back to
        // 0.
        _offset = (_offset + 1) % (_testValues.Count);
        // The first two arguments are fixed; only the third changes from tick to tick.
        _testView.PitchDetected(440, 69, _testValues[_offset]);
        // Every 20th index flips useA4. The lambda captures useA4, so its value carries over from
        // one tick to the next.
        if (_offset % 20 == 0)
        {
          var currentChord = useA4 ? new SemitoneOctave(Semitone.A, 4) : new SemitoneOctave(Semitone.C, 3);
          useA4 = !useA4;
        }
      };
      _timer.Start();
    }
  }
}
