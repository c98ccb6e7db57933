/*
 * Tests how Store finds resources: its cache, Resources loads with an optional callback, the XML
 * manifest that fills ResourceDic, item models and icons, and ResourceData keys and sort order.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class StoreTests
{
    [Fact]
    public void GetResServesTheCacheThenResourcesAndReadsTextAssetsAsStrings()
    {
        TestHost.Reset();
        object cached = new object();
        Store.i.SetRes("test/cached", cached);
        Assert.Same(cached, Store.i.GetRes<object>("test/cached"));
        // DelRes returns the object it removes from the cache, so a later GetRes finds nothing.
        Assert.Same(cached, Store.i.DelRes("test/cached"));
        Assert.Null(Store.i.GetRes<object>("test/cached"));

        Texture2D tt = Store.i.GetRes<Texture2D>("item/10103000");
        Assert.Equal("10103000", tt.name);
        // A texture loaded once is cached, so a second GetRes returns the same instance. A
        // TextAsset is returned as its text.
        Assert.Same(tt, Store.i.GetRes<Texture2D>("item/10103000"));
        Assert.Contains("10313", Store.i.GetRes<string>("data/msg"));
    }

    [Fact]
    public void ALoadedPrefabGoesToTheCallbackAsAFreshInstance()
    {
        TestHost.Reset();
        List<object> got = new List<object>();
        GameObject res = Store.i.GetRes<GameObject>("item/40A10000", delegate(string path, object obj, object param)
        {
            got.Add(obj);
            got.Add(param);
        }, "p");

        // With a callback, GetRes returns null and hands the callback a new instance of the prefab
        // along with the caller's parameter.
        Assert.Null(res);
        Assert.Equal("40A10000(Clone)", ((GameObject)got[0]).name);
        Assert.Equal("p", got[1]);
    }

    [Fact]
    public void TheManifestListsEachResourceByItsLocalPath()
    {
        TestHost.Reset();
        Store.i.xml = "<resman><res native_relative_url=\"level/1\" net_relative_url=\"lv/1a\" type=\"2\" ver=\"7\"/>"
            + "<res native_relative_url=\"level/1\" net_relative_url=\"lv/1b\" ver=\"8\"/></resman>";

        ResourceData data = Store.i.ResourceDic["level/1"];
        // Both entries share the local path level/1, and the later one replaces the earlier. The
        // native path is rwPath, then the URL, then _ and the version.
        Assert.Equal("lv/1b", data.URL);
        Assert.Equal(8, data.version);
        Assert.Equal(Native.i.rwPath + "lv/1b_8", data.GetNativePath());
    }

    [Fact]
    public void ItemModelsComeFromTheirFamilyWithTheItemsOwnTexture()
    {
        TestHost.Reset();
        GameObject go = Store.i.GetItemGoRes("40A12345");
        // The model comes from the family id, the item id with its last four digits set to 0, and
        // the texture from the item's own id.
        Assert.Equal("40A10000(Clone)", go.name);
        Assert.Equal("40A12345", go.renderer.material.mainTexture.name);

        // No model for this family here.
        Assert.Null(Store.i.GetItemGoRes("40A22345"));

        // No row for this item, so the family model is used.
        Assert.Equal("20110000(Clone)", Store.i.GetItemGoRes("20112345").name);
    }

    [Fact]
    public void IconsAreBuiltAt128PixelsWhereAsked()
    {
        TestHost.Reset();
        GameObject parent = new GameObject("parent");
        GUITexture icon = Store.i.GetIcon("10103000", 10, 20, parent.transform, 5);
        // The icon is always 128 by 128 pixels at the given x and y, with the given layer and
        // parent.
        Assert.Equal(new Rect(10, 20, 128, 128), icon.pixelInset);
        Assert.Equal("10103000", icon.texture.name);
        Assert.Equal(5, icon.gameObject.layer);
        Assert.Same(parent.transform, icon.transform.parent);
    }

    [Fact]
    public void ResourceKeysFollowTheirTypeAndPriorityOrdersHighestFirst()
    {
        Assert.Equal("level/3", ResourceData.GetResourceKey("3", ResourceType.level));
        Assert.Equal("icon/3", ResourceData.GetResourceKey("3", ResourceType.icon));
        // Most types add a prefix to the id, but paint keys are the bare id. An enum value with no
        // case uses its number as the prefix.
        Assert.Equal("3", ResourceData.GetResourceKey("3", ResourceType.paint));
        Assert.Equal("battle/Textures/skill/3", ResourceData.GetResourceKey("3", ResourceType.skillIcon));
        Assert.Equal("99/3", ResourceData.GetResourceKey("3", (ResourceType)99));

        List<ResourceData> list = new List<ResourceData>();
        foreach (int priority in new int[] { 1, 5, 3 })
        {
            ResourceData data = new ResourceData();
            data.priority = priority;
            list.Add(data);
        }
        // Compare sorts by priority from highest to lowest.
        list.Sort(ResourceData.Compare);
        Assert.Equal(new int[] { 5, 3, 1 }, list.ConvertAll(d => d.priority).ToArray());
    }
}
