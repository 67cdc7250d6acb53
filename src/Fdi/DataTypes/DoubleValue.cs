/*
 * Wraps a double as a DataValue tagged DataType.Double, defaulting to 0.0 when built without an
 * argument.
 */
using Fdi.DataTypes;
using System;
using System.Runtime.Serialization;

namespace Fdi.DataTypes
{
    [Serializable]
    [DataContract]
    public sealed class DoubleValue : DataValue<double>
    {
        public DoubleValue()
            : this(0.0)
        {
        }

        public DoubleValue(double value)
            : base(value, DataType.Double)
        {
        }

    }
}
