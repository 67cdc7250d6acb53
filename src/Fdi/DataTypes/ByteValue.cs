/*
 * Wraps a byte as a DataValue tagged DataType.Byte, defaulting to 0 when built without an
 * argument.
 */
using Fdi.DataTypes;
using System;
using System.Runtime.Serialization;

namespace Fdi.DataTypes
{
    [Serializable]
    [DataContract]
    public sealed class ByteValue : DataValue<byte>
    {
        public ByteValue()
            : this((byte)0)
        {
        }

        public ByteValue(byte value)
            : base(value, DataType.Byte)
        {
        }

    }
}
