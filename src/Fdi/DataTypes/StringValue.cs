/*
 * Wraps a string as a DataValue tagged DataType.String; the parameterless constructor stores null,
 * not an empty string.
 */
using Fdi.DataTypes;
using System;
using System.Runtime.Serialization;

namespace Fdi.DataTypes
{
    [Serializable]
    [DataContract]
    public sealed class StringValue : DataValue<string>
    {
        public StringValue()
            : this((string)null)
        {
        }

        public StringValue(string value)
            : base(value, DataType.String)
        {
        }

    }
}
