using Fdi.DataTypes;
using System;
using System.Runtime.Serialization;

namespace Fdi.DataTypes
{
    /// <summary>
    /// A label associated to a value.
    /// @param Index: Index of the enumeration field: same as value, should at least have 16 bit resolution
    /// @param Label: Label of the enumeration field
    /// </summary>
    [Serializable]
    [DataContract]
    public sealed class EnumEntry : FdiDataType<EnumEntry>
    {
        [DataMember(IsRequired = true)]
        public long Index { get; private set; }

        [DataMember(IsRequired = true)]
        public LocalizedText Label { get; private set; }

        /// <summary>
        /// Description of the enumeration field
        /// </summary>
        [DataMember(IsRequired = false)]
        public LocalizedText Descriptor { get; set; }
        
        /// <summary>
        /// Descriptor is optional and stays null unless it is set after construction.
        /// </summary>
        public EnumEntry(long index, LocalizedText label)
        {
            this.Index = index;
            this.Label = label;
        }

    }

    [Serializable]
    [DataContract]
    public sealed class EnumValue : DataValue<EnumEntry>
    {
        /// <summary>
        /// The default instance holds a null entry rather than an empty label.
        /// </summary>
        public EnumValue()
            : this((EnumEntry)null)
        {
        }

        public EnumValue(EnumEntry value)
            : base(value, DataType.Enumerator)
        {
        }
        
        /// <summary>
        /// The int index widens to long without loss, but callers needing more than 32 bits must
        /// build an EnumEntry directly.
        /// </summary>
        public EnumValue(int index, LocalizedText label)
            : this(new EnumEntry(index, label))
        {
        }
    }
}
