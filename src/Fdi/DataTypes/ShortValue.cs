/*
 * Wraps a 16-bit short as a DataValue tagged DataType.Short, defaulting to 0 when built without an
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
    public sealed class ShortValue : DataValue<short>
    {
        public ShortValue()
            : this((short)0)
        {
        }

        [CLSCompliant(false)]
        public ShortValue(short value)
            : base(value, DataType.Short)
        {
        }

    }
}
