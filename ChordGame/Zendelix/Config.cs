/*
 * Internal constants for the server address and two passwords, reachable only within this
 * assembly.
 */
using System.Security.Cryptography;
using Zendelix.Models;
using Xamarin.Forms;

namespace Zendelix
{
    internal static class Config
    {
        internal const string ServerUrl = "https://www.chordserver.example";

        internal const string SystemPassword = @"";

        internal const string PaymentPassword = @"PAYMENT_PASSWORD_PLACEHOLDER";
    }
}
