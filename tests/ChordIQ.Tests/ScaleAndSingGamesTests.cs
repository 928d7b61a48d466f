using System;
using System.Linq;
using ChordGame;
using ChordGame.Controls;
using ChordGame.Droid;
using ChordGame.Pages;
using ChordGame.ViewModels;
using Plugin.InAppBilling;
using Plugin.Permissions;
using Plugin.Permissions.Abstractions;
using Xamarin.Forms;
using Xunit;
using Zendelix.Services;

namespace ChordIQ.Tests
{
    /// <summary>
    /// Scale, play-scale and sing games, with the microphone permission set through
    /// PermissionsImplementation.
    /// </summary>
    public class ScaleAndSingGamesTests
    {
        [Fact]
        public void ScalesAreGuessedAndPlayedFromTheSelectedLibrary()
        {
            using (var app = AppHarness.Start())
            {
                // Scales tab: the piano shows a scale of the library; its name is picked.
                app.PressGame("scales", "custom_scale_game");
                AppHarness.PressPractice(app.Shown);
                var guess = (CustomScaleGameViewModel)app.ShownAs<CustomScaleGamePage>().BindingContext;
                // The library holds these two scales, in this order.
                Assert.Equal(new[] { "Major", "Natural Minor" }, guess.Scales.Values.Select(s => s.Name));
                // Two right names in a row (the second counts once the result popup has moved on): 1 + 2 points.
                AppHarness.WaitFor(() =>
                {
                    // Presses the current scale's name each round until the score reaches 3.
                    PressScale(app, guess.Scales.Values.First(s => s.ScaleId == guess.CurrentPianoScale.Id).Name);
                    return guess.Score == 3;
                });

                // Staff tab, scales named with their root: the scale drawn on the staff; a wrong name is kept for review.
                app.PressGame("staff", "customChordStaffGameButton");
                var settingsPage = app.ShownAs<CustomScaleSettingsPage>();
                settingsPage.Descendants().OfType<Switch>().Single().IsToggled = false;
                AppHarness.PressPractice(app.Shown);
                var staff = app.ShownAs<CustomScaleGamePage>();
                var onStaff = (CustomScaleGameViewModel)staff.BindingContext;
                Assert.Equal(new[] { "C Major", "C Natural Minor" }, onStaff.Scales.Values.Select(s => s.Name));
                Assert.Equal(onStaff.CurrentPianoScale, staff.Descendants().OfType<StaffViewWrapper>().Single().Scale);
                // Single throws unless exactly one staff wrapper is shown.
                Assert.Same(Brireria.Music.Model.Clef.Bass, AppHarness.Drawn(staff).FirstStaff.Clef);   // the clef chosen (Bass at first)
                PressScale(app, onStaff.Scales.Values.First(s => s.ScaleId != onStaff.CurrentPianoScale.Id).Name);
                Assert.True(onStaff.HasReview);
                // Setting the remaining time to 1 ends the game.
                onStaff.TimeToEndInt = 1;                                   // the game's time runs out
                AppHarness.WaitFor(() => app.Shown is GameResultPage);

                // Play the named scale: its keys are tapped on the piano, from the root up.
                app.PressGame("scales", "play_scale_game");
                AppHarness.PressPractice(app.Shown);
                var page = app.ShownAs<PlayScaleGamePage>();
                var play = (PlayCustomScaleGameViewModel)page.BindingContext;
                var named = play.CurrentScaleName;
                // The native piano behind the Forms wrapper, reached through its renderer.
                var piano = ((PianoViewRenderer)Xamarin.Forms.Platform.Android.Platform.GetRenderer(page.Descendants().OfType<PianoViewWrapper>().Single())).Control;
                foreach (var note in play.CurrentPianoScale.FormulaAsInts)
                {
                    // Shifted up one octave: formula value 0 taps key 12, the C of octave1.
                    TapKey(piano, note + 12);
                }
                Assert.StartsWith("C ", named);
                Assert.True(play.Score > 0);
            }
        }

