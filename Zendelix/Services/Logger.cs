/*
 * Writes error messages to standard error with an "ERROR " prefix; each overload funnels into
 * Error(string), first joining a tag, message or exception text with ": ".
 */
using System;

namespace Zendelix.Services
{
    public static class Logger
    {
        public static void Error(string message)
        {
            Console.Error.WriteLine("ERROR " + message);
        }

        public static void Error(Exception ex)
        {
            Error(ex.ToString());
        }

        public static void Error(string message, Exception ex)
        {
            Error(message + ": " + ex);
        }

        public static void Error(string tag, string message)
        {
            Error(tag + ": " + message);
        }
    }
}
