using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using ChordGame;
using ChordGame.Pages;
using Rg.Plugins.Popup.Services;
using Xamarin.Forms;
using Xunit;
using Zendelix.Dialogs;
using Zendelix.Engine;
using Zendelix.Helpers;
using Zendelix.Services;

namespace ChordIQ.Tests
{
    public class ResultsTests
    {
        // J15: the result page after a survival game, Retry, World top from the stand-in server, Back to the tabs.
        [Fact]
        public void ResultPageKeepsTheBestScoreAndShowsTheWorldTop()
        {
            using (var app = Start())
            {
                SignIn("ann");
                var game = StartSurvival(app);
                Answer(game, true);
                var result = Finish(app, game);
                Assert.Equal(new[] { 1, 1, 1 }, new[] { result.CurrentScore, result.BestScore, result.GameResultHistory.Count });
                Assert.Single(Find<Microcharts.Forms.ChartView>(app.Shown).Single().Chart.Entries);
                Assert.Empty(PopupNavigation.Instance.PopupStack);

                result.RetryCommand.Execute(null);
                Assert.IsType<GuessNoteGamePage>(app.Shown);
                result = Finish(app, game);
                Assert.Equal(new[] { 0, 1, 2 }, new[] { result.CurrentScore, result.BestScore, result.GameResultHistory.Count });

                result.TopScoresCommand.Execute(null);
                var top = (TopScoresViewModel)app.ShownAs<TopScoresPage>().BindingContext;
                AppHarness.WaitFor(() => top.TopScores != null);
                Assert.Equal("ann 1", string.Join(",", top.TopScores.Select(s => s.User.Username + " " + s.Score)));
                Assert.Equal(1, top.BestPosition);

                app.Server.Stop();
                app.Shown.Navigation.PopAsync();
                result.TopScoresCommand.Execute(null);
                top = (TopScoresViewModel)app.ShownAs<TopScoresPage>().BindingContext;
                AppHarness.WaitFor(() => top.TopScores == null);
                app.Shown.Navigation.PopAsync();

                result.BackButtonCommand.Execute(null);
                AppHarness.WaitFor(() => app.Shown is GameSelectPage);
                Container.Instance.Resolve<Workspace>().Profile.Logout();
            }
        }

        // J15: AppRater asks on the result page once the app has been started five times.
        [Fact]
        public void ResultPageAsksForARatingWhenAppRaterSays()
        {
            using (var app = Start())
            {
                // Five launches in all (the harness keeps the engine's container, so a restart doesn't count one).
                var rater = Container.Instance.Resolve<AppRater>();
                while (rater.Launches < 5)
                {
                    rater.Started();
                }
                Finish(app, StartSurvival(app));
                Assert.IsType<AppRaterDialog>(app.Shown);
            }
        }

        // J16: Review steps through the game's wrong answers: the right note on the staff and the chart of mistakes.
        [Fact]
        public void ReviewShowsTheWrongAnswersOfTheGame()
        {
            using (var app = Start())
            {
                var game = StartSurvival(app);
                var first = game.CurrentNotes[0];
                var result = Finish(app, game);
                result.RetryCommand.Execute(null);
                var second = game.CurrentNotes[0];
                result = Finish(app, game);

                result.ReviewCommand.Execute(null);
                var review = (ChordGame.ViewModels.GameReviewViewModel)app.ShownAs<GameReviewPage>().BindingContext;
                var expected = new List<SemitoneOctave> { first };
                if (!second.Semitone.Equals(first.Semitone))
                {
                    expected.Add(second);
                }
                Assert.Equal(first, review.CurrentNotes.Single());
                Assert.Equal(first.Semitone.Value + 1, (int)review.ChartEntries.Single().Value + first.Semitone.Value);
                Assert.Equal(expected.Count > 1, review.HasNext);
                if (expected.Count > 1)
                {
                    review.NextButtonCommand.Execute(null);
                    Assert.Equal(second, review.CurrentNotes.Single());
                    Assert.True(review.HasPrevious);
                    review.PreviousButtonCommand.Execute(null);
                    Assert.Equal(first, review.CurrentNotes.Single());
                }
                review.BackButtonCommand.Execute(null);
                Assert.IsType<GameResultPage>(app.Shown);
            }
        }

        // Android's Personal folder is the app's own; .NET finds it at $HOME/Documents (as host/ChordIQ.Host makes it).
        private static AppHarness Start()
        {
            return AppHarness.Start(beforeStart: () =>
                Directory.CreateDirectory(Path.Combine(Android.App.Application.DataDirectory, "files", "Documents")));
        }

        private static void SignIn(string name)
        {
            var client = Container.Instance.Resolve<ServiceClient>();
            Assert.NotNull(client.Signup(name + "@example.org", name, "secret1").Result);
            Container.Instance.Resolve<Workspace>().Profile.Load(client.Authenticate(name, "secret1").Result);
        }

        private static GuessNoteGameViewModel StartSurvival(AppHarness app)
        {
            App.NoteSelectorMode = NoteSelectorMode.NoteGrid;
            var select = (GameSelectBaseViewModel)app.ShownAs<GameSelectPage>().BindingContext;
            select.Items.SelectMany(g => g).Single(i => i.AutomationId == "guessNoteSurvivalGameButton").Command.Execute(null);
            return (GuessNoteGameViewModel)app.ShownAs<GuessNoteGamePage>().BindingContext;
        }

        // Answers through the note grid: the note shown, or another one.
        private static void Answer(GuessNoteGameViewModel game, bool right)
        {
            var notes = game.CurrentNotes;
            var correct = notes[0].Semitone;
            game.NoteButtonTouchCommand.Execute(right ? correct : Semitone.Values.First(s => s.Value != correct.Value));
            if (right)
            {
                AppHarness.WaitFor(() => game.CurrentNotes != notes);
            }
        }

        // A wrong answer ends a survival game: waits for the result page to load.
        private static GameResultViewModel Finish(AppHarness app, GuessNoteGameViewModel game)
        {
            Answer(game, false);
            AppHarness.WaitFor(() => Find<GameResultPage>(app.App.MainPage).Any(), 10000);
            var result = (GameResultViewModel)Find<GameResultPage>(app.App.MainPage).First().BindingContext;
            AppHarness.WaitFor(() => result.GameResultHistory != null && result.CurrentRank != null);
            return result;
        }

        private static IEnumerable<T> Find<T>(Element root) where T : Element
        {
            if (root is T hit)
            {
                yield return hit;
            }
            var children = root is NavigationPage nav ? nav.Navigation.NavigationStack.Cast<Element>() : root.LogicalChildren;
            foreach (var child in children)
            {
                foreach (var found in Find<T>(child))
                {
                    yield return found;
                }
            }
        }
    }
}
