using System.Collections.Generic;

namespace TelsaTra.Bo.DTMBO.DeviceModel
{
    /// <summary>
    /// The device's slots and the module chosen for each.
    /// </summary>
    public class IOModuleModel
    {
        public List<SlotDefinition> Slots { get; set; } = new List<SlotDefinition>();
    }

    public class SlotDefinition
    {
        public List<ModuleDefinition> ModulesList { get; set; } = new List<ModuleDefinition>();

        public ModuleDefinition SelectedModule { get; set; }

        public string SavedSelectedModuleId { get; set; }
    }

    public class ModuleDefinition
    {
        public string ID { get; set; }

        /// <summary>
        /// "input,output": the slot indices of the module's input and output channels.
        /// </summary>
        public string SlotId { get; set; }

        /// <summary>
        /// The module's configuration data as hex text.
        /// </summary>
        public string Data { get; set; }
    }
}
