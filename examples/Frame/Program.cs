// Stands in for the FDT frame: creates the business object on a project folder and calls it as a
// frame does. Usage: Frame <project folder> [BMCP hex]. Results go to standard output, the log to
// standard error.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Jigfdt.Fdt100;
using TelsaTra.Bo.DTMBO.DeviceModel;
using uDTM.Common;
using uDTM.Common.Utilities;
using uDTM.Core;
using uDTM.DataTypes.Profibus;
using uDTMBase.Common;
using uDTMBase.DeviceDtm;

const string ChannelConfigurationFile = "Channels.xml";
// The first argument is the project folder; it must hold exactly one .gsd file, or Single throws,
// plus Project.xml and Modules.xml.
string folder = args[0];
var dtmInfo = new DtmInfo { Name = "TelsaTra IO", VendorName = "TelsaTra", DeviceTypeID = "2587", LanguageID = 1033, AppDataPath = folder };
var gsd = new UDeviceDtm(File.ReadAllText(Directory.GetFiles(folder, "*.gsd").Single()));
var dtm = new UProfibusDPV1DeviceDtmImplnCustom(dtmInfo, new FrameInformation(), new ParentInformation(), null,
    new PrintingContainer(), new FolderDtmPackage(folder), new ConsoleLogger(), gsd);

var project = Serializer<List<PersistantStorage>>.Deserialize(File.ReadAllText(Path.Combine(folder, "Project.xml")));
Console.WriteLine($"Load: {dtm.Load(project)}");
// The channels come from the project's ChannelData entry; when the result or its channel list is
// null, an empty list is used, so PrintChannelData prints nothing.
var channels = ProfibusChannelConfigurations.Deserialize(project.Find(entry => entry.Key == "ChannelData")?.Value)?.FDTChannel
    ?? new List<ProfibusChannel>();
PrintChannelData();

var modules = Serializer<IOModuleModel>.Deserialize(File.ReadAllText(Path.Combine(folder, "Modules.xml")));
dtm.SetModuleData(modules);
// Once the module data is set, this passes each slot's selected module, in slot order, together
// with the channel file name.
dtm.OnModuleSelected(modules.Slots.Select(slot => slot.SelectedModule).ToList(), ChannelConfigurationFile);
Console.WriteLine($"GetConfigurationData: {dtm.GetConfigurationData()}");
Console.WriteLine($"GetParameters: {dtm.GetParameters(null)}");
PrintChannelData();

// The optional second argument is passed on as new BMCP hex text.
if (args.Length > 1)
{
    Console.WriteLine($"OnBMCPDataChange: {args[1]}");
    dtm.OnBMCPDataChange(args[1]);
}

// Save fills a fresh list, whose entries are only printed and never written back to the folder.
var saved = new List<PersistantStorage>();
Console.WriteLine($"Save: {dtm.Save(saved)}");
saved.ForEach(entry => Console.WriteLine($"  {entry.Key}: {entry.Value}"));
dtm.Dispose();

void PrintChannelData() =>
    channels.ForEach(channel => Console.WriteLine($"GetChannelData {channel.Id}: {dtm.GetChannelData(null, null, channel.Id)}"));

/// <summary>
/// Receives the business object's parameter-changed calls in the frame's place and only prints
/// them.
/// </summary>
class PrintingContainer : IFdtContainer
{
    public void OnParameterChanged() => Console.WriteLine("frame: parameters changed");
}
