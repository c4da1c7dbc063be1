/*
 * Adds a channel per argument, then prints the count, each channel by 1-based position, and each
 * via foreach.
 */
#:project src
using DTGFDTManagerNet;
using Jigfdt.Fdt100;

var collection = new DTGFDTCollection();
foreach (var name in args)
    collection.AddChannel(new Channel(name), name);

IFdtChannelCollection frame = collection;
Console.WriteLine($"Count: {frame.Count}");
for (int i = 1; i <= frame.Count; i++)
{
    // get_Item takes a ref object, so the int is boxed into a local first.
    object index = i;
    Console.WriteLine($"Item({i}): {frame.get_Item(ref index)}");
}
foreach (Channel channel in collection)
    Console.WriteLine($"For Each: {channel.Name}");

record Channel(string Name) : IFdtChannel;
