/*
 * Wraps a byte array as a DataValue tagged DataType.Binary; the parameterless constructor stores
 * null rather than an empty array.
 */
using Fdi.DataTypes;
using System;
using System.Runtime.Serialization;

namespace Fdi.DataTypes
{
    [Serializable]
    [DataContract]
    public sealed class BinaryValue : DataValue<byte[]>
    {
        public BinaryValue()
            : this((byte[])null)
        {
        }

        public BinaryValue(byte[] value)
            : base(value, DataType.Binary)
        {
        }

    }
}
