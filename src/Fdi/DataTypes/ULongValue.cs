/*
 * Wraps a 64-bit ulong as a DataValue tagged DataType.ULong, defaulting to 0 when built without an
 * argument.
 */
using Fdi.DataTypes;
using System;
using System.Runtime.Serialization;

namespace Fdi.DataTypes
{
    [Serializable]
    [DataContract]
    [CLSCompliant(false)]
    public sealed class ULongValue : DataValue<ulong>
    {
        public ULongValue()
            : this(0)
        {
        }

        [CLSCompliant(false)]
        public ULongValue(ulong value)
            : base(value, DataType.ULong)
        {
        }

    }
}
