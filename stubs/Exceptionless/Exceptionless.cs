// Stand-in for the Exceptionless error-reporting client, written from the program's calls.
// The reporting service is not rebuilt: each event is written to the trace instead of being sent.
using System;
using System.Collections.Generic;
using System.Diagnostics;

namespace Exceptionless
{
    public class ExceptionlessClient
    {
        private static readonly ExceptionlessClient defaultClient = new ExceptionlessClient();

        public static ExceptionlessClient Default
        {
            get { return defaultClient; }
        }

        public void SubmitLog(string message)
        {
            SubmitLog(null, message);
        }

        public void SubmitLog(string source, string message)
        {
            Write(string.IsNullOrEmpty(source) ? "log: " + message : string.Format("log [{0}]: {1}", source, message));
        }

        internal static void Write(string line)
        {
            Trace.WriteLine("Exceptionless " + line);
        }
    }

    public class EventBuilder
    {
        private readonly Exception exception;
        private readonly List<string> tags = new List<string>();
        private readonly List<object> objects = new List<object>();
        private bool critical;

        internal EventBuilder(Exception exception)
        {
            this.exception = exception;
        }

        public EventBuilder AddTags(params string[] newTags)
        {
            tags.AddRange(newTags);
            return this;
        }

        public EventBuilder MarkAsCritical()
        {
            // Only sets a flag that prefixes the trace line, whereas the Exceptionless client
            // marks an event critical by adding a Critical tag.
            critical = true;
            return this;
        }

        public EventBuilder AddObject(object data)
        {
            // Only the object's type name reaches the output, whereas the Exceptionless client
            // serializes the object into the event data.
            objects.Add(data);
            return this;
        }

        public void Submit()
        {
            ExceptionlessClient.Write(string.Format("{0}error [{1}]: {2}: {3}{4}",
                critical ? "critical " : "",
                string.Join(", ", tags),
                exception.GetType().FullName,
                exception.Message,
                objects.Count > 0 ? " (with " + string.Join(", ", objects.ConvertAll(o => o.GetType().Name)) + ")" : ""));
        }
    }

    public static class ExceptionExtensions
    {
        public static EventBuilder ToExceptionless(this Exception exception)
        {
            return new EventBuilder(exception);
        }
    }
}
