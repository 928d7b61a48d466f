// Stand-in for Mono.Android's Android.Hardware.Usb and Org.Xml.Sax: plain peers that the bindings pass through JNI.
using System;
using System.Collections.Generic;
using Android.Runtime;

namespace Android.Hardware.Usb
{
    [Register("android/hardware/usb/UsbDevice", DoNotGenerateAcw = true)]
    public sealed class UsbDevice : Java.Lang.Object
    {
        internal UsbDevice(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        /// <summary>
        /// Always 0 in this stub, whereas Android's UsbDevice reports the product ID that the
        /// attached device declares.
        /// </summary>
        public int ProductId => 0;
    }

    [Register("android/hardware/usb/UsbInterface", DoNotGenerateAcw = true)]
    public sealed class UsbInterface : Java.Lang.Object
    {
        internal UsbInterface(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }
    }

    [Register("android/hardware/usb/UsbEndpoint", DoNotGenerateAcw = true)]
    public sealed class UsbEndpoint : Java.Lang.Object
    {
        internal UsbEndpoint(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }
    }

    [Register("android/hardware/usb/UsbDeviceConnection", DoNotGenerateAcw = true)]
    public sealed class UsbDeviceConnection : Java.Lang.Object
    {
        internal UsbDeviceConnection(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }
    }

    [Register("android/hardware/usb/UsbManager", DoNotGenerateAcw = true)]
    public sealed class UsbManager : Java.Lang.Object
    {
    }
}

namespace Org.Xml.Sax
{
    [Register("org/xml/sax/Attributes", "", "Org.Xml.Sax.IAttributesInvoker")]
    public interface IAttributes : IJavaObject
    {
        int Length { get; }
        string GetValue(string qName);
    }

    [Register("org/xml/sax/Attributes", DoNotGenerateAcw = true)]
    internal class IAttributesInvoker : Java.Lang.Object, IAttributes
    {
        public IAttributesInvoker(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer)
        {
        }

        /// <summary>
        /// Length is always 0 and GetValue is always null here, whereas Android's invoker asks the
        /// parser's Java Attributes for the real count and values.
        /// </summary>
        public int Length => 0;
        public string GetValue(string qName) => null;
    }
}

namespace Org.Xml.Sax.Helpers
{
    [Register("org/xml/sax/helpers/DefaultHandler", DoNotGenerateAcw = true)]
    public class DefaultHandler : Java.Lang.Object
    {
        static readonly Java.Interop.JniPeerMembers _members = new XAPeerMembers("org/xml/sax/helpers/DefaultHandler", typeof(DefaultHandler));

        public DefaultHandler()
        {
        }

        protected DefaultHandler(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        public override Java.Interop.JniPeerMembers JniPeerMembers => _members;
        protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;
        protected override Type ThresholdType => _members.ManagedPeerType;
    }
}
