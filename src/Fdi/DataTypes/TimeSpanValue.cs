/*
 * Wraps a TimeSpan as a DataValue tagged DataType.TimeSpan; the parameterless constructor stores a
 * zero-length span.
 */
using Fdi.DataTypes;
using System;
using System.Runtime.Serialization;

namespace Fdi.DataTypes
{
    [Serializable]
    [DataContract]
    public sealed class TimeSpanValue : DataValue<TimeSpan>
    {
        public TimeSpanValue()
            : this(default(TimeSpan))
        {
        }

        public TimeSpanValue(TimeSpan value)
            : base(value, DataType.TimeSpan)
        {
        }

    }
}
