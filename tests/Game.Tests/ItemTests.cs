/*
 * Checks item lookups by id string in ItemMgr and the computed flags and tables that item records
 * expose.
 */
using System.Collections;
using Xunit;

public class ItemTests
{
    [Fact]
    public void TheItemTableFindsRowsByIdAndNullForUnknownOnes()
    {
        TestHost.Reset();
        StdItem item = ItemMgr.i["10103000"];
        Assert.Equal("10103000", item.pngId);
        // nId holds the same digits as the id string, read as a hexadecimal number.
        Assert.Equal(0x10103000, item.nId);
        Assert.Null(ItemMgr.i["10102000"]);
        // HasntData agrees with the indexer: true exactly where the lookup gives null.
        Assert.True(ItemMgr.i.HasntData("10102000"));
        Assert.False(ItemMgr.i.HasntData("10103000"));
    }

    [Fact]
    public void ItemRecordsReportTheirState()
    {
        BagItem bag = new BagItem();
        bag.sId = "10103000";
        bag.idx = "2";
        bag.num = 3;
        Hashtable table = bag.cacheTable;
        Assert.Equal(3, table.Count);
        Assert.Equal("10103000", table["i"]);
        Assert.Equal("2", table["idx"]);
        Assert.Equal(3, table["n"]);
        // cacheTable builds a new Hashtable on each read, with keys i, idx and n.
        Assert.NotSame(table, bag.cacheTable);

        StdItem std = new StdItem();
        Assert.True(std.isValid);
        std.valid = 2;
        Assert.False(std.isValid);
        // isFarmBone is false when farmV2Arr is unset or has one entry, and true with two.
        Assert.False(std.isFarmBone);
        std.farmV2Arr = new string[] { "1" };
        Assert.False(std.isFarmBone);
        std.farmV2Arr = new string[] { "1", "2" };
        Assert.True(std.isFarmBone);

        ShopItem shop = new ShopItem();
        shop.promotion = ShopItem.PROMOTION_YES;
        Assert.True(shop.isPromotion);
        shop.promotion = 2;
        // Only PROMOTION_YES counts as a promotion, so any other value, such as 2, does not.
        Assert.False(shop.isPromotion);
    }
}
