// Stand-in for the device UI framework's package information and its serializer: only what this DTM calls.
using System.IO;
using System.Runtime.Serialization;
using System.Xml;
using uFdiDtm.DataContracts;
using uFdiDtm.DataContracts.PackageInstanceManagement;

namespace uFdiDtm.Common
{
    [DataContract]
    public class PackageInfo
    {
        [DataMember]
        public CatalogItem CatalogItem { get; set; }

        [DataMember]
        public PackageInstanceInfo InstanceInfo { get; set; }
    }

    [DataContract]
    public enum LicenseType
    {
        [EnumMember]
        Trial = 0,

        [EnumMember]
        Full = 1
    }
}

namespace uFdiDtm.Common.Utility
{
    public static class DataContractSerializer<T>
    {
        /// <summary>
        /// Null when the text is not a DataContract document of T.
        /// </summary>
        public static T Deserialize(string xml)
        {
            try
            {
                using (XmlReader reader = XmlReader.Create(new StringReader(xml)))
                {
                    return (T)new DataContractSerializer(typeof(T)).ReadObject(reader);
                }
            }
            catch (SerializationException)
            {
                return default(T);
            }
            catch (XmlException)
            {
                return default(T);
            }
        }
    }
}

namespace uFdiDtm.DataContracts
{
    [DataContract]
    public class CatalogItem
    {
        [DataMember]
        private string DeviceName { get; set; }

        [DataMember]
        public string PackageId { get; set; }

        [DataMember]
        public string ManufacturerName { get; set; }

        [DataMember]
        public string Version { get; set; }

        public string GetDeviceName() => DeviceName;
    }

    public class EntryPoint
    {
    }
}

namespace uFdiDtm.DataContracts.PackageInstanceManagement
{
    [DataContract]
    public class PackageInstanceInfo
    {
        [DataMember]
        public uFdiDtm.Common.LicenseType LicenseType { get; set; }
    }
}

namespace uDTM.Core2
{
    /// <summary>
    /// The frame's side of a DTM user interface.
    /// </summary>
    public interface IUDtmUIConnector2
    {
        string GetPackageInstanceInfo();
    }
}
