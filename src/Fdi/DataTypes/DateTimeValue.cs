/*
 * Wraps a DateTime as a DataValue tagged DataType.DateTime; the parameterless constructor uses
 * default(DateTime), which equals DateTime.MinValue.
 */
using System;
using System.Runtime.Serialization;

namespace Fdi.DataTypes
{
    [Serializable]
    [DataContract]
    public sealed class DateTimeValue : DataValue<DateTime>
    {
        public DateTimeValue()
            : this(default(DateTime))
        {
        }

        public DateTimeValue(DateTime value)
            : base(value, DataType.DateTime)
        {
        }

    }
}
