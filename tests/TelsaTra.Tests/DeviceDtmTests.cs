/*
 * xUnit tests that drive UProfibusDPV1DeviceDtmImplnCustom through Load, SetModuleData,
 * OnModuleSelected, GetParameters, GetChannelData, OnBMCPDataChange and Save, and check the XML
 * and hex text it returns. The test class is the DTM's container and its logger, so each test can
 * count parameter-changed calls and collect logged errors. xUnit builds a new instance for every
 * test, so each test gets a fresh temp folder holding Channels.xml, a fresh DTM and zeroed
 * counters, and Dispose removes them. In the expected results, a channel belongs to a module when
 * the number before the semicolon in its id appears in that module's SlotId list.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Jigfdt.Fdt100;
using TelsaTra.Bo.DTMBO.DeviceModel;
using uDTM.Common;
using uDTM.Core;
using uDTMBase.Common;
using uDTMBase.DeviceDtm;
using Xunit;

namespace TelsaTra.Tests
{
    /// <summary>
    /// The business object driven as the frame drives it, on a package folder of its own.
    /// </summary>
    public class DeviceDtmTests : IDisposable, IFdtContainer, ILogger
    {
        private const string ChannelFile = "Channels.xml";
        /// <summary>
        /// This channel document is both written to the package folder and loaded as ChannelData;
        /// no channel carries a bitPosition, so any position seen in a result comes from the DTM.
        /// </summary>
        private const string Channels =
            "<ProfibusChannelConfigurations><FDTChannelType gatewayBusCategory=\"PROFIBUS\" statusChannel=\"false\" />" +
            "<FDTChannel id=\"1;In A\" signalType=\"Input\"><DpAddress bitLength=\"8\" /></FDTChannel>" +
            "<FDTChannel id=\"1;In B\" signalType=\"Input\"><DpAddress bitLength=\"16\" /></FDTChannel>" +
            "<FDTChannel id=\"2;Out A\" signalType=\"Output\"><DpAddress bitLength=\"4\" /></FDTChannel>" +
            "<FDTChannel id=\"3;In C\" signalType=\"Input\"><DpAddress bitLength=\"1\" /></FDTChannel>" +
            "<FDTChannel id=\"4;Out B\" signalType=\"Output\"><DpAddress bitLength=\"4\" /></FDTChannel>" +
            "<FDTChannel id=\"5;In D\" signalType=\"Input\"><DpAddress bitLength=\"8\" /></FDTChannel>" +
            "</ProfibusChannelConfigurations>";

        /// <summary>
        /// First and Second end up selected in their slots, while Unselected is only offered;
        /// Unselected alone covers slot 5, so 5;In D belongs only to it.
        /// </summary>
        private static readonly ModuleDefinition First = new ModuleDefinition { ID = "M1", SlotId = "1,2", Data = "12 34" };
        private static readonly ModuleDefinition Second = new ModuleDefinition { ID = "M2", SlotId = "3,4", Data = "56" };
        private static readonly ModuleDefinition Unselected = new ModuleDefinition { ID = "M3", SlotId = "5,6", Data = "78" };

        /// <summary>
        /// CreateTempSubdirectory gives every instance its own uniquely named folder, so tests
        /// never share package files.
        /// </summary>
        private readonly string _Folder = Directory.CreateTempSubdirectory().FullName;
        private readonly List<string> _Errors = new List<string>();
        private readonly UProfibusDPV1DeviceDtmImplnCustom _Dtm;
        private int _ParameterChanges;

        public DeviceDtmTests()
        {
            File.WriteAllText(Path.Combine(_Folder, ChannelFile), Channels);
            // Passes this instance as both the container and the logger, so parameter-changed
            // calls and logged errors land in the fields above.
            _Dtm = new UProfibusDPV1DeviceDtmImplnCustom(new DtmInfo { Name = "TelsaTra", DeviceTypeID = "1" }, new FrameInformation(),
                new ParentInformation(), null, this, new FolderDtmPackage(_Folder), this, new UDeviceDtm("GSD"));
        }

        public void Dispose()
        {
            // The DTM is disposed before its folder is deleted; passing true removes Channels.xml
            // and anything else written there.
            _Dtm.Dispose();
            Directory.Delete(_Folder, true);
        }

        void IFdtContainer.OnParameterChanged() => _ParameterChanges++;

        /// <summary>
        /// Info messages are dropped; only Error and Exception messages are kept, for the last
        /// test's NotEmpty check.
        /// </summary>
        void ILogger.Info(string message) { }

        void ILogger.Error(string message) => _Errors.Add(message);

        void ILogger.Exception(string message, Exception exception) => _Errors.Add(message);

        /// <summary>
        /// Turns key/value pairs into the PersistantStorage list that Load takes, and returns
        /// Load's result.
        /// </summary>
        private bool Load(params (string Key, string Value)[] entries) =>
            _Dtm.Load(entries.Select(e => new PersistantStorage { Key = e.Key, Value = e.Value }).ToList());

        private string SavedBMCP()
        {
            var storage = new List<PersistantStorage>();
            _Dtm.Save(storage);
            // Single throws unless Save wrote exactly one BMCP entry, so every caller checks that
            // as well.
            return storage.Single(entry => entry.Key == "BMCP").Value;
        }

        private void Select(params ModuleDefinition[] modules)
        {
            // The slots always select First and Second, whatever is passed; only the
            // OnModuleSelected list varies, so Select() keeps those slot selections but selects no
            // module.
            _Dtm.SetModuleData(new IOModuleModel
            {
                Slots =
                {
                    new SlotDefinition { ModulesList = { Unselected, First }, SelectedModule = First },
                    new SlotDefinition { ModulesList = { Second }, SelectedModule = Second },
                }
            });
            _Dtm.OnModuleSelected(modules.ToList(), ChannelFile);
        }

        /// <summary>
        /// Gives the idref values of every ChannelReference in the GetParameters XML, in document
        /// order; a reference without idref yields null.
        /// </summary>
        private static string[] References(string parameters) =>
            XDocument.Parse(parameters).Descendants("ChannelReference").Select(e => (string)e.Attribute("idref")).ToArray();

        private XElement ChannelData(string channel) => XElement.Parse(_Dtm.GetChannelData(null, null, channel));

        [Fact]
        public void LoadRestoresTheConfigurationDataAndTheChannels()
        {
            // Load must accept hex BMCP together with the channel document, and Save must then
            // return the same hex unchanged.
            Assert.True(Load(("BMCP", "A1B2"), ("ChannelData", Channels)));

            Assert.Equal("2;Out A", (string)ChannelData("2;Out A").Element("FDTChannel").Attribute("id"));
            Assert.Equal("A1B2", SavedBMCP());
        }

        [Fact]
        public void LoadFailsOnBMCPThatIsNotHexOrWithoutABMCPEntry()
        {
            // Load must report false both for BMCP text that is not hex and for a list without
            // BMCP; after the second call, no channel data may remain.
            Assert.False(Load(("BMCP", "not hex"), ("ChannelData", Channels)));

            Assert.False(Load(("ChannelData", Channels)));
            Assert.Equal(string.Empty, _Dtm.GetChannelData(null, null, "1;In A"));
        }

        [Fact]
        public void SelectedModulesGiveTheChannelReferencesAndTheConfigurationData()
        {
            Select(First, Second);

            // Selecting modules must tell the container exactly once.
            Assert.Equal(1, _ParameterChanges);
            // Channels of slots 1 to 4 are referenced in channel-document order; 5;In D is not,
            // because its module was not passed.
            Assert.Equal(new[] { "1;In A", "1;In B", "2;Out A", "3;In C", "4;Out B" }, References(_Dtm.GetParameters(null)));
            // The BMCP is "12 34" and "56" joined with the space removed.
            Assert.Equal("123456", SavedBMCP());
        }

        [Fact]
        public void NoSelectionDropsTheChannelReferencesAndASlotIdWithoutACommaEndsTheSelection()
        {
            Load(("BMCP", "00"), ("ChannelData", Channels));
            Select();
            // With no module passed, the parameters must carry no ChannelReferences element at
            // all, not just an empty one.
            Assert.Null(XDocument.Parse(_Dtm.GetParameters(null)).Descendants("ChannelReferences").FirstOrDefault());

            // A SlotId with no comma must give no references, even though slot 1 holds In A and In
            // B.
            Select(new ModuleDefinition { ID = "M4", SlotId = "1", Data = "00" });
            Assert.Empty(References(_Dtm.GetParameters(null)));
        }

        [Fact]
        public void ChannelDataCarriesTheBitPositionPackedPerDirection()
        {
            Load(("BMCP", "00"), ("ChannelData", Channels));
            Select(First, Second);
            _Dtm.GetParameters(null);

            // Inputs and outputs are numbered separately, in channel order: In A at 0 (8 bits), In
            // B at 0+8=8 (16 bits), In C at 8+16=24; Out A at 0 (4 bits), Out B at 0+4=4.
            // FDTChannelType must lose its attributes in every answer.
            var expected = new Dictionary<string, uint> { ["1;In A"] = 0, ["1;In B"] = 8, ["3;In C"] = 24, ["2;Out A"] = 0, ["4;Out B"] = 4 };
            foreach (var (channel, position) in expected)
            {
                var data = ChannelData(channel);
                Assert.Equal(position, (uint)data.Element("FDTChannel").Element("DpAddress").Attribute("bitPosition"));
                Assert.Empty(data.Element("FDTChannelType").Attributes());
            }
        }

        [Fact]
        public void ChannelDataOfAChannelWithoutABitPositionIsTheBaseDataStripped()
        {
            Load(("BMCP", "00"), ("ChannelData", Channels));
            // Before GetParameters no position exists yet, so the answer must be the loaded
            // channel with its FDTChannelType attributes removed.
            var beforeParameters = ChannelData("1;In B");
            Assert.Equal("1;In B", (string)beforeParameters.Element("FDTChannel").Attribute("id"));
            Assert.Empty(beforeParameters.Element("FDTChannelType").Attributes());

            Select(First, Second);
            _Dtm.GetParameters(null);
            // Checks only that the answer for 3;In C is well-formed XML, since Parse throws
            // otherwise.
            ChannelData("3;In C");
            // 5;In D is not referenced after the selection, so it must get the same stripped base
            // data.
            var unselected = ChannelData("5;In D");
            Assert.Equal("5;In D", (string)unselected.Element("FDTChannel").Attribute("id"));
            Assert.Empty(unselected.Element("FDTChannelType").Attributes());
        }

        [Fact]
        public void ConfigurationDataJoinsTheSelectedModulesInSlotOrder()
        {
            Select(First, Second);
            // The slots' SelectedModule data are joined without a separator: "12 34" followed by
            // "56".
            Assert.Equal("12 3456", _Dtm.GetConfigurationData());

            // A slot that offers a module but selects none must yield empty configuration data.
            _Dtm.SetModuleData(new IOModuleModel { Slots = { new SlotDefinition { ModulesList = { First } } } });
            Assert.Equal(string.Empty, _Dtm.GetConfigurationData());
        }

        [Fact]
        public void BMCPDataChangeSetsTheConfigurationDataAndKeepsItOverTheModules()
        {
            Select(First, Second);
            // Valid hex counts as the second parameter change, and the saved BMCP must stay CAFE
            // after GetParameters instead of the modules' 123456.
            _Dtm.OnBMCPDataChange("CAFE");
            Assert.Equal(2, _ParameterChanges);
            _Dtm.GetParameters(null);
            Assert.Equal("CAFE", SavedBMCP());

            // Hex that does not parse must leave the count at two and log at least one error
            // through the ILogger methods above.
            _Dtm.OnBMCPDataChange("not hex");
            Assert.Equal(2, _ParameterChanges);
            Assert.NotEmpty(_Errors);
        }
    }
}
