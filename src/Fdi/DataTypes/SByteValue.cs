/*
 * Wraps a signed byte as a DataValue tagged DataType.SByte, defaulting to 0 when built without an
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
    public sealed class SByteValue : DataValue<sbyte>
    {
        public SByteValue()
            : this((sbyte)0)
        {
        }

        public SByteValue(sbyte value)
            : base(value, DataType.SByte)
        {
        }

    }
}
