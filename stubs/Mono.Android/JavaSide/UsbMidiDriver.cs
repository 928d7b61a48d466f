// Stand-in for the Java side of the USB MIDI driver (jp.valtelio.driver.DeviceWatcher) and for a USB MIDI keyboard.
// The host and the tests play the keyboard; DeviceWatcher hands its notes to the handler the app gave it,
// calling back through the binding's own [Register] connector and n_ method, as Java would.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Runtime;

namespace JavaSide
{
    public static class UsbMidiDriver
    {
        public const string DeviceWatcherClass = "jp/valtelio/driver/DeviceWatcher";
        public const string InputDeviceClass = "jp/valtelio/driver/midi/device/MidiInputDevice";
        const string DeviceSignature = "(Ljp/valtelio/driver/midi/device/MidiInputDevice;)V";
        const string NoteSignature = "(Ljp/valtelio/driver/midi/device/MidiInputDevice;IIII)V";

        // Watcher instance handle -> the handler handle it was given (Zero while none).
        static readonly Dictionary<IntPtr, IntPtr> _watchers = new Dictionary<IntPtr, IntPtr>();

        internal static void Register()
        {
            JavaHost.RegisterStandIn(DeviceWatcherClass, Answer);
        }

        static object Answer(JniCall call)
        {
            lock (_watchers)
            {
                switch (call.Method)
                {
                    case "isSupported":
                        return UsbMidiKeyboard.IsAttached;
                    case "<init>":
                        _watchers[call.Instance] = IntPtr.Zero;
                        break;
                    case "setEventHandler":
                        _watchers[call.Instance] = JavaHost.HandleOf(call.Arguments[0]);
                        break;
                    case "unsetEventHandler":
                        _watchers[call.Instance] = IntPtr.Zero;
                        break;
                    case "Destroy":
                        _watchers.Remove(call.Instance);
                        break;
                }
                return null;
            }
        }

        internal static void Send(string method, string signature, params object[] arguments)
        {
            List<IntPtr> handlers;
            lock (_watchers)
            {
                handlers = _watchers.Values.Where(h => h != IntPtr.Zero).ToList();
            }
            foreach (var handler in handlers)
            {
                JavaHost.CallManaged(handler, method, signature, arguments);
            }
        }

        internal static void NoteOn(IntPtr device, int channel, int note, int velocity)
        {
            Send("onMidiNoteOn", NoteSignature, device, 0, channel, note, velocity);
        }

        internal static void NoteOff(IntPtr device, int channel, int note, int velocity)
        {
            Send("onMidiNoteOff", NoteSignature, device, 0, channel, note, velocity);
        }

        internal static void DeviceAttached(IntPtr device, bool attached)
        {
            Send(attached ? "onMidiInputDeviceAttached" : "onMidiInputDeviceDetached", DeviceSignature, device);
        }
    }

    // The keyboard plugged into the USB port: attach it before the activity starts so DeviceWatcher.IsSupported answers true.
    public static class UsbMidiKeyboard
    {
        static IntPtr _device;

        public static bool IsAttached => _device != IntPtr.Zero;

        public static void Attach()
        {
            if (!IsAttached)
            {
                _device = JavaHost.NewInstance(UsbMidiDriver.InputDeviceClass);
                UsbMidiDriver.DeviceAttached(_device, true);
            }
        }

        public static void Detach()
        {
            if (IsAttached)
            {
                UsbMidiDriver.DeviceAttached(_device, false);
                _device = IntPtr.Zero;
            }
        }

        public static void PressKey(int note, int velocity = 100, int channel = 0)
        {
            if (IsAttached)
            {
                UsbMidiDriver.NoteOn(_device, channel, note, velocity);
            }
        }

        public static void ReleaseKey(int note, int channel = 0)
        {
            if (IsAttached)
            {
                UsbMidiDriver.NoteOff(_device, channel, note, 0);
            }
        }
    }
}
