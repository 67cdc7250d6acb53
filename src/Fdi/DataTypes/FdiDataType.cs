using System;
using System.Runtime.Serialization;

namespace Fdi.DataTypes
{
    /// <summary>
    /// Base of every FDI data type; T is the type itself.
    /// </summary>
    [Serializable]
    [DataContract]
    public abstract class FdiDataType<T>
    {
    }
}
