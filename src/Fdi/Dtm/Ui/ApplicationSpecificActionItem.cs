/*
 * A serializable, sealed DataContract type that declares no members of its own beyond its
 * FdiDataType base.
 */
using Fdi.DataTypes;
using System;
using System.Runtime.Serialization;

namespace Fdi.Dtm.Ui
{
    [Serializable]
    [DataContract]
    public sealed class ApplicationSpecificActionItem : FdiDataType<ApplicationSpecificActionItem>
    {
    }
}
