/*
 * Checks how CharacterGenerator turns the items put on a dog into shown and hidden part objects,
 * textures and materials. Each test resets the host, builds a fresh dog, changes or takes off
 * items and then calls Generate, and it checks the parts only after Generate.
 */
using UnityEngine;
using Xunit;

public class CharacterGeneratorTests
{
    /// <summary>
    /// Each entry is folder/part, and Dog splits it at the slash, so skin/body becomes a body
    /// object in a skin folder under the root.
    /// </summary>
    private static readonly string[] Parts =
    {
        "skin/body", "skin/eyeball_L", "skin/head_h", "skin/tail", "skin/head_niutougeng", "skin/tail01",
        "dress/boy_01", "dress/hat_b1", "dress/hat_b2", "dress/hat_g1", "dress/sweetpink_hat", "dress/nangoumaozi_01",
    };

    /// <summary>
    /// A folder is created only the first time its name comes up, so all skin parts share one
    /// folder. Every part gets a Renderer so its material can be read.
    /// </summary>
    private static GameObject Dog(int type)
    {
        GameObject root = new GameObject("dog");
        DogSkin skin = root.AddComponent<DogSkin>();
        skin.partIds = new string[] { "11100000", "11300000" };
        skin.type = type;
        skin.eyeMat = new Material();
        skin.skinMat = new Material();
        foreach (string path in Parts)
        {
            string[] names = path.Split('/');
            Transform folder = root.transform.Find(names[0]);
            if (folder == null)
            {
                folder = new GameObject(names[0]).transform;
                folder.parent = root.transform;
            }
            GameObject part = new GameObject(names[1]);
            part.transform.parent = folder;
            part.AddComponent<Renderer>();
        }
        return root;
    }

    private static GameObject Part(GameObject dog, string path)
    {
        return GameUtils.FindGameObject(dog, path);
    }

    [Fact]
    public void ChangeItemShowsTheItemWithItsTextureAndHidesItsListUntilTakenOff()
    {
        TestHost.Reset();
        GameObject dog = Dog(0);
        CharacterGenerator cg = CharacterGenerator.CreateWithConfig();

        // Putting on this item must show its dress part with a texture named after the item id and
        // hide skin/body. Taking it off and generating again restores both.
        cg.ChangeItem(dog, "10301000");
        cg.Generate(dog);
        Assert.True(Part(dog, "dress/boy_01").active);
        Assert.Equal("10301000", Part(dog, "dress/boy_01").renderer.material.mainTexture.name);
        Assert.False(Part(dog, "skin/body").active);

        cg.TakeOffItem(dog, "10301000");
        cg.Generate(dog);
        Assert.False(Part(dog, "dress/boy_01").active);
        Assert.True(Part(dog, "skin/body").active);
    }

    [Fact]
    public void ANewHatDisplacesTheOldOneAndAnUnknownItemStaysHidden()
    {
        TestHost.Reset();
        GameObject dog = Dog(0);
        CharacterGenerator cg = CharacterGenerator.CreateWithConfig();

        cg.ChangeItem(dog, "10101000");
        // Of two items changed in a row, only the later one's part, hat_b2, is shown.
        cg.ChangeItem(dog, "10103000");
        cg.Generate(dog);
        Assert.True(Part(dog, "dress/hat_b2").active);
        Assert.False(Part(dog, "dress/hat_b1").active);

        // hat_g1 has no row in the item table.
        cg.ChangeItem(dog, "10102000");
        // Changing to the item without a row shows nothing and still hides the earlier hat.
        cg.Generate(dog);
        Assert.False(Part(dog, "dress/hat_g1").active);
        Assert.False(Part(dog, "dress/hat_b2").active);

        cg.ChangeItem(dog, "10101300");
        // The same holds for a second pair: the later item's part is shown and the earlier one's
        // is hidden.
        cg.ChangeItem(dog, "10101400");
        cg.Generate(dog);
        Assert.True(Part(dog, "dress/nangoumaozi_01").active);
        Assert.False(Part(dog, "dress/sweetpink_hat").active);
    }

    [Fact]
    public void SkinResetShowsTheBreedsOwnHeadAndTail()
    {
        TestHost.Reset();
        GameObject dog = Dog(9);
        DogSkin skin = dog.GetComponent<DogSkin>();

        // With no item changed, Generate alone must show type 9's head and tail instead of head_h
        // and tail. Assert.Same checks that the body and eye carry the very Material objects set
        // on DogSkin.
        CharacterGenerator.CreateWithConfig().Generate(dog);

        Assert.True(Part(dog, "skin/head_niutougeng").active);
        Assert.True(Part(dog, "skin/tail01").active);
        Assert.False(Part(dog, "skin/head_h").active);
        Assert.False(Part(dog, "skin/tail").active);
        Assert.Same(skin.skinMat, Part(dog, "skin/body").renderer.material);
        Assert.Same(skin.eyeMat, Part(dog, "skin/eyeball_L").renderer.material);
    }
}
