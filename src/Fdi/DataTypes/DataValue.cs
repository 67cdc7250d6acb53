/*
 * Two-level base for typed values: the non-generic DataValue holds the DataType tag and exposes
 * the payload as object, while DataValue<T> stores the typed payload and bridges the object view
 * through GetValue and SetValue. Code that only knows the base type, such as WriteSpecifier,
 * reaches the payload through that object property.
 */
using System;
using System.Runtime.Serialization;

namespace Fdi.DataTypes
{
    [Serializable]
    [DataContract]
    public abstract class DataValue : FdiDataType<DataValue>
    {

        [DataMember(IsRequired = true)]
        public DataType DataType { get; internal set; }
        

        public object Value
        {
            get { return GetValue(); }
            set { SetValue(value); }
        }

        internal DataValue(DataType dataType)
        {
            this.DataType = dataType;
        }

        protected abstract object GetValue();

        protected abstract void SetValue(object value);

    }

    [Serializable]
    [DataContract]
    public class DataValue<T> : DataValue
    {
        [DataMember(IsRequired = true)]
        public T Value { get; set; }

        protected override object GetValue()
        {
            return this.Value;
        }

        protected override void SetValue(object value)
        {
            try
            {
                // Unboxing needs the exact type: assigning a boxed int 5 through the object Value
                // of a LongValue throws, and the exception is rewrapped with the original as inner
                // exception.
                Value = (T)value;
            }
            catch (InvalidCastException ice)
            {
                throw new System.InvalidCastException($"Setting of property Value failed.", ice);
            }
            
        }

        protected internal DataValue(T value, DataType dataType)
            : base(dataType)
        {
            this.Value = value;
        }
    }
}
