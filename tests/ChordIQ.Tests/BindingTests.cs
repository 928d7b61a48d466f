using System.Linq;
using Android.Runtime;
using Com.Sollaza.Svgandroid;
using Com.Tenjin.Android;
using JavaSide;
using JP.Valtelio.Driver;
using JP.Valtelio.Driver.Midi.Device;
using Xunit;

namespace ChordIQ.Tests
{
    // Tests that play the stand-in USB MIDI keyboard or read JavaHost's log share this collection, so they run one at a time.
    [CollectionDefinition("Android host")]
    public class AndroidHostCollection
    {
    }

    [Collection("Android host")]
    public class BindingTests
    {
        [Fact]
        public void SvgParserCallReachesTheJavaStandIn()
        {
            var path = SVGParser.ParsePath("M 0 0 L 10 20 Z");

            var call = JavaHost.Calls.Last(c => c.Method == "parsePath");
            Assert.Equal("com/sollaza/svgandroid/SVGParser", call.ClassName);
            Assert.Equal("(Ljava/lang/String;)Landroid/graphics/Path;", call.Signature);
            Assert.Equal(new object[] { "M 0 0 L 10 20 Z" }, call.Arguments);
            Assert.NotNull(path);
        }

        [Fact]
        public void TenjinConnectReachesTheJavaStandIn()
        {
            var context = Android.App.Application.Context;

            var sdk = TenjinSDK.GetInstance(context, "binding-test-key");
            sdk.Connect();

            var getInstance = JavaHost.Calls.Last(c => c.Method == "getInstance");
            Assert.Equal("com/tenjin/android/TenjinSDK", getInstance.ClassName);
            Assert.Equal(new object[] { context, "binding-test-key" }, getInstance.Arguments);
            Assert.Contains(JavaHost.Calls, c => c.Method == "connect" && c.Signature == "()V" && c.Instance == sdk.Handle);
        }

        [Fact]
        public void KeyPressedOnTheKeyboardReachesTheEventHandler()
        {
            UsbMidiKeyboard.Attach();
            var watcher = new DeviceWatcher(Android.App.Application.Context);
            var handler = new NoteHandler();
            try
            {
                Assert.True(DeviceWatcher.IsSupported(Android.App.Application.Context));
                watcher.SetEventHandler(handler);

                UsbMidiKeyboard.PressKey(61, 90, 2);
                UsbMidiKeyboard.ReleaseKey(61, 2);

                Assert.Equal("on 61 ch2 v90 off 61 ch2", handler.Played.Trim());
                Assert.NotNull(handler.Device);
            }
            finally
            {
                watcher.UnsetEventHandler();
                UsbMidiKeyboard.Detach();
            }
        }

        class NoteHandler : Java.Lang.Object, IDeviceWatcherEventHandler
        {
            public string Played { get; private set; } = "";
            public MidiInputDevice Device { get; private set; }

            public void OnMidiNoteOn(MidiInputDevice p0, int p1, int p2, int p3, int p4)
            {
                Device = p0;
                Played += " on " + p3 + " ch" + p2 + " v" + p4;
            }

            public void OnMidiNoteOff(MidiInputDevice p0, int p1, int p2, int p3, int p4) => Played += " off " + p3 + " ch" + p2;
            public void OnDeviceAttached(Android.Hardware.Usb.UsbDevice p0) { }
            public void OnDeviceDetached(Android.Hardware.Usb.UsbDevice p0) { }
            public void OnMidiCableEvents(MidiInputDevice p0, int p1, int p2, int p3, int p4) { }
            public void OnMidiChannelAftertouch(MidiInputDevice p0, int p1, int p2, int p3) { }
            public void OnMidiControlChange(MidiInputDevice p0, int p1, int p2, int p3, int p4) { }
            public void OnMidiInputDeviceAttached(MidiInputDevice p0) { }
            public void OnMidiInputDeviceDetached(MidiInputDevice p0) { }
            public void OnMidiMiscellaneousFunctionCodes(MidiInputDevice p0, int p1, int p2, int p3, int p4) { }
            public void OnMidiNRPNReceived(MidiInputDevice p0, int p1, int p2, int p3, int p4, int p5) { }
            public void OnMidiOutputDeviceAttached(MidiOutputDevice p0) { }
            public void OnMidiOutputDeviceDetached(MidiOutputDevice p0) { }
            public void OnMidiPitchWheel(MidiInputDevice p0, int p1, int p2, int p3) { }
            public void OnMidiPolyphonicAftertouch(MidiInputDevice p0, int p1, int p2, int p3, int p4) { }
            public void OnMidiProgramChange(MidiInputDevice p0, int p1, int p2, int p3) { }
            public void OnMidiRPNReceived(MidiInputDevice p0, int p1, int p2, int p3, int p4, int p5) { }
            public void OnMidiReset(MidiInputDevice p0, int p1) { }
            public void OnMidiSingleByte(MidiInputDevice p0, int p1, int p2) { }
            public void OnMidiSystemCommonMessage(MidiInputDevice p0, int p1, byte[] p2) { }
            public void OnMidiSystemExclusive(MidiInputDevice p0, int p1, byte[] p2) { }
        }
    }
}
