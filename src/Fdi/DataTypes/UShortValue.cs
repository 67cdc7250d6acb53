/*
 * Wraps a 16-bit ushort as a DataValue tagged DataType.UShort, defaulting to 0 when built without
 * an argument.
 */
using Fdi.DataTypes;
using System;
using System.Runtime.Serialization;

namespace Fdi.DataTypes
{
    [Serializable]
    [DataContract]
    [CLSCompliant(false)]
    public sealed class UShortValue : DataValue<ushort>
    {
        public UShortValue()
            : this((ushort)0)
        {
        }

        [CLSCompliant(false)]
        public UShortValue(ushort value)
            : base(value, DataType.UShort)
        {
        }

    }
}
