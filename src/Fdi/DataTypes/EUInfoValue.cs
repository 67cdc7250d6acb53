/*
 * Describes an engineering unit by numeric unit id, display name and optional description, and
 * wraps it as a DataValue tagged DataType.EngineeringUnit. The EUInfo properties have private
 * setters, so callers cannot change an instance after construction.
 */
using Fdi.DataTypes;
using System;
using System.Runtime.Serialization;

namespace Fdi.DataTypes
{
    [Serializable]
    [DataContract]
    public class EUInfo : FdiDataType<EUInfo>
    {

        [DataMember(IsRequired = true)]
        public int UnitId
        {
            get;
            private set;
        }

        [DataMember(IsRequired = true)]
        public LocalizedText DisplayName
        {
            get;
            private set;
        }

        [DataMember(IsRequired = false)]
        public LocalizedText Description
        {
            get;
            private set;
        }

        /// <summary>
        /// Leaves Description null, which the data contract allows because it is the only EUInfo
        /// member not marked required.
        /// </summary>
        public EUInfo(int unitId, LocalizedText displayName)
        {
            this.UnitId = unitId;
            this.DisplayName = displayName;
            this.Description = null;
        }

        public EUInfo(int unitId, LocalizedText displayName, LocalizedText description)
        {
            this.UnitId = unitId;
            this.DisplayName = displayName;
            this.Description = description;
        }

    }
    [Serializable]
    [DataContract]
    public sealed class EUInfoValue : DataValue<EUInfo>
    {
        /// <summary>
        /// Defaults to a null EUInfo rather than an empty unit.
        /// </summary>
        public EUInfoValue()
            : this((EUInfo)null)
        {
        }

        public EUInfoValue(EUInfo value)
            : base(value, DataType.EngineeringUnit)
        {
        }

    }
}
