using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Audio;
using Xunit;
using Zendelix;
using Zendelix.Dto;
using Zendelix.Engine;
using Zendelix.Engine.Services;
using Zendelix.Helpers;
using Zendelix.Midi;
using Zendelix.Sequencer;
using Zendelix.Services;

namespace ChordIQ.Tests
{
    public class EngineTests
    {
        // Settings kept in memory as JSON, so that each test has its own.
        private class MemorySettings : ISettingsManager
        {
            private readonly Dictionary<string, string> _values = new Dictionary<string, string>();
            private readonly ServiceStackSerializer _serializer = new ServiceStackSerializer();

            public T GetObject<T>(string key) => _values.TryGetValue(key, out var json) ? _serializer.FromString<T>(json) : default(T);
            public void SetObject(string key, object value) => _values[key] = _serializer.ToString(value);
            public void SetString(string key, string value) => SetObject(key, value);
        }

        [Fact]
        public void SettingsRoundTripThroughSharedPreferences()
        {
            var key = "engine_test_" + Guid.NewGuid().ToString("N");
            var bought = new DateTime(2024, 5, 1, 12, 0, 0, DateTimeKind.Utc);
            ISettingsManager settings = new SettingsManager(Android.App.Application.Context);
            settings.SetObject(key, new[] { new Product { Id = "com.zendelix.chordiq.lifetime", TransactionDate = bought } });
            settings.SetObject(key + "_on", true);

            ISettingsManager reopened = new SettingsManager(Android.App.Application.Context);
            var products = reopened.GetObject<Product[]>(key);
            Assert.Equal("com.zendelix.chordiq.lifetime", products.Single().Id);
            Assert.Equal(bought, products[0].TransactionDate.Value.ToUniversalTime());
            Assert.True(reopened.GetObject<bool>(key + "_on"));

            reopened.SetObject(key, null);
            Assert.Null(settings.GetObject<Product[]>(key));
            Assert.False(settings.GetObject<bool>(key + "_missing"));
        }

        [Fact]
        public void AppRaterAndAdOrchestratorCount()
        {
            var settings = new MemorySettings();
            var rater = new AppRater(settings, null, null, 3);
            var actions = 0;

            rater.Started();
            rater.Started();
            Assert.False(rater.DoAction(() => actions++));           // 2 launches of 3
            rater.Started();
            Assert.True(rater.DoAction(() => actions++));            // due: asks, and counts again from 0
            Assert.False(rater.DoAction(() => actions++));
            for (var i = 0; i < 3; i++) rater.Started();
            rater.OnFeedbackTapped(true);                            // feedback given: may ask again later
            Assert.True(rater.IsPromptDue);
            rater.OnRateAppTapped(false);                            // "don't show": never again
            for (var i = 0; i < 5; i++) rater.Started();
            Assert.False(rater.DoAction(() => actions++));
            Assert.Equal(1, actions);
        }

        [Fact]
        public void PlayChordSendsTheChordNotesWithTheirTimes()
        {
            var output = new AudioOutput();
            var player = new PlatformPlayer(null, new MidiService(), new Settings()) { Output = output };

            // D major, first inversion, as the chord service builds it: F#4 A4 D5.
            player.PlayChord(new EventChord { Root = Semitone.D, Formula = new[] { 6, 9, 14 }, Inversion = 1 }, 0, 120, 500, 4);
            var on = output.Events.Where(e => e.On).ToList();
            var off = output.Events.Where(e => !e.On).ToList();
            Assert.Equal(new[] { 66, 69, 74 }, on.Select(e => e.Note));
            Assert.Single(on.Select(e => e.TimeMs).Distinct());
            Assert.All(off, e => Assert.Equal(on[0].TimeMs + 500, e.TimeMs));
            Assert.Equal(PlayerState.Playing, player.State);

            // A guitar chord (fret + string tuning, low E = 28) strummed 20 ms apart at 60 bpm: times double.
            output.Events.Clear();
            var guitar = new GuitarChordsService.GuitarChordDescriptor { Notes = new[] { 28 + 0, 33 + 2, 38 + 2 } };
            player.PlayChord(guitar, 20, 60, 1500, 4);
            on = output.Events.Where(e => e.On).ToList();
            Assert.Equal(new[] { 40, 47, 52 }, on.Select(e => e.Note));
            Assert.Equal(new long[] { 0, 40, 80 }, on.Select(e => e.TimeMs - on[0].TimeMs));
            Assert.Equal(on[2].TimeMs + 3000, output.Events.Last().TimeMs);

            player.Stop().Wait();                                                     // silences all six, still sounding
            Assert.Equal(new[] { 40, 47, 52, 66, 69, 74 }, output.Events.Where(e => !e.On && e.TimeMs < on[0].TimeMs + 100).Select(e => e.Note).OrderBy(n => n));
            Assert.Equal(PlayerState.Stopped, player.State);
        }

