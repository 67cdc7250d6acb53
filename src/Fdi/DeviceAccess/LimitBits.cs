/*
 * Limit flags: Constant (0x300) equals Low | High, so HasFlag(Low) is also true for Constant.
 */
using System;
using System.Runtime.Serialization;

namespace Fdi.DeviceAccess
{
    [Serializable]
    [Flags]
    public enum LimitBits
    {
        [EnumMember]
        None = 0,

        [EnumMember]
        Low = 0x100,

        [EnumMember]
        High = 0x200,

        [EnumMember]
        Constant = 0x300
    }
}
