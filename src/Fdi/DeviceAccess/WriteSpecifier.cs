using Fdi.DataTypes;
using System;
using System.Runtime.Serialization;

namespace Fdi.DeviceAccess
{
    /// <summary>
    /// Specifies a variable to write.
    /// @param Node: Full specification of the node to write
    /// @param Range: Range of array indexes: Indication which part of an array is to be written
    /// @param Value: New value to write
    /// </summary>
    [Serializable]
    [DataContract]
    public sealed class WriteSpecifier : FdiDataType<WriteSpecifier>
    {
        [DataMember(IsRequired = true)]
        public NodeSpecifier Node { get; private set; }

        [DataMember(IsRequired = true)]
        [CLSCompliant(false)]
        public ArrayIndexRange Range { get; private set; }

        [DataMember(IsRequired = true)]
        public Fdi.DataTypes.DataValue Value { get; private set; }
        
        /// <summary>
        /// Range is left unset here, so it stays null; this overload is for writing the whole value
        /// rather than a slice of an array.
        /// </summary>
        public WriteSpecifier(NodeSpecifier node, Fdi.DataTypes.DataValue value)
        {
            this.Node = node;
            this.Value = value;
        }
        
        /// <summary>
        /// Pass a range to write only part of an array; the range is serialized as a required
        /// member.
        /// </summary>
        [CLSCompliant(false)]
        public WriteSpecifier(NodeSpecifier node, Fdi.DataTypes.DataValue value, ArrayIndexRange range)
        {
            this.Node = node;
            this.Value = value;
            this.Range = range;
        }

    }
}