        [Fact]
        public void RecorderTurnsPitchIntoNoteAndCents()
        {
            var microphone = new Microphone();
            var player = new PlatformPlayer(null, new MidiService(), new Settings()) { Microphone = microphone };
            var heard = new List<Tuple<float, int, float>>();
            player.StartRecorder((pitch, note, cents) => heard.Add(Tuple.Create(pitch, note, cents)));

            microphone.Feed(440f);
            microphone.Feed(123.0984f);
            microphone.Feed(0f);
            player.StopRecorder();
            microphone.Feed(440f);

            Assert.Equal(new[] { 69, 47, -1 }, heard.Select(h => h.Item2));
            Assert.Equal(0f, heard[0].Item3, 2);
            Assert.Equal(-5.2f, heard[1].Item3, 1);             // B2 is 123.47 Hz
        }

        [Fact]
        public async Task ServiceClientTalksToTheStandInServer()
        {
            var server = new ChordIQServer.Server();
            server.Start();
            var previousUrl = ServiceClient.BaseUrl;
            try
            {
                ServiceClient.BaseUrl = server.BaseUrl;
                var workspace = new Workspace(new Profile(new MemorySettings()), "ChordIQ", "com.example.chordiq.android");
                var client = new ServiceClient("https://www.chordiq.example", new ServiceStackSerializer(), workspace);

                Assert.Equal("ok", await client.GetStatus());
                Assert.NotNull(await client.Signup("anna@example.org", "anna", "secret1"));
                Assert.Null(await client.Signup("anna@example.org", "anna2", "secret1"));   // email taken

                Assert.Null(await client.Authenticate("anna", "wrong"));
                var profile = await client.Authenticate("anna", "secret1");
                Assert.Equal("anna", profile.UserName);
                workspace.Profile.Load(profile);
                Assert.True(workspace.Profile.IsAuthenticated);
                Assert.False(workspace.Profile.IsPowered);

                Assert.True(await client.PostUserScore("board_treble", 42, false));
                Assert.True(await client.PostUserScore("board_treble", 17, false));         // the best score stays
                var scores = await client.GetUserScores("board_treble", false);
                Assert.Equal(42, scores.BestScore);
                Assert.Equal(1, scores.BestPosition);
                Assert.Equal("anna", scores.Top3.Single().User.Username);
                Assert.Empty((await client.GetUserScores("board_treble", true)).Top3);     // marathon is another board

                Assert.NotNull(await client.SendFeedback("Great app"));
                Assert.Equal("Great app", server.Feedback.Single());

                workspace.Profile.Logout();
                Assert.False(await client.PostUserScore("board_treble", 50, false));        // signed out: refused
            }
            finally
            {
                ServiceClient.BaseUrl = previousUrl;
                server.Stop();
            }
        }

        [Fact]
        public void ValidationHelperChecks()
        {
            Assert.True(ValidationHelper.ValidateEmail("anna@example.org"));
            Assert.False(ValidationHelper.ValidateEmail("anna@example"));
            Assert.False(ValidationHelper.ValidateEmail("anna example.org"));

            Assert.True(ValidationHelper.ValidateUsername("anna_b.1", false));
            Assert.False(ValidationHelper.ValidateUsername("an", false));
            Assert.False(ValidationHelper.ValidateUsername("anna!", false));
            Assert.True(ValidationHelper.ValidateUsername("anna!", true));                 // "@anna!" in running text

            Assert.True(ValidationHelper.ValidatePassword("secret1"));
            Assert.False(ValidationHelper.ValidatePassword("12345"));

            Assert.True(ValidationHelper.ValidateLink("www.example.org"));
            Assert.True(ValidationHelper.ValidateLink("https://example.org/a"));
            Assert.False(ValidationHelper.ValidateLink("example"));
        }
    }
}
