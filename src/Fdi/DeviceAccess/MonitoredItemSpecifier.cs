/*
 * A serializable, sealed DataContract type with no members beyond those its FdiDataType base
 * provides.
 */
using Fdi.DataTypes;
using System;
using System.Runtime.Serialization;

namespace Fdi.DeviceAccess
{
    [Serializable]
    [DataContract]
    public sealed class MonitoredItemSpecifier : FdiDataType<MonitoredItemSpecifier>
    {
    }
}
