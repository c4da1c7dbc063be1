// Stand-in for the FDT 1.2 interop assembly Jigfdt.Fdt100: only the types and members this library uses.
namespace Jigfdt.Fdt100
{
    public interface IFdtChannel { }

    public interface IFdtChannelCollection
    {
        int Count { get; }
        IFdtChannel get_Item(ref object pvarIndex);
    }
}
