/*
 * Wraps a long as a DataValue tagged DataType.Long, defaulting to 0 when built without an
 * argument.
 */
using Fdi.DataTypes;
using System;
using System.Runtime.Serialization;

namespace Fdi.DataTypes
{
    [Serializable]
    [DataContract]
    public sealed class LongValue : DataValue<long>
    {
        public LongValue()
            : this(0)
        {
        }

        public LongValue(long value)
            : base(value, DataType.Long)
        {
        }

    }
}
