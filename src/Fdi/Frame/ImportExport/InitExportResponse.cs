/*
 * A sealed DataContract type that declares no members beyond FdiDataType<InitExportResponse>.
 */
using Fdi.DataTypes;
using System;
using System.Runtime.Serialization;

namespace Fdi.Frame.ImportExport
{
    [Serializable]
    [DataContract]
    public sealed class InitExportResponse : FdiDataType<InitExportResponse>
    {
    }
}
