/*
 * Replays a fixed list of pitch readings through a PitchDetectedCallback, one entry every 150
 * milliseconds. A System.Timers.Timer drives the replay, and each tick moves a wrapping index one
 * step through the list and passes that entry's three values to the callback currently stored.
 * StartFakeData stores the callback and starts the timer, and StopFakeData stops the timer and
 * clears the callback, so readings reach a caller only between those two calls. The index is never
 * reset, so a later start carries on from where the last stop left off instead of going back to
 * the beginning.
 */
using System;
using System.Collections.Generic;
using System.Timers;
using Zendelix.Services;

namespace ChordGame.Helpers
{
    public class AudioRecorderFakeDataProvider
    {
        /// <summary>
        /// With no synchronizing object set, Elapsed is raised on a thread-pool thread, so the
        /// callback runs off the UI thread and any UI work it does has to be marshalled back by the
        /// caller.
        /// </summary>
        Timer _timer;
        /// <summary>
        /// Entries are replayed strictly in list order, and Item1, Item2 and Item3 become the
        /// callback's three arguments in that order. Consecutive entries share an Item2 value in
        /// runs, and every entry whose Item2 is -1 carries 0 as Item3.
        /// </summary>
        List<Tuple<float, int, float>> _testValues;
        /// <summary>
        /// Index of the entry sent on the latest tick. It starts at 0, but the first tick
        /// increments before reading, so the first entry sent is index 1 and index 0 is reached
        /// only after the list wraps.
        /// </summary>
        int _offset;
        /// <summary>
        /// Null whenever the provider is stopped or not yet started; the tick handler's
        /// null-conditional call turns a tick into a no-op in that state.
        /// </summary>
        PitchDetectedCallback _callback;

