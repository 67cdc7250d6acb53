/*
 * Flags describing how a value was produced: the low two bits select the source and are isolated
 * with DataSourceMask (3), while Partial, ExtraData and MultipleValues sit above them.
 */
using System;
using System.Runtime.Serialization;

namespace Fdi.DeviceAccess
{
    [Serializable]
    [Flags]
    public enum AggregateBits
    {
        [EnumMember]
        Raw = 0,

        [EnumMember]
        Calculated = 1,

        [EnumMember]
        Interpolated = 2,

        [EnumMember]
        DataSourceMask = 3,

        [EnumMember]
        Partial = 4,

        [EnumMember]
        ExtraData = 8,

        [EnumMember]
        MultipleValues = 16
    }
}
