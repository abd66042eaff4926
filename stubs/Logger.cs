// Stand-in for the IXVANOR.External.Logger library (not served by a registry): a static front of
// one TraceSource whose listeners the caller adds. Every entry is flushed to the listeners at once.
using System;
using System.Diagnostics;

namespace IXVANOR.External.Logger
{
    public static class Logger
    {
        public static TraceSource Source { get; private set; } = new TraceSource("IXVANOR");

        /// <summary>
        /// Replaces the source; the listeners of the former one are flushed and closed.
        /// </summary>
        public static void Configure(string name, SourceLevels sourceLevels)
        {
            Source.Close();
            Source = new TraceSource(name, sourceLevels);
        }

        public static void Info(string format, params object[] args)
        {
            Source.TraceEvent(TraceEventType.Information, 0, format, args);
            Source.Flush();
        }

        public static void Error(string message)
        {
            Source.TraceEvent(TraceEventType.Error, 0, message);
            Source.Flush();
        }

        public static void Error(Exception exception)
        {
            Error(exception.ToString());
        }
    }
}
