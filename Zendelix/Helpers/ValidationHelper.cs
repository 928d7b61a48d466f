/*
 * Static checks on email, username, password and link text. Each check returns false for null or
 * empty input.
 */
using System;
using System.Text.RegularExpressions;

namespace Zendelix.Helpers
{
    public static class ValidationHelper
    {
        public const int MinPasswordLength = 6;

        // Punctuation that may follow a name in running text ("@anna, ...").
        public static readonly char[] NameEndingChars = { '.', ',', '!', '?', ':', ';', ')', '\'', '"' };

        private static readonly Regex EmailRegex = new Regex(@"^[^@\s]+@[^@\s]+\.[A-Za-z]{2,}$");
        private static readonly Regex UsernameRegex = new Regex(@"^[A-Za-z0-9_.\-]{3,30}$");

        public static bool ValidateEmail(string email)
        {
            return !string.IsNullOrEmpty(email) && EmailRegex.IsMatch(email);
        }

        // Letters, digits, '_', '.', '-', 3 to 30 of them; in running text the name may end with punctuation.
        public static bool ValidateUsername(string username, bool inText)
        {
            if (string.IsNullOrEmpty(username))
            {
                return false;
            }
            // Only trailing punctuation is dropped: "anna," is checked as "anna", but ",anna"
            // still fails.
            return UsernameRegex.IsMatch(inText ? username.TrimEnd(NameEndingChars) : username);
        }

        public static bool ValidatePassword(string password)
        {
            // Leading or trailing whitespace fails the Trim comparison; spaces inside the password
            // are allowed.
            return !string.IsNullOrEmpty(password) && password.Length >= MinPasswordLength && password.Trim().Length == password.Length;
        }

        public static bool ValidateLink(string link)
        {
            if (string.IsNullOrEmpty(link))
            {
                return false;
            }
            if (link.StartsWith("www.", StringComparison.OrdinalIgnoreCase))
            {
                link = "http://" + link;
            }
            return Uri.TryCreate(link, UriKind.Absolute, out var uri) && (uri.Scheme == Uri.UriSchemeHttp || uri.Scheme == Uri.UriSchemeHttps) && uri.Host.Contains(".");
        }
    }
}
