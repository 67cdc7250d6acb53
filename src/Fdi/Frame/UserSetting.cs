/*
 * A serializable, sealed DataContract type with no members of its own.
 */
using Fdi.DataTypes;
using System;
using System.Runtime.Serialization;

namespace Fdi.Frame
{
    [Serializable]
    [DataContract]
    public sealed class UserSetting : FdiDataType<UserSetting>
    {
    }
}
