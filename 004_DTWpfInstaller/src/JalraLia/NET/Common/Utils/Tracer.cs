/*
 * Writes messages to the trace listeners, by default behind the local time to the millisecond,
 * e.g. "14:03:07.250 text"; an exception goes out as its place, a colon and its full text.
 */
using System;
using System.Diagnostics;

namespace JalraLia.NET.Common.Utils
{
    /// <summary>
    /// Writes diagnostic lines to the trace listeners.
    /// </summary>
    public static class Tracer
    {
        public static void TraceWrite(string message, bool withTime = true)
        {
            Trace.WriteLine(withTime ? DateTime.Now.ToString("HH:mm:ss.fff ") + message : message);
        }

        public static void TraceException(Exception ex, string place)
        {
            TraceWrite(place + ": " + ex);
        }
    }
}