        [Fact]
        public void ANoteSungIntoTheMicrophoneAnswersTheNoteShown()
        {
            using (var app = AppHarness.Start())
            {
                // AnswerStatus is static; finally grants it back for later tests.
                try
                {
                    // Refused microphone: a toast, and the game does not start.
                    PermissionsImplementation.AnswerStatus = PermissionStatus.Denied;
                    var toasts = Android.Widget.Toast.Shown.Count;
                    app.PressGame("sing_or_play", "guessNoteTrebleAndBassGameButton");
                    AppHarness.WaitFor(() => Android.Widget.Toast.Shown.Count > toasts);
                    Assert.IsType<GameSelectPage>(app.Shown);

                    // Granted: the pitch heard goes through the tuner and answers the note on the staff.
                    PermissionsImplementation.AnswerStatus = PermissionStatus.Granted;
                    app.PressGame("sing_or_play", "guessNoteTrebleAndBassGameButton");
                    AppHarness.WaitFor(() => app.Shown is GuessNoteGamePage);
                    var game = (GuessNoteGameViewModel)app.Shown.BindingContext;
                    var tuner = app.Shown.Descendants().OfType<TunerControl>().Single();
                    var asked = game.CurrentNotes.Single();
                    // Example: C4 is (4+1)×12+0 = 60, and 440×2^((60−69)/12) ≈ 261.6 Hz.
                    var midi = (asked.Octave + 1) * 12 + asked.Semitone.Value;
                    // Fed many times because a single pitch is not named, as
                    // AHeldPitchBecomesOneNote shows.
                    for (int i = 0; i < 20; i++)
                    {
                        Audio.Microphone.Default.Feed((float)(440 * Math.Pow(2, (midi - 69) / 12.0)));
                    }
                    AppHarness.WaitFor(() => game.Score > 0);
                    // The tuner's only answer has the pitch asked for.
                    Assert.True(asked.NoteAndOctaveEquals(tuner.PrevItems.Single().UserAnswer));

                    // Practice is Pro: an unpaid user is sent to the Pro page first.
                    app.PressGame("sing_or_play", "guessNotePracticeGameButton");
                    AppHarness.WaitFor(() => app.Shown is GuessNoteSettingsPage);
                    AppHarness.PressPractice(app.Shown);
                    app.BecomePro();
                    AppHarness.PressPractice(app.Shown);
                    Assert.Equal(GameType.SingOrPlayPractice, ((GuessNoteGameViewModel)app.ShownAs<GuessNoteGamePage>().BindingContext).CurrentGameType);
                }
                finally
                {
                    PermissionsImplementation.AnswerStatus = PermissionStatus.Granted;
                }
            }
        }

        [Fact]
        public void AHeldPitchBecomesOneNote()
        {
            // The tuner names a note once most of the last pitches agree, then waits for silence before the next.
            var tuner = new TunerControl { AnswerThreshold = 6, DisplayThreshold = 100, NoteTransposition = 2 };
            var heard = new System.Collections.Generic.List<SemitoneOctave>();
            tuner.NoteRecognized += (s, note) => heard.Add(note);
            // NoteTransposition 2 turns 62 into C4 and 64 into D4. The stray 61 doesn't block C4,
            // and 64 again after the silence adds nothing.
            var notes = new[] { 62, 61, 62, 62, 62, 62, 62, 62, 64, 64, 64, 64, 64, 64, -1, -1, -1, 64, 64, 64, 64, 64, 64 };
            for (int i = 0; i < notes.Length; i++)
            {
                // Each pitch carries its index, and the wait until Pitch shows it keeps samples
                // from overlapping.
                tuner.PitchDetected(i + 1, notes[i], 0);
                AppHarness.WaitFor(() => tuner.Pitch == i + 1);
            }
            Assert.Equal(new[] { "C4", "D4" }, heard.Select(n => n.Semitone.Name + n.Octave));
        }

        // The game's answer button of the scale so named.
        private static void PressScale(AppHarness app, string name)
        {
            AppHarness.Press(app.Shown.Descendants().OfType<GameButton>().Single(b => b.Text == name));
        }

        // Taps a piano key (note 0 = the lowest C) as a finger would.
        private static void TapKey(Zendelix.PianoView piano, int note)
        {
            var octaves = new[] { Zendelix.Resource.Id.octave0, Zendelix.Resource.Id.octave1, Zendelix.Resource.Id.octave2, Zendelix.Resource.Id.octave3 };
            var keys = new[] { Zendelix.Resource.Id.keyC, Zendelix.Resource.Id.keyCSharp, Zendelix.Resource.Id.keyD, Zendelix.Resource.Id.keyDSharp, Zendelix.Resource.Id.keyE, Zendelix.Resource.Id.keyF,
                Zendelix.Resource.Id.keyFSharp, Zendelix.Resource.Id.keyG, Zendelix.Resource.Id.keyGSharp, Zendelix.Resource.Id.keyA, Zendelix.Resource.Id.keyASharp, Zendelix.Resource.Id.keyB };
            // note/12 picks one of four octave containers, so only notes 0–47 exist. Higher ones
            // throw.
            piano.FindViewById(Zendelix.Resource.Id.octaveContainer).FindViewById(octaves[note / 12]).FindViewById(keys[note % 12]).PerformClick();
        }
    }
}
