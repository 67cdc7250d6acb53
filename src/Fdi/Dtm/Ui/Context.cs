/*
 * Online or offline mode, with Online as the default value 0.
 */
using Fdi.DataTypes;
using System;
using System.Runtime.Serialization;

namespace Fdi.Dtm.Ui
{
    [Serializable]
    [DataContract]
    public enum Context
    {
        [EnumMember]
        Online = 0,

        [EnumMember]
        Offline = 1
    }
}
