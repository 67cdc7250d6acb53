/*
 * Identifies the standard action passed to BeginInvokeStandardAction; Apply is 0, so an unset
 * value means Apply.
 */
using Fdi.DataTypes;
using System;
using System.CodeDom.Compiler;
using System.Runtime.Serialization;

namespace Fdi.Dtm.Ui
{
    [Serializable]
    [DataContract]
    public enum StandardActionId
    {
        [EnumMember]
        Apply = 0,

        [EnumMember]
        Close = 1,

        [EnumMember]
        Help = 2
    }
}
