/*
 * Makes a PROFIBUS DPV1 device DTM expose only the channels that belong to the modules a user has
 * selected. OnModuleSelected stores the modules and a package file name, then raises a parameter
 * change. The next GetParameters reloads the channel configuration from that file and matches each
 * channel to a module slot. It registers the matches in the channel dictionary and lays out bit
 * positions back to back, separately for inputs and outputs. GetChannelData later copies those
 * cached positions into the channel XML it returns. Load restores BMCP and channel data from
 * persisted key/value entries, and OnBMCPDataChange or GetConfigurationData supply the
 * configuration bytes of BMCP part 3.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml;
using uDTM.Common.Utilities;
using uDTM.DataTypes;
using uDTM.DataTypes.Profibus;
using uDTM.Profibus.DPV1;
using uDTMBase.Common;
using uDTMBase.DeviceDtm.Channels;
using uDTMBase.DeviceDtm.DeviceModel;
using Jigfdt.Fdt100;
using uDTM.Common;
using uDTM.Core;

namespace TelsaTra.Bo.DTMBO.DeviceModel
{
    public class UProfibusDPV1DeviceDtmImplnCustom: UProfibusDPV1DeviceDtmImpln
    {
        /// <summary>
        /// Modules from OnModuleSelected; when this is empty, GetParameters removes all channel
        /// references.
        /// </summary>
        private List<ModuleDefinition> _SelectedModules;
        /// <summary>
        /// Filled by Load from the persisted "ChannelData" entry or by InitChannelConfiguration
        /// from the package file; GetParameters walks its FDTChannel list and GetChannelData reuses
        /// its FDTChannelType.
        /// </summary>
        private ProfibusChannelConfigurations _ProfibusChannelConfigurations;
        protected string _ChannelConfigurationFile = null;
        /// <summary>
        /// Channel lists with bit positions from the last GetParameters; they stay null before
        /// that, which GetChannelData allows for with ?.
        /// </summary>
        private List<ProfibusChannel> InputChannelLists;
        private List<ProfibusChannel> OutPutChannelLists;
        /// <summary>
        /// Kept between calls: if parsing fails in GetChannelData, the method returns whatever this
        /// last held.
        /// </summary>
        private string channelXml;
        /// <summary>
        /// Set by OnBMCPDataChange; while it is non-empty, GetParameters keeps the BMCP
        /// configuration bytes instead of rebuilding them from GetConfigurationData.
        /// </summary>
        private string SelectedBMCPData;
        /// <summary>
        /// Slot model from SetModuleData; GetConfigurationData returns an empty string while this
        /// is null.
        /// </summary>
        private IOModuleModel _PersistedModulesInfo;
        /// <summary>
        /// The two halves of the current module's SlotId, split at the comma, which GetParameters
        /// compares with each channel's index.
        /// </summary>
        string inputString;
        string outputString;
        

        #region PUBLIC Methods
        #region Constructor

        public UProfibusDPV1DeviceDtmImplnCustom(DtmInfo dtmInfo, FrameInformation frameInfo, ParentInformation parentDtmInfo,
            IUDeviceDtmBOModel deviceModel, IFdtContainer fdtContainer, IFdtDtmPackage package, ILogger log,IUDtmChannel channel)
            : base(dtmInfo, frameInfo, parentDtmInfo, deviceModel, fdtContainer, package, log,channel)
        {

            // Both start empty so that GetParameters and Load can check counts without meeting
            // null.
            _SelectedModules = new List<ModuleDefinition>();
            _ProfibusChannelConfigurations = new ProfibusChannelConfigurations();
        }

        #endregion

        public override string GetChannelData(string parameterPath, string protocolId, string channelName)
        {
           
            // The base XML is only adjusted here; an empty result from the base is passed on
            // unchanged.
            string data= base.GetChannelData(parameterPath, protocolId, channelName);
            //update bit position before sending request to FDT frame
            if (string.IsNullOrEmpty(data))
            {
            return (data);
            }
            string updatedchannelXml = null;
            // Only the first channel in the base XML is considered.
            ProfibusChannelConfigurations tempchannelConfig = ProfibusChannelConfigurations.Deserialize(data);
            ProfibusChannel modulechannel = tempchannelConfig.FDTChannel.FirstOrDefault();
            if (modulechannel != null)
            {
                // The cached list is chosen by signal type, because inputs and outputs are
                // numbered from bit 0 independently.
                var FDTChannelList = modulechannel.SignalType == SignalTypeEnum.Input ? InputChannelLists : OutPutChannelLists;
                var updatedChannel = FDTChannelList?.Where(io => io.Id == modulechannel.Id).FirstOrDefault();
                
                if (updatedChannel != null)
                {
                    // Only BitPosition is taken from the cache and BitLength stays as the base
                    // gave it; for example, a channel placed after an 8-bit input channel gets
                    // position 8.
                    modulechannel.DpAddress.BitPosition = updatedChannel.DpAddress.BitPosition;
                    _Log.Info($"GetChannelData::Updating bitPosition to channelxml ChannelName==>{modulechannel.Id}, BitLength==>{modulechannel.DpAddress.BitLength}, BitPosition==>{modulechannel.DpAddress.BitPosition} , SignalType==>{modulechannel.SignalType}");

                    // The rebuilt XML carries the stored configuration's FDTChannelType and holds
                    // just this one channel.
                    updatedchannelXml = ProfibusChannelConfigurations.Serialize(new ProfibusChannelConfigurations
                    {
                        FDTChannelType = _ProfibusChannelConfigurations.FDTChannelType,
                        FDTChannel = new List<ProfibusChannel>() { modulechannel }
                    });
                }
            }
            if(!string.IsNullOrEmpty(updatedchannelXml))
            {
                _Log.Info($"GetChannelData::Updated bitPosition channelxml==>{updatedchannelXml}");
                channelXml = updatedchannelXml;
            }
            try
            {
                XmlDocument doc = new XmlDocument();
                // A channel with no recomputed bit position yet (no cached channel matched) is
                // returned as the base gave it, stripped the same way.
                doc.LoadXml(updatedchannelXml ?? data);

                // Only the first FDTChannelType element loses the two attributes; if there is no
                // such element, the null cast throws and the catch below logs it.
                XmlElement FDTChannelTypeNode = doc.DocumentElement.GetElementsByTagName("FDTChannelType").Item(0) as XmlElement;
                FDTChannelTypeNode.RemoveAttribute("gatewayBusCategory");
                FDTChannelTypeNode.RemoveAttribute("statusChannel");
                channelXml = doc.InnerXml;
                _Log.Info($"GetChannelData::Returning xml for channel name {channelName} xml - {channelXml}");
            }
            catch (Exception ex)
            {
                _Log.Error($"GetChannelData::Failed to parse the channel xml {ex.Message}");
            }
            return channelXml;
        }

        public override bool Load(List<PersistantStorage> persistanceStorage)
        {
            // Base loading comes first, and a failure there stops everything else.
            bool status = base.Load(persistanceStorage);
            if (!status)
            {
                _Log.Error("UProfibusDeviceDtmImpln::Load: Reading failed for persistManager");
                return status;
            }

            // GSD data is read only when the channel is a UDeviceDtm; an empty result is logged
            // but loading goes on.
            _GSDData = _UDtmChannel is uDTMBase.DeviceDtm.UDeviceDtm deviceDtm ? deviceDtm.GetCommunicationProfileInfo() : string.Empty;
            if (string.IsNullOrEmpty(_GSDData))
            {
                _Log.Error("UProfibusDeviceDtmImpl::HandleInitNew: Failed to get GSD Data, returning false");
            }

            #region Load Data From BMPC

            if (_BMCP != null)
            {
                // Key matching uses string.Equals, so it is case-sensitive.
                PersistantStorage persistedBMCP = persistanceStorage.Find(delegate (PersistantStorage K)
                {
                    return K.Key.Equals("BMCP");
                });
                // A missing BMCP entry ends loading early and fails the load, since the channel
                // configuration is then never read.
                if (persistedBMCP == null)
                {
                    _Log.Error("UProfibusDeviceDtmImpln::Load: Status Failed. Reading BMCP data from IPersistStream is Failed");
                    return false;
                }

                string bmcpData = persistedBMCP.Value;
                // The persisted string goes straight into the BMCP object, and a rejected value
                // fails the load.
                status = _BMCP.SetData(bmcpData);
                if (!status)
                {
                    _Log.Error($"UProfibusDeviceDtmImpln::Load:Status Failed. Unable to Set BMCP data {bmcpData} which is read from IPersistStream");
                    return status;
                }
            }
            else
            {
                // A null BMCP object is only logged, and loading continues to the channel data.
                _Log.Error("UProfibusDeviceDtmImpln::Load: Status Failed. Unable to set the BMCP Data.");
            }
            #endregion

            #region Convert Device Type String to Integer

            int deviceCode = 0;
            // A device type that fails to parse is only logged.
            if (!int.TryParse(_DtmInfo.DeviceTypeID.ToString(), out deviceCode))
            {
                _Log.Error($"UProfibusDeviceDtmImpl::GetParameters: Device Type code is InValid or not found in the device definition {_DtmInfo.Name}");
            }
            #endregion

            #region Retreive Bus Channel Configuration from Persist Storage
            PersistantStorage PersistedBusChConfiguration = persistanceStorage.Find(delegate (PersistantStorage K)
            {
                return K.Key.Equals("ChannelData");
            });
            // At this point status is still true, so a missing "ChannelData" entry ends loading
            // successfully without any channel configuration.
            if (PersistedBusChConfiguration == null)
            {
                _Log.Error($"UProfibusDeviceDtmImpl::Load: Reading Bus ChannelConfiguration {_ProfibusChannelConfigurations} from Stream Persist Failed");
                return status;
            }
            _ProfibusChannelConfigurations = ProfibusChannelConfigurations.Deserialize(PersistedBusChConfiguration.Value);

            // The same persisted XML is also handed to the base channel setup.
            InitializeChannels(PersistedBusChConfiguration.Value);

            #endregion

            return status;
        }

        public override string GetParameters(string parameterPath)
        {
            // The dictionary is cleared on every call so it holds only the channels selected by
            // this call.
            _ChannelsDictionary.RemoveAll();
            string data = base.GetParameters(parameterPath);
            if (string.IsNullOrEmpty(data))
            {
                _Log.Error("UProfibusDPV1DeviceDtmImplnCustom::GetParameters:Returning Empty String");
                return data;
            }

            DTMParameters DTMParameters = Serializer<DTMParameters>.Deserialize(data);

            if (DTMParameters == null)
            {
                _Log.Error("UProfibusDPV1DeviceDtmImplnCustom::GetParameters:Failed to deserialize Parameters");
                // The base's parameters are handed on as they came.
                return data;
            }

            List<ChannelReference> channelReferences = new List<ChannelReference>();
            try
            {
                if (_SelectedModules != null && _SelectedModules.Count > 0)
                {
                    // The configuration is reread from the package file, replacing whatever Load
                    // restored.
                    InitChannelConfiguration();

                    if (string.IsNullOrEmpty(SelectedBMCPData))
                    {
                        base.InitializeBMCP();
                        // Spaces are removed so the concatenated module data reaches HexConverter
                        // as one run of hex digits, e.g. "13 23" becomes "1323".
                        string configurationData = GetConfigurationData().Replace(" ", string.Empty);
                        _BMCP.Part3.CnfgData = HexConverter.ConvertToByteArray(configurationData);
                    }

                    // The cached lists are reset here and replaced at the end by the laid-out
                    // lists.
                    InputChannelLists = new List<ProfibusChannel>();
                    OutPutChannelLists = new List<ProfibusChannel>();
                    List<ProfibusChannel> Inputchannel = new List<ProfibusChannel>();
                    List<ProfibusChannel> Outputchannel = new List<ProfibusChannel>();

                    foreach (ModuleDefinition md in _SelectedModules)
                    {
                        _Log.Info($"UProfibusDPV1DeviceDtmImplnCustom::SortedSelected Modules based on Slots => {md.SlotId}");
                        if (_ProfibusChannelConfigurations.FDTChannel != null && _ProfibusChannelConfigurations.FDTChannel.Count > 0)
                        {
                            foreach (ProfibusChannel profibusfdtChannel in _ProfibusChannelConfigurations.FDTChannel)
                            {
                                // A channel's index is the part of its Id before the first ';',
                                // with spaces removed; for example, Id "3;Temp" gives "3".
                                string IndexId = "0";
                                string[] channelIdParts = profibusfdtChannel.Id.Split(';');
                                if (channelIdParts.Count() > 0)
                                {
                                    _Log.Info($"UProfibusDPV1DeviceDtmImplnCustom::GetParameters: Index Value {channelIdParts[0]}");
                                    IndexId = channelIdParts[0].Replace(" ", string.Empty);
                                }
                                if (IndexId != null)
                                {
                                    // SlotId is expected as "input,output". A SlotId without a
                                    // comma leaves slotIdParts with one element, so reading
                                    // slotIdParts[1] throws and the outer catch ends channel
                                    // selection for the whole call.
                                    string[] slotIdParts = md.SlotId.Split(',');
                                    if (slotIdParts.Count() > 0)
                                    {
                                        inputString = slotIdParts[0].Replace(" ", string.Empty);
                                        outputString = slotIdParts[1].Replace(" ", string.Empty);
                                    }
                                    // For example, with SlotId "3, 4" the halves are "3" and "4",
                                    // so channels whose index is "3" or "4" are selected for this
                                    // module.
                                    if (!string.IsNullOrEmpty(inputString) && !string.IsNullOrEmpty(outputString) && IndexId == inputString || IndexId == outputString)
                                    {
                                        List<ChannelReference> newChannelReferences = new List<ChannelReference>();
                                        newChannelReferences.Add(new ChannelReference { Idref = profibusfdtChannel.Id });
                                        foreach (ChannelReference channelReference in newChannelReferences)
                                        {
                                            if (!channelReferences.Contains(channelReference))
                                            {
                                                // Channels are collected in module order and then in
                                                // configuration order, and the bit layout below
                                                // follows that order.
                                                channelReferences.Add(channelReference);
                                                var modulechannel = _ProfibusChannelConfigurations.FDTChannel.Find(delegate (ProfibusChannel c)
                                                {
                                                    return c.Id == channelReference.Idref;
                                                });

                                                if (modulechannel != null && modulechannel.SignalType == SignalTypeEnum.Input)
                                                {
                                                    // Find returns the configuration's own channel
                                                    // objects, so the bit positions assigned later are
                                                    // written into _ProfibusChannelConfigurations too.
                                                    Inputchannel.Add(modulechannel);
                                                }
                                                else if (modulechannel != null && modulechannel.SignalType == SignalTypeEnum.Output)
                                                {
                                                    Outputchannel.Add(modulechannel);
                                                }
                                            }
                                            // Each selected reference gets a channel object keyed
                                            // by its Idref.
                                            var ch = new UFdtDtmChannel(_Log, channelReference.Idref, _UDtmChannel, _DtmInfo);
                                            _ChannelsDictionary.Add(channelReference.Idref, ch);
                                            _Log.Info($"UProfibusDPV1DeviceDtmImplnCustom::ChannelsSelected in ChannelDictionary => {profibusfdtChannel.Id}");
                                        }
                                    }
                                }
                            }
                        }
                    }

                    // For example, inputs of lengths 8, 16 and 1 get positions 0, 8 and 24.
                    InputChannelLists = GetinputBitPostion(Inputchannel);
                    OutPutChannelLists = GetoutputBitPostion(Outputchannel);

                    //From Selected Module By User 
                    DTMParameters?.DtmDevice.ChannelReferences.ChannelReference.Clear();
                    // The parameter document's channel references are replaced by exactly the
                    // selected ones.
                    DTMParameters.DtmDevice.ChannelReferences.ChannelReference = channelReferences;
                    _Log.Info($"Parameter XML : {DTMParameters.ToString()}");

                    return DTMParameters.ToString();
                }
                else
                {
                    // With no modules selected, the parameters carry no channel references at all.
                    DTMParameters.DtmDevice.ChannelReferences = null;
                }
            }
            catch (Exception ex)
            {
                _Log.Exception($"UProfibusDPV1DeviceDtmImplnCustom::GetParameters::Failed to Select the Selected channel when Get ParametersCalled {ex.Message}",ex);
            }
            // Reached when no modules are selected or after an exception; in the second case the
            // document keeps any changes made before the failure.
            return DTMParameters.ToString();
        }

        public void SetModuleData(IOModuleModel persistedModulesInfo)
        {
            // This must be called before GetConfigurationData can return anything but an empty
            // string.
            _PersistedModulesInfo = persistedModulesInfo;
        }


        public string GetConfigurationData()

        {
            _Log.Info("UProfibusDPV1DeviceDtmImplnCustom (+) GetConfigurationData");
            string configData = string.Empty;
            try
            {
                if (_PersistedModulesInfo != null)
                {
                    // Each slot's current choice is first recorded in SavedSelectedModuleId.
                    foreach (var slot in _PersistedModulesInfo.Slots)
                    {
                        slot.SavedSelectedModuleId = slot.SelectedModule.ID;
                    }

                    StringBuilder _configurationData = new StringBuilder();
                    foreach (SlotDefinition slot in _PersistedModulesInfo.Slots)
                    {
                        if (slot != null)
                        {
                            // A selected ID with no match in the slot's ModulesList adds nothing
                            // to the string.
                            var module = slot.ModulesList.Where(M => M.ID == slot.SelectedModule.ID).FirstOrDefault();
                            if (module != null)
                            {
                                _configurationData.Append(module.Data);
                            }
                        }
                    }
                    configData = _configurationData.ToString();
                }
            }
            catch (Exception ex)
            {
                _Log.Exception($"UProfibusDPV1DeviceDtmImplnCustom::SaveConfiguration Failed to save the configuration,Exception occured{ex.Message}",ex);
            }

            _Log.Info("UProfibusDPV1DeviceDtmImplnCustom (-) GetConfigurationData");

            return configData;
        }


        /// <summary>
        /// Packs channels back to back: each one starts where the previous one ended, and only the
        /// last end position is ever read. Lengths 8, 16 and 1 give positions 0, 8 and 24. The
        /// channel objects passed in are changed in place.
        /// </summary>
        private List<ProfibusChannel> GetinputBitPostion(List<ProfibusChannel> listofinputFDTChannels)
        {
            List<uint> endBitPositions = new List<uint>();
            List<ProfibusChannel> InputprofibusChannelList = new List<ProfibusChannel>();

            foreach (ProfibusChannel profibusChannel in listofinputFDTChannels)
            {
                uint bitlength = profibusChannel.DpAddress.BitLength;
                if (endBitPositions.Count == 0)
                {
                    endBitPositions.Add(bitlength);
                    profibusChannel.DpAddress.BitPosition = 0;
                    InputprofibusChannelList.Add(profibusChannel);

                    _Log.Info($"UProfibusDPV1DeviceDtmImplnCustom::GetinputBitPostion:ChannelId ==>{profibusChannel.Id} , BitLength==>{profibusChannel.DpAddress.BitLength} , BitPosition==>{profibusChannel.DpAddress.BitPosition}, SignalType==>{profibusChannel.SignalType}");
                }
                else
                {

                    uint nextBitPosition = endBitPositions.LastOrDefault();
                    profibusChannel.DpAddress.BitPosition = nextBitPosition;
                    endBitPositions.Add(bitlength + nextBitPosition);
                    InputprofibusChannelList.Add(profibusChannel);

                    _Log.Info($"UProfibusDPV1DeviceDtmImplnCustom::GetinputBitPostion:ChannelId ==>{profibusChannel.Id} , BitLength==>{profibusChannel.DpAddress.BitLength} , BitPosition==>{profibusChannel.DpAddress.BitPosition}, SignalType==>{profibusChannel.SignalType}");
                }

            }

            return InputprofibusChannelList;

        }

        /// <summary>
        /// Same layout as for inputs, but with its own counter, so the first output channel also
        /// starts at bit 0 whatever the inputs take.
        /// </summary>
        private List<ProfibusChannel> GetoutputBitPostion(List<ProfibusChannel> listofoutputFDTChannels)
        {
            List<uint> endBitPositions = new List<uint>();
            List<ProfibusChannel> OutputprofibusChannelList = new List<ProfibusChannel>();

            foreach (ProfibusChannel profibusChannel in listofoutputFDTChannels)
            {
                uint bitlength = profibusChannel.DpAddress.BitLength;
                if (endBitPositions.Count == 0)
                {
                    endBitPositions.Add(bitlength);
                    profibusChannel.DpAddress.BitPosition = 0;
                    OutputprofibusChannelList.Add(profibusChannel);
                    _Log.Info($"UProfibusDPV1DeviceDtmImplnCustom::GetoutputBitPostion:ChannelId ==>{profibusChannel.Id} , BitLength==>{profibusChannel.DpAddress.BitLength} , BitPosition==>{profibusChannel.DpAddress.BitPosition}, SignalType==>{profibusChannel.SignalType}");
                }
                else
                {

                    uint nextBitPosition = endBitPositions.LastOrDefault();
                    profibusChannel.DpAddress.BitPosition = nextBitPosition;
                    endBitPositions.Add(bitlength + nextBitPosition);
                    OutputprofibusChannelList.Add(profibusChannel);

                    _Log.Info($"UProfibusDPV1DeviceDtmImplnCustom::GetoutputBitPostion:ChannelId ==>{profibusChannel.Id} , BitLength==>{profibusChannel.DpAddress.BitLength} , BitPosition==>{profibusChannel.DpAddress.BitPosition}, SignalType==>{profibusChannel.SignalType}");
                }

            }

            return OutputprofibusChannelList;

        }


        private void InitChannelConfiguration()
        {
            
                using (Stream channelConfigurationFile = _Package.GetFileStream(_ChannelConfigurationFile))
                {
                    // With no stream in the package, the file name string itself is passed to
                    // Serializer for deserialization.
                    if (channelConfigurationFile == null)
                    {
                        _ProfibusChannelConfigurations = Serializer<ProfibusChannelConfigurations>.Deserialize(_ChannelConfigurationFile);
                        return;
                    }

                try
                    {
                        System.Xml.Serialization.XmlSerializer xmlSerializer =
                        new System.Xml.Serialization.XmlSerializer(typeof(ProfibusChannelConfigurations));

                        object objConfiguration = xmlSerializer.Deserialize(channelConfigurationFile);

                        // A null or wrongly typed result is logged and the earlier configuration
                        // is kept.
                        if (objConfiguration == null || !(objConfiguration is ProfibusChannelConfigurations))
                        {
                            _Log.Error("UProfibusDPV1DeviceDtmImplnCustom::InitializeChannels:Channel Initialization Failed to serialize the Dtm Channel Configuration");
                            return;
                        }
                    _ProfibusChannelConfigurations = objConfiguration as ProfibusChannelConfigurations;
                    }
                    catch (Exception ex)
                    {
                        // A failed deserialization also keeps the earlier configuration.
                        _Log.Exception($"UProfibusDPV1DeviceDtmImplnCustom::InitChannelConfiguration::Channel Initialization Failed {ex.Message}",ex);
                    }

                }
    
        }

        #region OnModuleSelected
        public void OnModuleSelected(List<ModuleDefinition> moduleDefinitions, string channelConfigurationfile)
        {
            _SelectedModules = moduleDefinitions;
            _ChannelConfigurationFile = channelConfigurationfile;
            // Only the selection is stored here; channel references and bit positions are
            // recomputed on the next GetParameters.
            base.OnParameterChanged();
        }
        #endregion

        #region OnBMCPDataChange
        public void OnBMCPDataChange(string moduleData)
        {
            _Log.Info("UProfibusDPV1DeviceDtmImplnCustom (+) OnBMCPDataChange");

            // This is stored before the try, so GetParameters stops rebuilding the BMCP bytes even
            // if the conversion below throws.
            SelectedBMCPData = moduleData;
            try
            {
                base.InitializeBMCP();
                // The given hex string replaces the part 3 configuration bytes of a freshly
                // initialized BMCP.
                _BMCP.Part3.CnfgData = HexConverter.ConvertToByteArray(moduleData);
                base.OnParameterChanged();

                _Log.Info($"UProfibusDPV1DeviceDtmImplnCustom::OnBMCPDataChange, BMCP Part3 Data=> {_BMCP.Part3.CnfgData}");
                _Log.Info($"UProfibusDPV1DeviceDtmImplnCustom::OnBMCPDataChange, BMCP Data=> {moduleData}");

            }
            catch (Exception ex)
            {
                _Log.Exception($"UProfibusDPV1DeviceDtmImplnCustom:: Failed to save the configuration,Exception occured{ex.Message}",ex);
            }

            _Log.Info("UProfibusDPV1DeviceDtmImplnCustom (-) OnBMCPDataChange");

        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            // Lists are cleared and references dropped only when disposing explicitly;
            // base.Dispose runs in either case.
            if (disposing == true)
            {
                if (_SelectedModules != null)
                {
                    _SelectedModules.Clear();
                    _SelectedModules = null;
                }
                if (InputChannelLists != null)
                {
                    InputChannelLists.Clear();
                    InputChannelLists = null;
                }
                if (OutPutChannelLists != null)
                {
                    OutPutChannelLists.Clear();
                    OutPutChannelLists = null;
                }
                _ProfibusChannelConfigurations = null;
                _ChannelConfigurationFile = null;
                channelXml = null;
                inputString = null;
                outputString = null;
            }
            base.Dispose(disposing);
        }

        #endregion
    }

}
