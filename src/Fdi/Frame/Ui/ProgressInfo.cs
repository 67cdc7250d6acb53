/*
 * A sealed DataContract type that adds no members to FdiDataType.
 */
using Fdi.DataTypes;
using System;
using System.Runtime.Serialization;

namespace Fdi.Frame.Ui
{
    [Serializable]
    [DataContract]
    public sealed class ProgressInfo : FdiDataType<ProgressInfo>
    {
    }
}
