/*
 * Plays games through the app's own pages in an AppHarness and checks what the result page does:
 * current and best scores, the history chart, Retry, the world top, the rating prompt and the
 * review of mistakes. The helpers at the bottom find on-screen buttons by their text or
 * AutomationId, start a survival game, answer through the note grid and wait for the result page.
 * Finish depends on a wrong answer ending a survival game. State carries from step to step through
 * the App statics and Container.Instance, so each test sets the note selector mode or instrument
 * before it navigates.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using ChordGame;
using ChordGame.Models;
using ChordGame.Pages;
using Rg.Plugins.Popup.Services;
using Xamarin.Forms;
using Xunit;
using Zendelix.Dialogs;
using Zendelix.Engine;
using Zendelix.Helpers;
using Zendelix.Services;
using static ChordIQ.Tests.AppHarness;

namespace ChordIQ.Tests
{
    public class ResultsTests
    {
        // The result page after a survival game, Retry, World top from the stand-in server, Back to the tabs.
        [Fact]
        public void ResultPageKeepsTheBestScoreAndShowsTheWorldTop()
        {
            // This is the local Start below, which creates the Documents folder before the harness
            // starts the app.
            using (var app = Start())
            {
                // The user signs in before playing, so the score is sent under "ann" and the world
                // top can list her below.
                SignIn("ann");
                StartSurvival(app);
                Answer(app, true);
                var result = Finish(app);
                // One right answer and then the wrong one from Finish give score 1, best 1 and one
                // game in the history. The three numbers are checked together, so a failure shows
                // all of them.
                Assert.Equal(new[] { 1, 1, 1 }, new[] { result.CurrentScore, result.BestScore, result.GameResultHistory.Count });
                // The history chart has one entry here, matching the single game in
                // GameResultHistory.
                Assert.Single(Find<Microcharts.Forms.ChartView>(app.Shown).Single().Chart.Entries);
                Assert.Empty(PopupNavigation.Instance.PopupStack);

                // Retry opens a new survival game. Finish ends it at once with a wrong answer, so
                // the score is 0, the best stays 1 and the history grows to 2.
                PressText(app, AppResources.RetryLabel);
                Assert.IsType<GuessNoteGamePage>(app.Shown);
                result = Finish(app);
                Assert.Equal(new[] { 0, 1, 2 }, new[] { result.CurrentScore, result.BestScore, result.GameResultHistory.Count });

                PressText(app, AppResources.WorldTopLabel);
                var top = (TopScoresViewModel)app.ShownAs<TopScoresPage>().BindingContext;
                // Top scores load asynchronously, so the test waits until the list is set before
                // it reads it.
                AppHarness.WaitFor(() => top.TopScores != null);
                Assert.Equal("ann 1", string.Join(",", top.TopScores.Select(s => s.User.Username + " " + s.Score)));
                Assert.Equal(1, top.BestPosition);

                // With the server stopped, a newly opened top scores page is expected to end with
                // TopScores null rather than a list.
                app.Server.Stop();
                // The pop returns to the result page, because PressText only searches the page
                // that is shown.
                app.Shown.Navigation.PopAsync();
                PressText(app, AppResources.WorldTopLabel);
                top = (TopScoresViewModel)app.ShownAs<TopScoresPage>().BindingContext;
                AppHarness.WaitFor(() => top.TopScores == null);
                app.Shown.Navigation.PopAsync();

                // The back arrow leads to the game tabs. The sign-in is then undone, since the
                // profile lives in the container that the harness keeps.
                TapBack(app);
                AppHarness.WaitFor(() => app.Shown is GameSelectPage);
                Container.Instance.Resolve<Workspace>().Profile.Logout();
            }
        }

        // AppRater asks on the result page once the app has been started five times.
        [Fact]
        public void ResultPageAsksForARatingWhenAppRaterSays()
        {
            using (var app = Start())
            {
                // Five launches in all (the harness keeps the engine's container, so a restart doesn't count one).
                var rater = Container.Instance.Resolve<AppRater>();
                // Started is called only while the count is below five, so the count ends at
                // exactly five whatever earlier launches recorded.
                while (rater.Launches < 5)
                {
                    rater.Started();
                }
                StartSurvival(app);
                Finish(app);
                // Finish accepts either the result page or the dialog, so this wait checks that
                // the dialog is the one that came up.
                AppHarness.WaitFor(() => app.Shown is AppRaterDialog);
            }
        }

        // A marathon with two mistakes; Review steps through them: the right note on the staff, the chart of mistakes.
        [Fact]
        public void ReviewShowsTheWrongAnswersOfTheGame()
        {
            using (var app = Start())
            {
                // Note grid mode gives the page NoteCell buttons to press.
                App.NoteSelectorMode = NoteSelectorMode.NoteGrid;
                Press(Find<MainMenuButton>(app.ShownAs<GameSelectPage>()).Single(b => b.AutomationId == "staffMarathonGameButton"));
                var page = app.ShownAs<MarathonGamePage>();
                var game = (ChordGame.ViewModels.MarathonGameViewModel)page.BindingContext;
                var notes = game.CurrentNotes;
                var missed = new List<SemitoneOctave>();
                foreach (var note in notes)
                {
                    var correct = note.SemitoneOctave.Semitone;
                    // At most two notes are missed, each with a different semitone. The review
                    // below expects them in this order, each with a chart value of 1.
                    if (missed.Count < 2 && !missed.Any(m => m.Semitone.Equals(correct)))
                    {
                        // The wrong cell is chosen by semitone Value, not Equals, so another
                        // spelling of the same pitch is never pressed as the mistake.
                        Press(Find<NoteCell>(page).First(c => c.Semitone.Value != correct.Value));
                        missed.Add(note.SemitoneOctave);
                    }
                    // The right cell is pressed again until the note is marked correct, because a
                    // press can be ignored while the previous answer is still being handled.
                    AppHarness.WaitFor(() =>
                    {
                        Press(Find<NoteCell>(page).First(c => c.Semitone.Equals(correct)));
                        return note.Correct;
                    });
                }
                // A marathon ends by itself after its last note, so Finish presses nothing here.
                Finish(app);
                Assert.True(game.HasReview);

                PressText(app, AppResources.ReviewLabel);
                var review = (ChordGame.ViewModels.GameReviewViewModel)app.ShownAs<GameReviewPage>().BindingContext;
                Assert.Equal(missed[0], review.CurrentNotes.Single());
                Assert.Equal(1f, review.ChartEntries.Single().Value);
                Assert.False(review.HasPrevious);
                PressText(app, AppResources.NextLabel);
                Assert.Equal(missed[1], review.CurrentNotes.Single());
                Assert.False(review.HasNext);
                PressText(app, AppResources.PreviousLabel);
                Assert.Equal(missed[0], review.CurrentNotes.Single());
                TapBack(app);
                Assert.IsType<GameResultPage>(app.Shown);
            }
        }

        // The best score is kept per game and instrument (lowest time for the marathon); review items per game type,
        // kept over a restart and cleared by a change of instrument in Settings.
        [Fact]
        public void BestScoresAndReviewItemsAreKeptPerGame()
        {
            using (var app = Start())
            {
                // The array items run left to right and each Best builds on the score stored
                // before it. Piano survival 5 then 3 keeps 5; guitar has its own best of 2; for
                // the marathon, 40 then 50 keeps 40.
                Assert.Equal(new[] { 5, 5, 2, 40, 40 }, new[]
                {
                    Best(GameType.GuessNoteSurvival, Instrument.Piano, 5), Best(GameType.GuessNoteSurvival, Instrument.Piano, 3),
                    Best(GameType.GuessNoteSurvival, Instrument.Guitar, 2),
                    Best(GameType.MarathonStaff, Instrument.Piano, 40), Best(GameType.MarathonStaff, Instrument.Piano, 50)
                });

                // The item is saved with no wrong answers; only the number of items is checked
                // after the restart.
                var note = new GuessNoteCorrectAnswer { SemitoneOctave = new SemitoneOctave(Semitone.Values[2], 4) };
                App.SetGameReviewItems(GameType.GuessNoteSurvival, new List<GameReviewItem<GuessNoteCorrectAnswer, Semitone>>
                {
                    new GameReviewItem<GuessNoteCorrectAnswer, Semitone> { CorrectAnswer = note, WrongAnswers = new List<GameErrorItem<Semitone>>() }
                });
                app.Restart();
                // After the restart the survival game still has its one item and another game type
                // has none, so items are stored per game type.
                Assert.Equal(new[] { 1, 0 }, new[] { GameType.GuessNoteSurvival, GameType.GuessNoteTreble }
                    .Select(ChordGame.ViewModels.GameReviewViewModel.GetReviewItemsCount));

                var tabs = Find<BottomTabsPage>(app.App.MainPage).First();
                // Settings is reached through the drawer tab's menu list by tapping the row whose
                // item text is the Settings label.
                tabs.CurrentPage = tabs.Children.OfType<DrawerPage>().First();
                var menu = Find<ListView>(tabs.CurrentPage).First();
                menu.NotifyRowTapped(menu.TemplatedItems.ToList().FindIndex(c => ((ChordGame.MenuItem)c.BindingContext).Text == AppResources.SettingsLabel));
                // Changing the Instrument picker is what clears the saved review items.
                Find<Picker>(app.ShownAs<SettingsPage>()).First(p => p.Title == "Instrument").SelectedIndex = 1;
                Assert.Equal(0, ChordGame.ViewModels.GameReviewViewModel.GetReviewItemsCount(GameType.GuessNoteSurvival));
            }
        }

        // What the result page keeps of a game that ended with this score.
        private static int Best(GameType game, Instrument instrument, int score)
        {
            // The score and instrument are set on the App statics, which the result view model
            // reads when it loads.
            App.CurrentInstrument = instrument;
            App.CurrentScore = score;
            var results = App.Locator.GameResultViewModel;
            results.CurrentGameType = game;
            results.GameViewModel = App.Locator.GuessNoteGameViewModel;
            // LoadCurrentScore is waited on, so the best score is settled before it is compared
            // with the stored user score.
            results.LoadCurrentScore().Wait();
            Assert.Equal(results.BestScore, App.GetUserScore(game, instrument).BestScore);
            return results.BestScore;
        }

        // Android's Personal folder is the app's own; .NET finds it at $HOME/Documents (as host/ChordIQ.Host makes it).
        private static AppHarness Start()
        {
            // beforeStart runs before the app starts, so the folder exists the first time the app
            // writes there.
            return AppHarness.Start(beforeStart: () =>
                Directory.CreateDirectory(Path.Combine(Android.App.Application.DataDirectory, "files", "Documents")));
        }

        private static void PressText(AppHarness app, string text)
        {
            // Single makes the test fail if the label is missing or appears on two buttons.
            Press(Find<GameButton>(app.Shown).Single(b => b.Text == text));
        }

        // The arrow at the top left of the result and review pages.
        private static void TapBack(AppHarness app)
        {
            // The first image that has a gesture recognizer is taken as the back arrow.
            TapView(Find<Image>(app.Shown).First(i => i.GestureRecognizers.Count > 0));
        }

        private static void SignIn(string name)
        {
            var client = Container.Instance.Resolve<ServiceClient>();
            // Signup must return a result before Authenticate is called. Both are blocked on with
            // Result, and the token goes into the shared profile.
            Assert.NotNull(client.Signup(name + "@example.org", name, "secret1").Result);
            Container.Instance.Resolve<Workspace>().Profile.Load(client.Authenticate(name, "secret1").Result);
        }

        private static GuessNoteGameViewModel StartSurvival(AppHarness app)
        {
            // The grid mode is set so that Answer can press NoteCell buttons.
            App.NoteSelectorMode = NoteSelectorMode.NoteGrid;
            Press(Find<MainMenuButton>(app.ShownAs<GameSelectPage>()).Single(b => b.AutomationId == "guessNoteSurvivalGameButton"));
            return (GuessNoteGameViewModel)app.ShownAs<GuessNoteGamePage>().BindingContext;
        }

        // Answers through the note grid: the note shown, or another one.
        private static void Answer(AppHarness app, bool right)
        {
            var page = app.ShownAs<GuessNoteGamePage>();
            var game = (GuessNoteGameViewModel)page.BindingContext;
            var notes = game.CurrentNotes;
            var correct = notes[0].Semitone;
            // A right answer matches the semitone with Equals. A wrong one needs a different
            // Value, so an enharmonic spelling does not count as wrong.
            Press(Find<NoteCell>(page).First(c => right ? c.Semitone.Equals(correct) : c.Semitone.Value != correct.Value));
            if (right)
            {
                // This waits until the notes array is replaced, so the next Answer reads the next
                // note. A wrong answer ends the game, so no wait follows it.
                AppHarness.WaitFor(() => game.CurrentNotes != notes);
            }
        }

        // Waits for the result page to load; a survival game still on screen is ended by a wrong answer.
        private static GameResultViewModel Finish(AppHarness app)
        {
            // A survival game only ends on a mistake, so one is made if the game is still on
            // screen.
            if (app.Shown is GuessNoteGamePage)
            {
                Answer(app, false);
            }
            AppHarness.WaitFor(() => app.Shown is GameResultPage || app.Shown is AppRaterDialog, 10000);
            // The newest result page is taken from the page tree, not from Shown, because the
            // rating dialog may be on top of it.
            var result = (GameResultViewModel)Find<GameResultPage>(app.App.MainPage).Last().BindingContext;
            // The history loads after the page appears, so the view model is returned only once it
            // is filled.
            AppHarness.WaitFor(() => result.GameResultHistory != null);
            return result;
        }

    }
}
