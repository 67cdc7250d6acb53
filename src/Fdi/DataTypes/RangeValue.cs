/*
 * Holds a minimum and maximum as two typed DataValues and wraps the pair as a DataValue tagged
 * DataType.Range. Neither constructor compares the bounds, so a minimum above the maximum, or null
 * bounds, are stored as given. Unlike the other value wrappers, RangeValue is not sealed.
 */
using System;
using System.Runtime.Serialization;

namespace Fdi.DataTypes
{
    [Serializable]
    [DataContract]
    public sealed class Range<T> : FdiDataType<Range<T>>
    {

        [DataMember(IsRequired = true)]
        public DataValue<T> MinValue
        {
            get;
            set;
        }

        [DataMember(IsRequired = true)]
        public DataValue<T> MaxValue
        {
            get;
            set;
        }

        public Range(DataValue<T> minValue, DataValue<T> maxValue)
        {
            this.MinValue = minValue;
            this.MaxValue = maxValue;
        }
    }

    [Serializable]
    [DataContract]
    public class RangeValue<T> : DataValue<Range<T>>
    {
        public RangeValue()
            : this((Range<T>)null)
        {
        }

        public RangeValue(Range<T> value)
            : base(value, DataType.Range)
        {
        }

        public RangeValue(DataValue<T> minValue, DataValue<T> maxValue)
            :this(new Range<T>(minValue, maxValue))
        {
        }
    }
}
