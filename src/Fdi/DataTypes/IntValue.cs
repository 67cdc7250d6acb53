/*
 * Wraps a 32-bit int as a DataValue tagged DataType.Int, defaulting to 0 when built without an
 * argument.
 */
using Fdi.DataTypes;
using System;
using System.Runtime.Serialization;

namespace Fdi.DataTypes
{
    /// <summary>
    /// @param Value: System.Int32
    /// </summary>
    [Serializable]
    [DataContract]
    public sealed class IntValue : DataValue<int>
    {
        public IntValue()
            : this(0)
        {
        }

        public IntValue(int value)
            : base(value, DataType.Int)
        {
        }

    }
}
