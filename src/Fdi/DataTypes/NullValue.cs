/*
 * Represents the absence of a value: tagged DataType.Null with an int payload of 0.
 */
using Fdi.DataTypes;
using System;
using System.Runtime.Serialization;

namespace Fdi.DataTypes
{
    [Serializable]
    [DataContract]
    public sealed class NullValue : DataValue<int>
    {
        public NullValue()
            : base(0, DataType.Null)
        {
        }


    }
}
