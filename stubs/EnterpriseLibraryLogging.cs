// Stand-in for Enterprise Library Logging 6, which no registry here serves: only what LogHelper calls.
// Each category is a System.Diagnostics.TraceSource of that name, set up in the application's
// <system.diagnostics> section (log.config).
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Text;

namespace Microsoft.Practices.EnterpriseLibrary.Logging
{
    public class LogEntry
    {
        public Guid ActivityId { get; set; }
        public ICollection<string> Categories { get; } = new List<string>();
        public TraceEventType Severity { get; set; }
        public string Message { get; set; }
        public DateTime TimeStamp { get; set; }
        public string Title { get; set; }
        public IDictionary<string, object> ExtendedProperties { get; } = new Dictionary<string, object>();
    }

    public class LogWriterFactory
    {
        public LogWriter Create()
        {
            return new LogWriter();
        }
    }

    public class LogWriter
    {
        private readonly Dictionary<string, TraceSource> sources = new Dictionary<string, TraceSource>();

        /// <summary>The sources of the entry's categories whose switch lets its severity through.</summary>
        private List<TraceSource> SourcesFor(LogEntry entry)
        {
            lock (sources)
            {
                foreach (string category in entry.Categories)
                    if (!sources.ContainsKey(category))
                        sources[category] = new TraceSource(category);
                return entry.Categories.Select(category => sources[category])
                    .Where(source => source.Switch.ShouldTrace(entry.Severity)).ToList();
            }
        }

        public bool ShouldLog(LogEntry entry)
        {
            return SourcesFor(entry).Count > 0;
        }

        /// <summary>Traces the entry, under its severity, to each source that lets it through.</summary>
        public void Write(LogEntry entry)
        {
            StringBuilder text = new StringBuilder();
            text.AppendFormat("{0:yyyy-MM-dd HH:mm:ss.fff} {1}: {2}", entry.TimeStamp, entry.Title, entry.Message);
            foreach (KeyValuePair<string, object> property in entry.ExtendedProperties)
                text.AppendLine().AppendFormat("  {0} = {1}", property.Key, property.Value);
            foreach (TraceSource source in SourcesFor(entry))
            {
                source.TraceEvent(entry.Severity, 0, text.ToString());
                source.Flush();
            }
        }
    }
}
