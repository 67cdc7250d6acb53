/*
 * Wraps a 32-bit uint as a DataValue tagged DataType.UInt, defaulting to 0 when built without an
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
    public sealed class UIntValue : DataValue<uint>
    {
        public UIntValue()
            : this(0)
        {
        }

        public UIntValue(uint value)
            : base(value, DataType.UInt)
        {
        }

    }
}
