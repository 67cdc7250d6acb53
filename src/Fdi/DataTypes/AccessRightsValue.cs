/*
 * Wraps an AccessRight as a DataValue tagged DataType.AccessRights; the parameterless constructor
 * starts at None.
 */
using Fdi.DataTypes;
using System;
using System.Runtime.Serialization;

namespace Fdi.DataTypes
{
    [Serializable]
    [DataContract]
    public sealed class AccessRightsValue : DataValue<AccessRight>
    {
        public AccessRightsValue()
            : this(AccessRight.None)
        {
            this.DataType = DataType.AccessRights;
        }

        public AccessRightsValue(AccessRight value)
            : base(value, DataType.AccessRights)
        {
        }
    }
}
