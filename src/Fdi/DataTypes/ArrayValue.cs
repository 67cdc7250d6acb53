/*
 * Wraps a list of FdiDataType elements as a DataValue tagged DataType.Array; the parameterless
 * constructor leaves the list null, and the array constructor wraps the given array in an FdiList.
 */
using System;
using System.Runtime.Serialization;

namespace Fdi.DataTypes
{
    [Serializable]
    [DataContract]
    public sealed class ArrayValue<T> : DataValue<FdiList<T>>
        where T : FdiDataType<T>
    {
        public ArrayValue()
            : this((FdiList<T>)null)
        {
        }

        public ArrayValue(FdiList<T> elements)
            : base(elements, DataType.Array)
        {
        }

        public ArrayValue(T[] elements)
            : this((new FdiList<T>(elements)))
        {
        }

    }
}
