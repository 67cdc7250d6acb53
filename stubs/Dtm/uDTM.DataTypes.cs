// Stand-in for the DTM framework's parameter and PROFIBUS channel documents: only what this DTM calls.
using System.Collections.Generic;
using System.Xml.Serialization;
using uDTM.Common.Utilities;

namespace uDTM.DataTypes
{
    public class DTMParameters
    {
        public DtmDevice DtmDevice { get; set; }

        public override string ToString() => Serializer<DTMParameters>.Serialize(this);
    }

    public class DtmDevice
    {
        [XmlAttribute("name")]
        public string Name { get; set; }

        public ChannelReferences ChannelReferences { get; set; }
    }

    public class ChannelReferences
    {
        [XmlElement("ChannelReference")]
        public List<ChannelReference> ChannelReference { get; set; } = new List<ChannelReference>();
    }

    public class ChannelReference
    {
        [XmlAttribute("idref")]
        public string Idref { get; set; }
    }
}

namespace uDTM.DataTypes.Profibus
{
    public class ProfibusChannelConfigurations
    {
        public FDTChannelType FDTChannelType { get; set; }

        [XmlElement("FDTChannel")]
        public List<ProfibusChannel> FDTChannel { get; set; } = new List<ProfibusChannel>();

        public static string Serialize(ProfibusChannelConfigurations configurations) => Serializer<ProfibusChannelConfigurations>.Serialize(configurations);

        public static ProfibusChannelConfigurations Deserialize(string xml) => Serializer<ProfibusChannelConfigurations>.Deserialize(xml);
    }

    public class FDTChannelType
    {
        [XmlAttribute("gatewayBusCategory")]
        public string GatewayBusCategory { get; set; }

        [XmlAttribute("statusChannel")]
        public string StatusChannel { get; set; }
    }

    public class ProfibusChannel
    {
        [XmlAttribute("id")]
        public string Id { get; set; }

        [XmlAttribute("signalType")]
        public SignalTypeEnum SignalType { get; set; }

        public DpAddress DpAddress { get; set; } = new DpAddress();
    }

    public class DpAddress
    {
        [XmlAttribute("bitLength")]
        public uint BitLength { get; set; }

        [XmlAttribute("bitPosition")]
        public uint BitPosition { get; set; }
    }

    public enum SignalTypeEnum
    {
        Input,
        Output
    }
}
