// Stand-in for the DTM framework's PROFIBUS DP-V1 device DTM base class: only what this DTM calls.
using System;
using System.Collections.Generic;
using System.Linq;
using Jigfdt.Fdt100;
using uDTM.Common;
using uDTM.Common.Utilities;
using uDTM.Core;
using uDTM.DataTypes;
using uDTM.DataTypes.Profibus;
using uDTMBase.Common;
using uDTMBase.DeviceDtm.Channels;
using uDTMBase.DeviceDtm.DeviceModel;

namespace uDTM.Profibus.DPV1
{
    /// <summary>
    /// The bus master communication parameters; Part3 holds the configuration data.
    /// </summary>
    public class BMCP
    {
        public BMCPPart3 Part3 { get; } = new BMCPPart3();

        /// <summary>
        /// Sets the configuration data from hex text; false when the text is not hex.
        /// </summary>
        public bool SetData(string hex)
        {
            try
            {
                Part3.CnfgData = HexConverter.ConvertToByteArray(hex);
                return true;
            }
            catch (FormatException)
            {
                return false;
            }
        }

        public string GetData() => Convert.ToHexString(Part3.CnfgData);
    }

    public class BMCPPart3
    {
        public byte[] CnfgData { get; set; } = Array.Empty<byte>();
    }

    public class UProfibusDPV1DeviceDtmImpln : IDisposable
    {
        protected DtmInfo _DtmInfo;
        protected IFdtDtmPackage _Package;
        protected ILogger _Log;
        protected IUDtmChannel _UDtmChannel;
        protected BMCP _BMCP = new BMCP();
        protected FdtChannelCollection _ChannelsDictionary = new FdtChannelCollection();
        protected string _GSDData = string.Empty;
        private readonly IFdtContainer _FdtContainer;
        private string _ChannelConfigurationXml;
        private ProfibusChannelConfigurations _ChannelConfigurations;

        public UProfibusDPV1DeviceDtmImpln(DtmInfo dtmInfo, FrameInformation frameInfo, ParentInformation parentDtmInfo,
            IUDeviceDtmBOModel deviceModel, IFdtContainer fdtContainer, IFdtDtmPackage package, ILogger log, IUDtmChannel channel)
        {
            _DtmInfo = dtmInfo;
            _FdtContainer = fdtContainer;
            _Package = package;
            _Log = log;
            _UDtmChannel = channel;
        }

        /// <summary>
        /// Keeps the channel configuration and creates a channel for each of its channels.
        /// </summary>
        public void InitializeChannels(string channelConfigurationXml)
        {
            _ChannelConfigurationXml = channelConfigurationXml;
            _ChannelConfigurations = ProfibusChannelConfigurations.Deserialize(channelConfigurationXml);
            if (_ChannelConfigurations == null)
            {
                _Log.Error("UProfibusDPV1DeviceDtmImpln::InitializeChannels: the channel configuration is not readable");
                return;
            }
            foreach (ProfibusChannel channel in _ChannelConfigurations.FDTChannel)
            {
                _ChannelsDictionary.Add(channel.Id, new UFdtDtmChannel(_Log, channel.Id, _UDtmChannel, _DtmInfo));
            }
        }

        /// <summary>
        /// The kept configuration reduced to the named channel; empty when there is no such channel.
        /// </summary>
        public virtual string GetChannelData(string parameterPath, string protocolId, string channelName)
        {
            ProfibusChannel channel = _ChannelConfigurations?.FDTChannel.FirstOrDefault(c => c.Id == channelName);
            if (channel == null)
            {
                return string.Empty;
            }
            return ProfibusChannelConfigurations.Serialize(new ProfibusChannelConfigurations
            {
                FDTChannelType = _ChannelConfigurations.FDTChannelType,
                FDTChannel = new List<ProfibusChannel> { channel }
            });
        }

        /// <summary>
        /// The DTM's parameters with a reference to each of its channels.
        /// </summary>
        public virtual string GetParameters(string parameterPath)
        {
            DTMParameters parameters = new DTMParameters
            {
                DtmDevice = new DtmDevice { Name = _DtmInfo.Name, ChannelReferences = new ChannelReferences() }
            };
            parameters.DtmDevice.ChannelReferences.ChannelReference.AddRange(_ChannelsDictionary.Keys.Select(id => new ChannelReference { Idref = id }));
            return parameters.ToString();
        }

        /// <summary>
        /// True when there is storage to read; the base keeps nothing of its own.
        /// </summary>
        public virtual bool Load(List<PersistantStorage> persistanceStorage) => persistanceStorage != null;

        /// <summary>
        /// Adds the entries that Load reads back: the configuration data and the channel configuration.
        /// </summary>
        public virtual bool Save(List<PersistantStorage> persistanceStorage)
        {
            persistanceStorage.Add(new PersistantStorage { Key = "BMCP", Value = _BMCP.GetData() });
            persistanceStorage.Add(new PersistantStorage { Key = "ChannelData", Value = _ChannelConfigurationXml });
            return true;
        }

        protected void InitializeBMCP()
        {
            _BMCP = new BMCP();
        }

        protected void OnParameterChanged()
        {
            _FdtContainer.OnParameterChanged();
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                _ChannelsDictionary.RemoveAll();
            }
        }
    }
}
