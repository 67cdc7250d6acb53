/*
 * A serializable, sealed DataContract type that adds no members to its FdiDataType base.
 */
using Fdi.DataTypes;
using System;
using System.Runtime.Serialization;

namespace Fdi.Frame.AuditTrail
{
    [Serializable]
    [DataContract]
    public sealed class AuditTrailNotification : FdiDataType<AuditTrailNotification>
    {
    }
}
