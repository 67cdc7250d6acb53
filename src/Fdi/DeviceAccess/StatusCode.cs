/*
 * Result codes for device operations, stored as uint. The top two bits give the severity: Good
 * members have 0x00 in the top byte, Uncertain members 0x40 and Bad members 0x80, the next bits
 * carry the specific condition, and the low 16 bits are zero in every member. Masking with
 * 0xC0000000 maps any member to its severity; for example Bad_Timeout 0x80850000 & 0xC0000000 =
 * 0x80000000 = Bad.
 */
using System;
using System.Runtime.Serialization;

namespace Fdi.DeviceAccess
{
    [Serializable]
    [DataContract]
    public enum StatusCode : uint
    {
        [EnumMember]
        Good = 0x00000000,

        [EnumMember]
        Uncertain = 0x40000000,

        /// <summary>
        /// Bad uses the highest bit, which exceeds int.MaxValue; this is why the enum's underlying
        /// type is uint.
        /// </summary>
        [EnumMember]
        Bad = 0x80000000,

        [EnumMember]
        Good_LocalOverride = 0x00960000,

        [EnumMember]
        Good_Edited = 0x00DC0000,

        [EnumMember]
        Good_PostActionFailed = 0x00DD0000,

        [EnumMember]
        Good_DependentValueChanged = 0x00E00000,

        [EnumMember]
        Bad_AlreadyLocked = 0x80290000,

        [EnumMember]
        Bad_AttributeInvalid = 0x80350000,

        [EnumMember]
        Bad_ConfigurationError = 0x80890000,

        [EnumMember]
        Bad_DeviceFailure = 0x808B0000,

        [EnumMember]
        Bad_IndexRangeInvalid = 0x80360000,

        [EnumMember]
        Bad_InvalidState = 0x80AF0000,

        [EnumMember]
        Bad_MaxAgeInvalid = 0x80700000,

        [EnumMember]
        Bad_NodeInvalid = 0x80330000,

        [EnumMember]
        Bad_NotConnected = 0x808A0000,

        [EnumMember]
        Bad_NothingToDo = 0x800F0000,

        [EnumMember]
        Bad_NotReadable = 0x803A0000,

        [EnumMember]
        Bad_NotSupported = 0x803D0000,

        [EnumMember]
        Bad_NotWritable = 0x803B0000,

        [EnumMember]
        Bad_OutOfRange = 0x803C0000,

        [EnumMember]
        Bad_OutOfService = 0x808D0000,

        [EnumMember]
        Bad_SensorFailure = 0x808C0000,

        [EnumMember]
        Bad_SubscriptionIdInvalid = 0x80280000,

        [EnumMember]
        Bad_Timeout = 0x80850000,

        [EnumMember]
        Bad_TooManyOperations = 0x80100000,

        [EnumMember]
        Bad_TooManySubscriptions = 0x80770000,

        [EnumMember]
        Bad_TypeMismatch = 0x80740000,

        [EnumMember]
        Bad_UIPHandleInvalid = 0x806C0000,

        [EnumMember]
        Bad_UnexpectedError = 0x80010000,

        [EnumMember]
        Bad_UserAccessDenied = 0x801F0000,

        [EnumMember]
        Bad_WaitingForInitialData = 0x80320000,

        [EnumMember]
        Bad_RequestCancelled = 0x805A0000,

        [EnumMember]
        Uncertain_NoCommunicationLastValue = 0x408F0000,

        [EnumMember]
        Uncertain_LastUsableValue = 0x40900000,

        [EnumMember]
        Uncertain_SubstituteValue = 0x40910000,

        [EnumMember]
        Uncertain_InitialValue = 0x40920000,

        [EnumMember]
        Uncertain_SensorNotAccurate = 0x40930000,

        [EnumMember]
        Uncertain_EngineeringUnitsExceeded = 0x40940000,

        [EnumMember]
        Uncertain_Subnormal = 0x40950000,

        [EnumMember]
        Uncertain_DominantValueChanged = 0x40DE0000,

        [EnumMember]
        Bad_DominantValueChanged = 0x80E10000,

        /// <summary>
        /// The same condition name at different severities uses distinct sub-codes
        /// (DependentValueChanged is 0xE0 for Good, 0xE2 for Uncertain and 0xE3 for Bad), so match
        /// on the whole value, not on the sub-code.
        /// </summary>
        [EnumMember]
        Uncertain_DependentValueChanged = 0x40E20000,

        [EnumMember]
        Bad_DependentValueChanged = 0x80E30000
    }
}