        public AudioRecorderFakeDataProvider()
        {
            // Reordering, adding or removing entries changes the replay sequence directly, because
            // ticks walk this list by position and the wrap length is its Count.
            _testValues = new List<Tuple<float, int, float>>() {
                new Tuple<float, int, float>(123.0984f, 47, 8.5f),
                new Tuple<float, int, float>(125.2841f, 47, 9.769231f),
                new Tuple<float, int, float>(125.2841f, 47, 10.85714f),
                new Tuple<float, int, float>(123.1844f, 47, 9.866667f),
                new Tuple<float, int, float>(144.1176f, 47, 9.866667f),
                new Tuple<float, int, float>(144.1176f, 47, 9.866667f),
                new Tuple<float, int, float>(144.1176f, 47, 9.866667f),
                new Tuple<float, int, float>(124.2253f, 47, 9.9375f),
                new Tuple<float, int, float>(123.5294f, 47, 9.411765f),
                new Tuple<float, int, float>(123.4142f, 47, 8.823529f),
                new Tuple<float, int, float>(107.824f, 47, 8.625f),
                new Tuple<float, int, float>(107.824f, 47, 8.6f),
                new Tuple<float, int, float>(107.824f, 47, 8.571428f),
                new Tuple<float, int, float>(120.7117f, 47, 4.714286f),
                new Tuple<float, int, float>(105.5024f, 47, 3.923077f),
                new Tuple<float, int, float>(107.561f, 47, 3f),
                new Tuple<float, int, float>(64.37956f, -1, 0f),
                new Tuple<float, int, float>(152.8596f, -1, 0f),
                new Tuple<float, int, float>(128.5714f, -1, 0f),
                new Tuple<float, int, float>(1116.456f, -1, 0f),
                new Tuple<float, int, float>(62.86529f, -1, 0f),
                new Tuple<float, int, float>(95.55796f, -1, 0f),
                new Tuple<float, int, float>(958.6957f, -1, 0f),
                new Tuple<float, int, float>(895.4315f, -1, 0f),
                new Tuple<float, int, float>(572.7273f, -1, 0f),
                new Tuple<float, int, float>(1050f, -1, 0f),
                new Tuple<float, int, float>(195.1327f, -1, 0f),
                new Tuple<float, int, float>(173.9645f, -1, 0f),
                new Tuple<float, int, float>(173.9645f, -1, 0f),
                new Tuple<float, int, float>(175.3479f, -1, 0f),
                new Tuple<float, int, float>(1062.651f, -1, 0f),
                new Tuple<float, int, float>(558.2278f, -1, 0f),
                new Tuple<float, int, float>(249.1525f, -1, 0f),
                new Tuple<float, int, float>(315.8678f, 63, -23.25f),
                new Tuple<float, int, float>(315.8678f, 63, -23.46154f),
                new Tuple<float, int, float>(315.2252f, 63, -23.42857f),
                new Tuple<float, int, float>(315.2252f, 63, -23.4f),
                new Tuple<float, int, float>(315.2252f, 63, -23.375f),
                new Tuple<float, int, float>(315.2252f, 63, -23.35294f),
                new Tuple<float, int, float>(315.2252f, 63, -23.33333f),
                new Tuple<float, int, float>(316.6966f, 63, -23.73684f),
                new Tuple<float, int, float>(312.9047f, 63, -23.05f),
                new Tuple<float, int, float>(318.4116f, 63, -24f),
                new Tuple<float, int, float>(316.129f, 63, 23.95f),
                new Tuple<float, int, float>(304.1379f, 63, 20.95f),
                new Tuple<float, int, float>(304.1379f, 63, 18.05f),
                new Tuple<float, int, float>(304.1379f, 63, 15.65f),
                new Tuple<float, int, float>(304.1379f, 63, 12.25f),
                new Tuple<float, int, float>(154.7368f, 63, 11.5f),
                new Tuple<float, int, float>(402.1277f, 63, 8f),
                new Tuple<float, int, float>(128.5714f, 63, 3.75f),
                new Tuple<float, int, float>(211.2575f, -1, 0f),
                new Tuple<float, int, float>(210f, 56, 20.33333f),
                new Tuple<float, int, float>(210.573f, 56, 20.61539f),
                new Tuple<float, int, float>(211.0048f, 56, 21.14286f),
                new Tuple<float, int, float>(210.8367f, 56, 21.46667f),
                new Tuple<float, int, float>(211.0048f, 56, 21.875f),
                new Tuple<float, int, float>(211.1491f, 56, 22.29412f),
                new Tuple<float, int, float>(211.0048f, 56, 22.61111f),
                new Tuple<float, int, float>(211.2936f, 56, 23f),
                new Tuple<float, int, float>(210.1668f, 56, 22.9f),
                new Tuple<float, int, float>(211.0048f, 56, 22.8f),
                new Tuple<float, int, float>(209.5012f, 56, 21.65f),
                new Tuple<float, int, float>(209.5012f, 56, 21.55f),
                new Tuple<float, int, float>(209.7503f, 56, 21.55f),
                new Tuple<float, int, float>(209.1286f, 56, 21.35f),
                new Tuple<float, int, float>(209.1286f, 56, 21.3f),
                new Tuple<float, int, float>(208.2153f, 56, 21.35f),
                new Tuple<float, int, float>(230.89f, 56, 21.31579f),
                new Tuple<float, int, float>(230.89f, 56, 21.33333f),
                new Tuple<float, int, float>(230.89f, 56, 20.94118f),
                new Tuple<float, int, float>(230.89f, 56, 21.0625f),
                new Tuple<float, int, float>(230.89f, 56, 21.2f),
                new Tuple<float, int, float>(801.8182f, 56, 20.46154f),
                new Tuple<float, int, float>(423.4568f, 68, 30.08333f),
                new Tuple<float, int, float>(422.8767f, 68, 30.15385f),
                new Tuple<float, int, float>(416.2832f, 68, 28.28572f),
                new Tuple<float, int, float>(420.2502f, 68, 27.73333f),
                new Tuple<float, int, float>(416.8242f, 68, 26.375f),
                new Tuple<float, int, float>(428.9486f, 68, 26.375f),
                new Tuple<float, int, float>(423.5859f, 68, 26.82353f),
                new Tuple<float, int, float>(422.6837f, 68, 27f),
                new Tuple<float, int, float>(422.6837f, 68, 27.27778f),
                new Tuple<float, int, float>(422.6837f, 68, 27.16667f),
                new Tuple<float, int, float>(422.0096f, 68, 26.94444f),
                new Tuple<float, int, float>(459.37f, 68, 26.64706f),
                new Tuple<float, int, float>(459.37f, 68, 26.0625f),
                new Tuple<float, int, float>(459.37f, 68, 25.8f),
                new Tuple<float, int, float>(459.37f, 68, 25.71428f),
                new Tuple<float, int, float>(424.0385f, 68, 27.07143f),
                new Tuple<float, int, float>(424.0385f, 68, 27.5f),
                new Tuple<float, int, float>(424.0385f, 68, 27.21428f),
                new Tuple<float, int, float>(302.0548f, 68, 26.75f),
                new Tuple<float, int, float>(995.6176f, 83, 19.41667f),
                new Tuple<float, int, float>(999.9672f, 83, 19.53846f),
                new Tuple<float, int, float>(1000.087f, 83, 19.64286f),
                new Tuple<float, int, float>(1000.935f, 83, 19.86667f),
                new Tuple<float, int, float>(1001.238f, 83, 20.0625f),
                new Tuple<float, int, float>(1001.561f, 83, 20.29412f),
                new Tuple<float, int, float>(1002.273f, 83, 20.55556f),
                new Tuple<float, int, float>(1008.384f, 83, 21.36842f),
                new Tuple<float, int, float>(1002.273f, 83, 21.55f),
                new Tuple<float, int, float>(1009.924f, 83, 21.4f),
                new Tuple<float, int, float>(1009.924f, 83, 22.1f),
                new Tuple<float, int, float>(1009.924f, 83, 22.85f),
                new Tuple<float, int, float>(1009.924f, 83, 24.1f),
                new Tuple<float, int, float>(1009.924f, 83, 25.35f),
                new Tuple<float, int, float>(310.5634f, 83, 26.11111f),
                new Tuple<float, int, float>(1075.61f, 83, 29.84615f),
                new Tuple<float, int, float>(339.2308f, -1, 0f),
                new Tuple<float, int, float>(46.56811f, -1, 0f),
                new Tuple<float, int, float>(41.21495f, -1, 0f),
                new Tuple<float, int, float>(186.7514f, 54, 16.08333f),
                new Tuple<float, int, float>(186.7853f, 54, 16.15385f),
                new Tuple<float, int, float>(186.7853f, 54, 16.21428f),
                new Tuple<float, int, float>(186.2724f, 54, 15.93333f),
                new Tuple<float, int, float>(186.2506f, 54, 15.6875f),
                new Tuple<float, int, float>(231.6176f, 54, 15.6875f),
                new Tuple<float, int, float>(231.6176f, 54, 15.6875f),
                new Tuple<float, int, float>(231.6176f, 54, 15.6875f),
                new Tuple<float, int, float>(231.6176f, 54, 15.6875f),
                new Tuple<float, int, float>(231.6176f, 54, 16.46667f),
                new Tuple<float, int, float>(1116.456f, -1, 0f),
                new Tuple<float, int, float>(62.86529f, -1, 0f),
                new Tuple<float, int, float>(95.55796f, -1, 0f),
                new Tuple<float, int, float>(958.6957f, -1, 0f),
                new Tuple<float, int, float>(895.4315f, -1, 0f),
                new Tuple<float, int, float>(572.7273f, -1, 0f),
                new Tuple<float, int, float>(1050f, -1, 0f),
                new Tuple<float, int, float>(195.1327f, -1, 0f),
                new Tuple<float, int, float>(173.9645f, -1, 0f),
                new Tuple<float, int, float>(173.9645f, -1, 0f),
                new Tuple<float, int, float>(175.3479f, -1, 0f),
                new Tuple<float, int, float>(1062.651f, -1, 0f),
                new Tuple<float, int, float>(558.2278f, -1, 0f),
                new Tuple<float, int, float>(249.1525f, -1, 0f),
            };

            // The timer is created here but not started, so no ticks fire until StartFakeData.
            // With AutoReset left at its default it keeps firing every 150 ms until stopped.
            _timer = new Timer(150);
            _timer.Elapsed += (sender, args) =>
            {
                // The index is incremented first and then reduced modulo the list length, which
                // keeps it in range. With N entries, when _offset is N - 1 the increment gives N,
                // and N % N is 0, so replay loops back to the first entry.
                _offset = ++_offset % _testValues.Count;
                var data = _testValues[_offset];
                // The null-conditional reads _callback once, so a stop that clears it between the
                // check and the call cannot cause a null call. A tick already running when
                // StopFakeData is called can still deliver one more reading.
                _callback?.Invoke(data.Item1, data.Item2, data.Item3);
            };
        }

        /// <summary>
        /// Storing a new callback replaces any earlier one, so only the most recent caller receives
        /// readings.
        /// </summary>
        public void StartFakeData(PitchDetectedCallback callback)
        {
            // The callback is stored before the timer starts, so the first tick already has a
            // receiver.
            _callback = callback;
            _timer.Start();
        }

        /// <summary>
        /// The index is kept, so the next StartFakeData resumes from the following entry.
        /// </summary>
        public void StopFakeData()
        {
            // The timer is stopped before the callback is cleared, so no new tick begins while a
            // receiver is still set.
            _timer.Stop();
            _callback = null;
        }
    }
}
