/*
 * Access levels; ReadWrite holds the combined value of Read and Write (1 + 2 = 3).
 */
using System;
using System.Runtime.Serialization;

namespace Fdi.DataTypes
{
    [Serializable]
    [DataContract]
    public enum AccessRight
    {
        [EnumMember]
        None = 0,

        [EnumMember]
        Read = 1,

        [EnumMember]
        Write = 2,

        [EnumMember]
        ReadWrite = 3
    }
}
