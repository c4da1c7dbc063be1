/*
 * Builds three channels in a fixed order and checks Count, lookups through get_Item by name or by
 * 1-based position as int or numeric string, null for anything unmatched, and repeatable foreach
 * order.
 */
using System.Linq;
using DTGFDTManagerNet;
using Jigfdt.Fdt100;
using Xunit;

public class DTGFDTCollectionTests
{
    record Channel(string Name) : IFdtChannel;

    static readonly Channel TI = new("TI_101"), PT = new("PT_202"), FV = new("FV_303");

    static DTGFDTCollection Collection()
    {
        var collection = new DTGFDTCollection();
        foreach (var channel in new[] { TI, PT, FV })
            collection.AddChannel(channel, channel.Name);
        return collection;
    }

    /// <summary>
    /// Each call builds a fresh collection and passes the parameter itself by ref, as get_Item
    /// requires.
    /// </summary>
    static IFdtChannel Item(object index) => ((IFdtChannelCollection)Collection()).get_Item(ref index);

    [Fact]
    public void CountsAndFindsChannelsByNameAndPosition()
    {
        Assert.Equal(3, ((IFdtChannelCollection)Collection()).Count);
        Assert.Same(PT, Item("PT_202"));
        Assert.Same(TI, Item(1));
        // "3" matches no name, so it is read as position 3, the third channel added.
        Assert.Same(FV, Item("3"));
    }

    [Theory]
    [InlineData("XX_999")]
    [InlineData(0)]
    [InlineData(4)]
    [InlineData("TI")]
    [InlineData(null)]
    public void ItemIsNullForAnIndexThatMatchesNothing(object index)
    {
        Assert.Null(Item(index));
    }

    [Fact]
    public void ForEachListsChannelsInOrderAddedEveryTime()
    {
        var collection = Collection();
        Assert.Same(TI, collection.Cast<Channel>().First());
        Assert.Equal(new[] { TI, PT, FV }, collection.Cast<Channel>().ToList());
        // Each outer channel starts a full inner pass, so 3 × 3 = 9 items are expected; Take(10)
        // keeps the count finite if enumeration never ended.
        Assert.Equal(9, collection.Cast<Channel>().SelectMany(_ => collection.Cast<Channel>()).Take(10).Count());
    }
}
