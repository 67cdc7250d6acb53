/*
 * Trace sink taking an event type, a classification and a message, with TraceData also carrying
 * extra objects. TraceEventTypes values are distinct powers of two, so levels combine as a mask,
 * for example Error | Warning = 6.
 */
using Fdi.DataTypes;
using System;
using System.CodeDom.Compiler;
using System.Runtime.Serialization;

namespace Fdi.Frame
{
    public interface ITrace
    {
        void TraceData(TraceEventTypes eventType, string classification, string message, params object[] data);

        void TraceEvent(TraceEventTypes eventType, string classification, string message);
    }
    [Serializable]
    [DataContract]
    [Flags]
    public enum TraceEventTypes
    {
        [EnumMember]
        None = 0,

        [EnumMember]
        Critical = 1,

        [EnumMember]
        Error = 2,

        [EnumMember]
        Warning = 4,

        [EnumMember]
        Information = 8,

        [EnumMember]
        Verbose = 16
    }
}
