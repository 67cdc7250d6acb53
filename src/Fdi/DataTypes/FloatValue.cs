/*
 * Wraps a float as a DataValue tagged DataType.Float, defaulting to 0 when built without an
 * argument.
 */
using Fdi.DataTypes;
using System;
using System.Runtime.Serialization;

namespace Fdi.DataTypes
{
    [Serializable]
    [DataContract]
    public sealed class FloatValue : DataValue<float>
    {
        public FloatValue()
            : this(0f)
        {
        }

        public FloatValue(float value)
            : base(value, DataType.Float)
        {
        }

    }
}
