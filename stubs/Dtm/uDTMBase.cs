// Stand-in for the DTM framework's base types: only what this DTM calls.
using System;
using System.Collections.Generic;
using Jigfdt.Fdt100;
using uDTM.Common;
using uDTMBase.Common;
using uDTMBase.DeviceDtm.Channels;

namespace uDTMBase.Common
{
    public class DtmInfo
    {
        public string Name { get; set; }

        public string VendorName { get; set; }

        public string Descriptor { get; set; }

        public string DeviceTypeID { get; set; }

        /// <summary>
        /// A Windows LCID, such as 1033 for en-US.
        /// </summary>
        public uint LanguageID { get; set; }

        public string AppDataPath { get; set; }

        public DateTime Date { get; set; }

        public string Version { get; set; }
    }

    public class PersistantStorage
    {
        public string Key { get; set; }

        public string Value { get; set; }
    }
}

namespace uDTMBase.DeviceDtm
{
    public class UDeviceDtm : IUDtmChannel
    {
        private readonly string _GSDText;

        public UDeviceDtm(string gsdText)
        {
            _GSDText = gsdText;
        }

        /// <summary>
        /// The device's GSD text.
        /// </summary>
        public string GetCommunicationProfileInfo() => _GSDText;
    }
}

namespace uDTMBase.DeviceDtm.Channels
{
    public interface IUDtmChannel
    {
    }

    public class UFdtDtmChannel : IFdtChannel
    {
        public UFdtDtmChannel(ILogger log, string id, IUDtmChannel channel, DtmInfo dtmInfo)
        {
        }
    }

    /// <summary>
    /// The DTM's channels by id; adding a known id replaces its entry.
    /// </summary>
    public class FdtChannelCollection : Dictionary<string, IFdtChannel>
    {
        public new void Add(string id, IFdtChannel channel) => this[id] = channel;

        public void RemoveAll() => Clear();
    }
}

namespace uDTMBase.DeviceDtm.DeviceModel
{
    public interface IUDeviceDtmBOModel
    {
    }
}
