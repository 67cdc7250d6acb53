/*
 * Wraps a bool as a DataValue tagged DataType.Boolean, defaulting to false when built without an
 * argument.
 */
using Fdi.DataTypes;
using System;
using System.Runtime.Serialization;

namespace Fdi.DataTypes
{
    [Serializable]
    [DataContract]
    public sealed class BooleanValue : DataValue<bool>
    {
        public BooleanValue()
            : this(false)
        {
        }

        public BooleanValue(bool value)
            : base(value, DataType.Boolean)
        {
        }

    }
}
