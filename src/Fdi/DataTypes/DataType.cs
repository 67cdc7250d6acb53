/*
 * Type tags carried in DataValue.DataType; each value wrapper passes one of them to the base
 * constructor, for example IntValue passes Int (5) and EUInfoValue passes EngineeringUnit (20).
 */
using System;
using System.Runtime.Serialization;

namespace Fdi.DataTypes
{
    [Serializable]
    [DataContract]
    public enum DataType
    {
        /// <summary>
        /// NullValue uses this tag while still holding an int payload of 0.
        /// </summary>
        [EnumMember]
        Null = 0,

        [EnumMember]
        Float = 1,

        [EnumMember]
        Double = 2,

        [EnumMember]
        Byte = 3,

        [EnumMember]
        SByte = 4,

        [EnumMember]
        Int = 5,

        [EnumMember]
        Short = 6,

        [EnumMember]
        Long = 7,

        [EnumMember]
        UShort = 8,

        [EnumMember]
        UInt = 9,

        [EnumMember]
        ULong = 10,

        [EnumMember]
        DateTime = 11,

        [EnumMember]
        TimeSpan = 12,

        [EnumMember]
        String = 13,

        [EnumMember]
        Binary = 14,

        [EnumMember]
        Enumerator = 15,

        [EnumMember]
        Boolean = 16,

        /// <summary>
        /// DataContract serialization writes enum members by name, so renaming any member here
        /// changes the serialized form.
        /// </summary>
        [EnumMember]
        Array = 17,

        [EnumMember]
        Range = 18,

        [EnumMember]
        AccessRights = 19,

        [EnumMember]
        EngineeringUnit = 20,

        [EnumMember]
        LocalizedText = 21
    }
}
