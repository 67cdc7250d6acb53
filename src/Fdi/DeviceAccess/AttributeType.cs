/*
 * Selects which attribute of a node a request addresses. The numbers are grouped with gaps: names
 * at 10 to 12, lock status at 30, value-related attributes from 100 upward. Because they are not
 * consecutive, code must not treat them as an index range.
 */
using System;
using System.Runtime.Serialization;

namespace Fdi.DeviceAccess
{
    [Serializable]
    [DataContract]
    public enum AttributeType
    {
        [EnumMember]
        None = 0,

        [EnumMember]
        Name = 10,

        [EnumMember]
        Label = 11,

        [EnumMember]
        Description = 12,

        [EnumMember]
        LockedStatus = 30,

        [EnumMember]
        Value = 100,

        [EnumMember]
        DataType = 101,

        [EnumMember]
        ValueRank = 102,

        [EnumMember]
        ArrayDimensions = 103,

        [EnumMember]
        AccessRights = 105,

        [EnumMember]
        UserAccessRights = 106,

        [EnumMember]
        ScalingFactor = 107,

        [EnumMember]
        EURange = 111,

        [EnumMember]
        EngineeringUnits = 112,

        [EnumMember]
        EnumValues = 120,

        [EnumMember]
        CurrentLabel = 121,

        [EnumMember]
        OptionNames = 122,

        [EnumMember]
        LongLabel = 123
    }
}
