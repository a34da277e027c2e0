// Stand-in for NHapi (HL7 v2 for .NET), which no registry here serves: only the HL7 v2.4 ACK
// message that MessageHelper.SetACK builds, and a pipe parser that encodes it.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using NHapi.Base.Model;
using NHapi.Model.V24.Datatype;
using NHapi.Model.V24.Segment;

namespace NHapi.Base.Model
{
    /// <summary>A field or component holding one text value.</summary>
    public class Primitive
    {
        public string Value { get; set; }
    }

    /// <summary>A date and time value.</summary>
    public class TimeStamp : Primitive
    {
        public void SetLongDateWithSecond(DateTime time)
        {
            Value = time.ToString("yyyyMMddHHmmss");
        }
    }

    /// <summary>A field made of components, in their HL7 order.</summary>
    public abstract class Composite
    {
        public abstract Primitive[] Components { get; }
    }

    /// <summary>A segment: its name and its fields at their HL7 positions (index 0 is field 1, null where none is modelled).</summary>
    public abstract class AbstractSegment
    {
        public abstract string Name { get; }
        public abstract object[] Fields { get; }
    }

    /// <summary>A message: its segments in order, the MSH header first.</summary>
    public abstract class AbstractMessage
    {
        public abstract AbstractSegment[] Segments { get; }
    }
}

namespace NHapi.Model.V24.Datatype
{
    public class HD : Composite
    {
        public Primitive NamespaceID { get; } = new Primitive();
        public override Primitive[] Components => new[] { NamespaceID };
    }

    public class TS : Composite
    {
        public TimeStamp TimeOfAnEvent { get; } = new TimeStamp();
        public override Primitive[] Components => new Primitive[] { TimeOfAnEvent };
    }

    public class MSG : Composite
    {
        public Primitive MessageType { get; } = new Primitive();
        public Primitive TriggerEvent { get; } = new Primitive();
        public Primitive MessageStructure { get; } = new Primitive();
        public override Primitive[] Components => new[] { MessageType, TriggerEvent, MessageStructure };
    }

    public class PT : Composite
    {
        public Primitive ProcessingID { get; } = new Primitive();
        public override Primitive[] Components => new[] { ProcessingID };
    }

    public class VID : Composite
    {
        public Primitive VersionID { get; } = new Primitive();
        public override Primitive[] Components => new[] { VersionID };
    }
}

namespace NHapi.Model.V24.Segment
{
    public class MSH : AbstractSegment
    {
        public Primitive FieldSeparator { get; } = new Primitive();
        public Primitive EncodingCharacters { get; } = new Primitive();
        public HD SendingApplication { get; } = new HD();
        public HD SendingFacility { get; } = new HD();
        public HD ReceivingApplication { get; } = new HD();
        public HD ReceivingFacility { get; } = new HD();
        public TS DateTimeOfMessage { get; } = new TS();
        public MSG MessageType { get; } = new MSG();
        public Primitive MessageControlID { get; } = new Primitive();
        public PT ProcessingID { get; } = new PT();
        public VID VersionID { get; } = new VID();
        public override string Name => "MSH";
        public override object[] Fields => new object[] { FieldSeparator, EncodingCharacters, SendingApplication, SendingFacility,
            ReceivingApplication, ReceivingFacility, DateTimeOfMessage, null, MessageType, MessageControlID, ProcessingID, VersionID };
    }

    public class MSA : AbstractSegment
    {
        public Primitive AcknowledgementCode { get; } = new Primitive();
        public Primitive MessageControlID { get; } = new Primitive();
        public Primitive TextMessage { get; } = new Primitive();
        public override string Name => "MSA";
        public override object[] Fields => new object[] { AcknowledgementCode, MessageControlID, TextMessage };
    }
}

namespace NHapi.Model.V24.Message
{
    public class ACK : AbstractMessage
    {
        public MSH MSH { get; } = new MSH();
        public MSA MSA { get; } = new MSA();
        public override AbstractSegment[] Segments => new AbstractSegment[] { MSH, MSA };
    }
}

namespace NHapi.Base.Parser
{
    /// <summary>Encodes a message as HL7 pipe-delimited text.</summary>
    public class PipeParser
    {
        /// <summary>
        /// Values are copied into the text unchanged, so a value that holds a separator character
        /// breaks its field apart; NHapi's PipeParser escapes such characters instead.
        /// </summary>
        public string Encode(AbstractMessage message)
        {
            object[] header = message.Segments[0].Fields;
            string fieldSeparator = ((Primitive)header[0]).Value;
            string componentSeparator = ((Primitive)header[1]).Value.Substring(0, 1);
            StringBuilder text = new StringBuilder();
            foreach (AbstractSegment segment in message.Segments)
            {
                // MSH-1 is the field separator itself, so MSH's fields are written from MSH-2 on.
                IEnumerable<string> fields = segment.Fields.Skip(segment.Name == "MSH" ? 1 : 0).Select(field => field is Composite composite
                    ? string.Join(componentSeparator, TrimEnd(composite.Components.Select(component => component.Value)))
                    : (field as Primitive)?.Value);
                text.Append(segment.Name);
                foreach (string field in TrimEnd(fields))
                    text.Append(fieldSeparator).Append(field);
                text.Append('\r');
            }
            return text.ToString();
        }

        private static IEnumerable<string> TrimEnd(IEnumerable<string> values)
        {
            List<string> list = values.Select(value => value ?? "").ToList();
            while (list.Count > 0 && list[list.Count - 1].Length == 0)
                list.RemoveAt(list.Count - 1);
            return list;
        }
    }
}
