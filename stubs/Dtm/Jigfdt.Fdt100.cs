// Stand-in for the FDT 1.x interfaces: only what this DTM calls.
namespace Jigfdt.Fdt100
{
    public interface IFdtChannel
    {
    }

    /// <summary>
    /// The frame's side of the DTM.
    /// </summary>
    public interface IFdtContainer
    {
        void OnParameterChanged();
    }
}
