/*
 * Dresses a dog model made of named child objects. Integer item ids are read as bit fields, and
 * those fields choose which child paths to show, texture or hide. A dictionary from child path to
 * worn item holds the current outfit. Instances come from CreateWithConfig. ChangeItem and
 * TakeOffItem edit that dictionary, and the scene does not change until Generate runs. Generate
 * first calls ResetSkinTextures to restore the skin and hide the dress paths, then shows each worn
 * part with its texture and applies that item's hide list, while GC walks the skin lists to pass
 * their materials to Tool.Destroy.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Keeps one outfit and the tables that drive it. currentConfiguration maps a child path such as
/// dress/hat_b1 to the item worn there, and sortedElements reuses one CharacterItem per id string.
/// The four lookup methods below only read their arguments and return arrays; they change no field
/// and touch no object. Changing what an item shows or displaces therefore usually means editing
/// those tables, not the methods that walk them.
/// </summary>
public class CharacterGenerator {
    /// <summary>
    /// Cache from the raw id string to its CharacterItem, filled by CheckSortedElements and not
    /// cleared anywhere in this class, including by PrepareConfig. Every path of one item points at
    /// the same cached object. For example, the four foot_shoe paths of shoe variant 0x0000 all
    /// hold a single instance.
    /// </summary>
    Dictionary<string, CharacterItem> sortedElements;
    /// <summary>
    /// Worn parts, keyed by child path under the model root. The field is null until PrepareConfig
    /// runs, and CreateWithConfig calls PrepareConfig right after construction. Stored values are
    /// not left null: ChangeItem and TakeOffItem remove keys instead. Generate depends on this
    /// because it reads .itemId from each value without a null test.
    /// </summary>
    Dictionary<string, CharacterItem> currentConfiguration;

    public string currentCharacter = "BorderCollie";

    /// <summary>
    /// Private, so CreateWithConfig is the way callers get an instance. That factory also calls
    /// PrepareConfig; without that call currentConfiguration would still be null the first time
    /// ChangeItem or Generate touched it.
    /// </summary>
    private CharacterGenerator() {
        init();
    }

    /// <summary>
    /// Only the item cache is created here. Because currentConfiguration is built in PrepareConfig
    /// instead, resetting the outfit there leaves the cached CharacterItem objects in place.
    /// </summary>
    void init() {
        sortedElements = new Dictionary<string, CharacterItem>();
    }

    /// <summary>
    /// Starts a fresh, empty outfit and drops whatever the old dictionary held, while
    /// sortedElements is untouched. The config text is only tested with CommonUtils.IsEmpty. The
    /// early return and the fall-through both end with the same empty dictionary, so no content of
    /// config reaches currentConfiguration.
    /// </summary>
    public void PrepareConfig(string config) {
        currentConfiguration = new Dictionary<string, CharacterItem>();

        if (CommonUtils.IsEmpty(config))
        {
            return;
        }
    }

    /// <summary>
    /// Restores the skin layer of the model under root before an outfit is applied. For each id in
    /// the DogSkin's partIds, it turns on the meshes GetSkinPart lists for dogSkin.type, with
    /// eyeMat on eyeballs and skinMat elsewhere. It then turns off what GetSkinHiddenPart lists,
    /// which is the dress paths plus the heads and tails of other types. Generate calls this first,
    /// so every rebuild starts from bare skin, and meshes hidden by an earlier outfit, such as
    /// skin/body, come back.
    /// </summary>
    public void ResetSkinTextures(GameObject root)
    {
        // root must carry a DogSkin component. Its partIds, type, eyeMat and skinMat are all read
        // from it without a null test. Both the component and every path searched below are taken
        // from the same root object.
        DogSkin dogSkin = root.GetComponent<DogSkin>();
        // Each id shows its parts and then hides its list before the next id starts. For any one
        // type, the hidden list leaves out the paths that the shown list contains. For example,
        // type 2 shows skin/head_h1 and hides skin/head_h. A body id's own show and hide steps
        // therefore never cancel each other.
        foreach (string partId in dogSkin.partIds)
        {
            // The masks in GetSkinPart and GetSkinHiddenPart only match ids whose (id & 0x70000000)
            // is 0x10000000. Any other id yields empty arrays and changes nothing.
            int itemId = partId.ParseInt16();
            //处理眼球
            string[] skinPartNames = GetSkinPart(itemId, dogSkin.type);
            // An id whose category is neither 0x11100000 nor 0x11300000 gets an empty array here.
            // So does a body id whose type lies outside 0 to 12. In both cases this inner loop
            // does nothing for that id.
            if (skinPartNames != null)
            {
                foreach (string name in skinPartNames)
                {
                    // Paths are relative to root. A path that is not found under root is skipped,
                    // so one list can be used with a model that lacks some of its meshes.
                    GameObject goPart = GameUtils.FindGameObject(root, name);
                    if (null == goPart)
                    {
                        continue;
                    }
                    // The same category test as the eyeball case in GetSkinPart. An id like
                    // 0x11100100 gets eyeMat; a body id like 0x11300000 gets skinMat.
                    int type = itemId & 0x7FF00000;
                    if (type == 0x11100000)
                    {
                        goPart.renderer.material = dogSkin.eyeMat;
                    }
                    else
                    {
						goPart.renderer.material = dogSkin.skinMat;
                    }
                    // Re-enables the mesh in case an earlier Generate hid it. For example,
                    // clothing 0x10301000 hides skin/body, and shoe variant 0x0000 hides the four
                    // skin/foot_* meshes. This line is how those meshes return once the item is
                    // gone.
                    goPart.active = true;
                }
            }
            //处理默认藏部位
            skinPartNames = GetSkinHiddenPart(itemId, dogSkin.type);
            // Hiding runs after showing for the same id, so a path named in both lists would end
            // up hidden. For a body id of type 0, this turns off skin/head_h1, skin/tail01 and the
            // other types' heads and tails, plus the dress paths. Generate later turns the worn
            // dress paths back on. Eyeball ids get an empty list here and hide nothing.
            if(skinPartNames != null)
            {
                foreach (string name in skinPartNames)
                {
                    GameObject goPart = GameUtils.FindGameObject(root, name);
                    if (null == goPart)
                    {
                        continue;
                    }
                    // Only deactivates the part and leaves its material as it was. GC reaches the
                    // same part again through this same list.
                    goPart.active = false;
                }
            }
        }
    }

	/// <summary>
	/// Walks exactly the same name lists as ResetSkinTextures, but under skin.gameObject, and
	/// passes each found part's renderer.material to Tool.Destroy. Both methods read GetSkinPart
	/// and GetSkinHiddenPart, so adding a path there changes what this releases as well.
	/// </summary>
	public void GC(DogSkin skin)
	{
		// Same id parsing and masks as ResetSkinTextures; ids outside 0x10000000 produce no
		// lookups.
		foreach (string partId in skin.partIds)
		{
			int itemId = partId.ParseInt16();
			//处理眼球
			string[] skinPartNames = GetSkinPart(itemId, skin.type);
			if (skinPartNames != null)
			{
				foreach (string name in skinPartNames)
				{
					// Unfound paths are skipped, as in ResetSkinTextures.
					GameObject goPart = GameUtils.FindGameObject(skin.gameObject, name);
					if (null == goPart)
					{
						continue;
					}
					// Unity's renderer.material returns this renderer's own material and creates
					// an instance if the renderer still shared one. That per-renderer material is
					// the object handed to Tool.Destroy.
					Tool.Destroy(goPart.renderer.material);
				}
			}
			//处理默认藏部位
			skinPartNames = GetSkinHiddenPart(itemId, skin.type);
			// For a body id, this list holds every dress path plus the other types' heads and
			// tails. This pass therefore also reaches the dress parts whose materials Generate put
			// textures on, not only the skin meshes.
			if(skinPartNames != null)
			{
				foreach (string name in skinPartNames)
				{
					GameObject goPart = GameUtils.FindGameObject(skin.gameObject, name);
					if (null == goPart)
					{
						continue;
					}

					Tool.Destroy(goPart.renderer.material);
				}
			}
		}
	}

    /// <summary>
    /// Applies currentConfiguration to the model under root and returns root. ResetSkinTextures
    /// runs first to restore the skin and hide the dress paths. Then each configured path is turned
    /// on with its item's texture, and that item's GetHidePart list is turned off. A path is left
    /// as the reset left it, usually hidden, when it is not found under root, its id is empty, the
    /// item is unknown, or its texture loads from neither source.
    /// </summary>
    public GameObject Generate(GameObject root)
    {
        // Must come before the loop. It hides every dress path for the current type, so parts
        // taken off since the last build stay off, and it re-shows skin that a removed garment had
        // hidden. Run after the loop, it would hide the outfit that had just been put on.
        ResetSkinTextures(root);

        // A copy of the keys, so their order can be changed before the walk. The loop below only
        // reads the dictionary and never adds or removes keys.
        List<string> parts = new List<string>(currentConfiguration.Keys);
        // dress/rabbitTail is moved to the end so that its hide list runs after every other part
        // has been shown. That list turns off dress/tail02 and the skin tails. Clothing 0x10307000
        // also shows dress/tail02, and ChangeItem for that clothing does not remove the rabbit
        // tail. If the clothing came later in the walk, both tails would stay visible. Remove
        // followed by Add leaves exactly one copy, at the end.
        if(parts.Contains("dress/rabbitTail"))
        {
            parts.Remove("dress/rabbitTail");
            parts.Add("dress/rabbitTail");
        }
        // Index loop over the reordered copy. Each step either finishes its part or continues to
        // the next one, so one bad entry does not stop the rest.
        for (int i = 0; i < parts.Count; i++)
        {
            string part = parts[i];
            // The key is itself the child path, so it doubles as the lookup under root.
            GameObject go = GameUtils.FindGameObject(root, part);
            if (go == null)
            {
                continue;
            }

            // The value is non-null because ChangeItem and TakeOffItem remove keys rather than
            // leave nulls, and CheckSortedElements stores a new object for each id.
            string itemId = currentConfiguration[part].itemId;
            // An empty id string skips the part, which keeps the state ResetSkinTextures gave it.
            if (CommonUtils.IsEmpty(itemId))
            {
                continue;
            }

            // A null from ItemMgr.i skips the part in the same way, so an id missing from the item
            // data leaves its path hidden.
            StdItem item = ItemMgr.i[itemId];
            if(item == null)
            {
                continue;
            }

            // The texture is first looked up by the item's pngId. Only if that returns null is
            // HeadImgManager.LoadImg tried, with the id string, the constant 6 and root.name. If
            // that also returns null, the part is skipped.
            Texture tex = GameUtils.GetResById<Texture>(item.pngId);
            if (null == tex)
            {
                tex = HeadImgManager.LoadImg(itemId, 6, root.name);
                if (tex == null)
                {
                    continue;
                }
            }

            // Unity's renderer.material gives this renderer its own material instance, so the
            // texture set here stays on this part. A multi-path item, such as shoe variant 0x0000,
            // gets the same texture on each of its paths.
            go.renderer.material.mainTexture = tex;
            // The part is activated after its texture is set and before its hide list runs. If an
            // item's hide list named one of its own paths, that path would end up hidden. The
            // GetHidePart tables leave each item's own paths out of its list.
            go.active = true;
            // The id string is parsed again for GetHidePart. An item spanning several paths runs
            // the same hide list once for each path, and the result is the same each time.
            int nItemId = itemId.ParseInt16();
            string[] hidePartNames = GetHidePart(nItemId);
            if (hidePartNames != null)
            {
                foreach (string name in hidePartNames)
                {
                    GameObject goPart = GameUtils.FindGameObject(root, name);
                    if (null == goPart)
                    {
                        continue;
                    }
                    // Hides parts that this item displaces, for example skin/body under most
                    // clothing. A part that comes later in the loop can still turn a hidden path
                    // back on, which is why dress/rabbitTail is forced to the end.
                    goPart.active = false;
                }
            }
        }

        // root is changed in place and returned as given; no new object is created.
        return root;
    }


    /// <summary>
    /// Lists the paths ResetSkinTextures switches off for a skin id and model type. Only body ids,
    /// category 0x11300000, have entries; eyeball ids and all other ids get an empty array. For
    /// body ids, each type case repeats the same dress paths and then adds the skin heads and tails
    /// that the matching GetSkinPart case does not show. A new dress path or a new type therefore
    /// has to be added to every case here.
    /// </summary>
    public string[] GetSkinHiddenPart(int itemId, int type)
    {

        // Returned unchanged when no case matches, so this method does not return null.
        string[] hidePartNames = new string[0];
        // Bits 28 to 30 must read 001. Bit 31 lies outside the mask, so ids that differ only in
        // that bit are treated the same. For example, 0x21300000 & 0x70000000 is 0x20000000, so
        // that id returns the empty array here.
        int catType = itemId & 0x70000000;
        if (catType != 0x10000000)
        {
            return hidePartNames;
        }

        // Keeps bits 20 to 30 as the category. For example, 0x11305000 & 0x7FF00000 gives
        // 0x11300000, the body case. The lower 20 bits play no part in this method.
        int itemType = itemId & 0x7FF00000;
        switch (itemType)
        {

            //眼球
            case 0x11100000:
                // Eyeballs hide nothing. The result is the same empty array the default gives.
                hidePartNames = new string[0];
                break;
            //身体
            case 0x11300000:
			// Types are grouped by the head and tail that GetSkinPart shows for them. Types 0, 1,
			// 3, 4, 6 and 7 share skin/head_h with skin/tail, and types 2, 5 and 8 share
			// skin/head_h1 with skin/tail01. Types 9 to 12 each have their own case.
			switch(type){
			case 0:
			case 1:
			case 3:
			case 4:
			case 6:
			case 7:
				// For this group, the skin entries at the end name every head and tail except
				// skin/head_h and skin/tail, which GetSkinPart shows for these types.
				hidePartNames =  new string[]{
						"dress/back_fly",
						"dress/boy_01",
						"dress/boy_02",
						"dress/boy_03",
						"dress/boy_04",
						"dress/boy_05",
						"dress/girl_01",
						"dress/girl_02",
						"dress/girl_03",
						"dress/girl_04",
						"dress/girl_05",
						"dress/kimono_clothe",
						"dress/samurai_clothe",
						"dress/s8_clothe",
						"dress/sweetpink_clothe",
						"dress/lion",
						"dress/chunjiefuzhuang_01",
						"dress/chunjiefuzhuang_02",
						"dress/nangouyifu_01",
						"dress/nangouyifu_02",
						"dress/nangouyifu_jieri",
						"dress/nvgouyifu_01",
						"dress/nvgouyifu_02",
						"dress/nvgouyifu_jieri",
						"dress/costume",
						"dress/robe",
						"dress/sweetpink_loukong",
						"dress/hat_b1",
						"dress/hat_b2",
						"dress/hat_b3",
						"dress/hat_b4",
						"dress/hat_b5",
						"dress/hat_b6",
						"dress/hat_b7",
						"dress/hat_g1",
						"dress/hat_g2",
						"dress/hat_g3",
						"dress/hat_g4",
						"dress/hat_g5",
						"dress/hat_g6",
						"dress/samurai_hat01",
						"dress/samurai_hat02",
						"dress/samurai_hat03",
						"dress/s8_hat",
						"dress/sweetpink_hat",
						"dress/nangoumaozi_01",
						"dress/nangoumaozi_02",
						"dress/nangoumaozi_jieri",
						"dress/nvgoumaozi_01",
						"dress/nvgoumaozi_02",
						"dress/nvgoumaozi_jieri",
						"dress/hat_shengdanmao",
						"dress/hat_calatte",
						"dress/tiger",
						"dress/hat_mickey",
						"dress/foot_shoe_back_L",
						"dress/foot_shoe_back_R",
						"dress/foot_shoe_front_L",
						"dress/foot_shoe_front_R",
						"dress/s8_shose",
						"dress/sweetpink_shoes",
						"dress/nangouxiezi_01",
						"dress/nangouxiezi_02",
						"dress/nangouxiezi_jieri",
						"dress/nvgouxiezi_01",
						"dress/nvgouxiezi_02",
						"dress/nvgouxiezi_jieri",
						"dress/boots",
						"dress/nangouxiezi_jiaopu",
						"dress/necklace01",
						"dress/necklace02",
						"dress/necklace03",
						"dress/necklace04",
						"dress/necklace05",
						"dress/bowtie01",
						"dress/necklace06",
						"dress/s8_necklace",
						"dress/ShaoXianDuiHongLingJing",
						"dress/nangouxianglian_jieri",
						"dress/nvgouxianglian_01",
						"dress/nvgouxianglian_jieri",
						"dress/tag01",
						"dress/tag02",
						"dress/necklace_Qing",
						"dress/necklace_Tian",
						"dress/necklace_Xiao",
						"dress/necklace_Gou",
						"dress/glass01",
						"dress/glass02",
						"dress/nangouyanjing_02",
						"dress/nangouyanjing_jieri",
						"dress/nvgouyanjing_02",
						"dress/nvgouyanjing_jieri",
						"dress/nose_red",
						"dress/mask_blun",
						"dress/mask_glamour",
						"dress/mask_plume",
						"dress/mask_symmetry",
						"dress/ShaoXianDuiJianZhang",
						"dress/ZhuQingTing",
						"dress/hat_lujiao",
						"dress/nantoufa01",
						"dress/nantoufa02",
						"dress/nantoufa03",
						"dress/nantoufa04",
						"dress/nantoufa05",
						"dress/nvtoufa01",
						"dress/nvtoufa02",
						"dress/nvtoufa03",
						"dress/nvtoufa04",
						"dress/nvtoufa05",
						"dress/nvtoufa06",
						"dress/nvtoufa07",
						"dress/tail02",
						"dress/rabbitTail",
						"skin/head_h1",
						"skin/tail01",
						"skin/head_niutougeng",
						"skin/head_chaliwang",
						"skin/head_teddy",
						"skin/tail03",
						"skin/boxer_head"
				
				};
				break;
			case 2:
			case 5:
			case 8:
				// Same dress block as above. The skin entries hide skin/head_h and skin/tail and
				// leave out skin/head_h1 and skin/tail01, the pair GetSkinPart shows for types 2,
				// 5 and 8.
				hidePartNames =  new string[]{
						"dress/back_fly",
						"dress/boy_01",
						"dress/boy_02",
						"dress/boy_03",
						"dress/boy_04",
						"dress/boy_05",
						"dress/girl_01",
						"dress/girl_02",
						"dress/girl_03",
						"dress/girl_04",
						"dress/girl_05",
						"dress/kimono_clothe",
						"dress/samurai_clothe",
						"dress/s8_clothe",
						"dress/sweetpink_clothe",
						"dress/lion",
						"dress/chunjiefuzhuang_01",
						"dress/chunjiefuzhuang_02",
						"dress/nangouyifu_01",
						"dress/nangouyifu_02",
						"dress/nangouyifu_jieri",
						"dress/nvgouyifu_01",
						"dress/nvgouyifu_02",
						"dress/nvgouyifu_jieri",
						"dress/costume",
						"dress/robe",
						"dress/sweetpink_loukong",
						"dress/hat_b1",
						"dress/hat_b2",
						"dress/hat_b3",
						"dress/hat_b4",
						"dress/hat_b5",
						"dress/hat_b6",
						"dress/hat_b7",
						"dress/hat_g1",
						"dress/hat_g2",
						"dress/hat_g3",
						"dress/hat_g4",
						"dress/hat_g5",
						"dress/hat_g6",
						"dress/samurai_hat01",
						"dress/samurai_hat02",
						"dress/samurai_hat03",
						"dress/s8_hat",
						"dress/sweetpink_hat",
						"dress/nangoumaozi_01",
						"dress/nangoumaozi_02",
						"dress/nangoumaozi_jieri",
						"dress/nvgoumaozi_01",
						"dress/nvgoumaozi_02",
						"dress/nvgoumaozi_jieri",
						"dress/hat_shengdanmao",
						"dress/hat_calatte",
						"dress/tiger",
						"dress/hat_mickey",
						"dress/foot_shoe_back_L",
						"dress/foot_shoe_back_R",
						"dress/foot_shoe_front_L",
						"dress/foot_shoe_front_R",
						"dress/s8_shose",
						"dress/sweetpink_shoes",
						"dress/nangouxiezi_01",
						"dress/nangouxiezi_02",
						"dress/nangouxiezi_jieri",
						"dress/nvgouxiezi_01",
						"dress/nvgouxiezi_02",
						"dress/nvgouxiezi_jieri",
						"dress/boots",
						"dress/nangouxiezi_jiaopu",
						"dress/necklace01",
						"dress/necklace02",
						"dress/necklace03",
						"dress/necklace04",
						"dress/necklace05",
						"dress/bowtie01",
						"dress/necklace06",
						"dress/s8_necklace",
						"dress/ShaoXianDuiHongLingJing",
						"dress/nangouxianglian_jieri",
						"dress/nvgouxianglian_01",
						"dress/nvgouxianglian_jieri",
						"dress/tag01",
						"dress/tag02",
						"dress/necklace_Qing",
						"dress/necklace_Tian",
						"dress/necklace_Xiao",
						"dress/necklace_Gou",
						"dress/glass01",
						"dress/glass02",
						"dress/nangouyanjing_02",
						"dress/nangouyanjing_jieri",
						"dress/nvgouyanjing_02",
						"dress/nvgouyanjing_jieri",
						"dress/nose_red",
						"dress/mask_blun",
						"dress/mask_glamour",
						"dress/mask_plume",
						"dress/mask_symmetry",
						"dress/ShaoXianDuiJianZhang",
						"dress/ZhuQingTing",
						"dress/hat_lujiao",
						"dress/nantoufa01",
						"dress/nantoufa02",
						"dress/nantoufa03",
						"dress/nantoufa04",
						"dress/nantoufa05",
						"dress/nvtoufa01",
						"dress/nvtoufa02",
						"dress/nvtoufa03",
						"dress/nvtoufa04",
						"dress/nvtoufa05",
						"dress/nvtoufa06",
						"dress/nvtoufa07",
						"dress/tail02",
						"dress/rabbitTail",
						"skin/head_h",
						"skin/tail",
						"skin/head_niutougeng",
						"skin/head_chaliwang",
						"skin/head_teddy",
						"skin/tail03",
						"skin/boxer_head"

				};
				break;
			case 9:
				// Type 9 leaves out skin/head_niutougeng and skin/tail01 and hides the remaining
				// heads and tails, including both skin/head_h variants.
				hidePartNames =  new string[]{
						"dress/back_fly",
						"dress/boy_01",
						"dress/boy_02",
						"dress/boy_03",
						"dress/boy_04",
						"dress/boy_05",
						"dress/girl_01",
						"dress/girl_02",
						"dress/girl_03",
						"dress/girl_04",
						"dress/girl_05",
						"dress/kimono_clothe",
						"dress/samurai_clothe",
						"dress/s8_clothe",
						"dress/sweetpink_clothe",
						"dress/lion",
						"dress/chunjiefuzhuang_01",
						"dress/chunjiefuzhuang_02",
						"dress/nangouyifu_01",
						"dress/nangouyifu_02",
						"dress/nangouyifu_jieri",
						"dress/nvgouyifu_01",
						"dress/nvgouyifu_02",
						"dress/nvgouyifu_jieri",
						"dress/costume",
						"dress/robe",
						"dress/sweetpink_loukong",
						"dress/hat_b1",
						"dress/hat_b2",
						"dress/hat_b3",
						"dress/hat_b4",
						"dress/hat_b5",
						"dress/hat_b6",
						"dress/hat_b7",
						"dress/hat_g1",
						"dress/hat_g2",
						"dress/hat_g3",
						"dress/hat_g4",
						"dress/hat_g5",
						"dress/hat_g6",
						"dress/samurai_hat01",
						"dress/samurai_hat02",
						"dress/samurai_hat03",
						"dress/s8_hat",
						"dress/sweetpink_hat",
						"dress/nangoumaozi_01",
						"dress/nangoumaozi_02",
						"dress/nangoumaozi_jieri",
						"dress/nvgoumaozi_01",
						"dress/nvgoumaozi_02",
						"dress/nvgoumaozi_jieri",
						"dress/hat_shengdanmao",
						"dress/hat_calatte",
						"dress/tiger",
						"dress/hat_mickey",
						"dress/foot_shoe_back_L",
						"dress/foot_shoe_back_R",
						"dress/foot_shoe_front_L",
						"dress/foot_shoe_front_R",
						"dress/s8_shose",
						"dress/sweetpink_shoes",
						"dress/nangouxiezi_01",
						"dress/nangouxiezi_02",
						"dress/nangouxiezi_jieri",
						"dress/nvgouxiezi_01",
						"dress/nvgouxiezi_02",
						"dress/nvgouxiezi_jieri",
						"dress/boots",
						"dress/nangouxiezi_jiaopu",
						"dress/necklace01",
						"dress/necklace02",
						"dress/necklace03",
						"dress/necklace04",
						"dress/necklace05",
						"dress/bowtie01",
						"dress/necklace06",
						"dress/s8_necklace",
						"dress/ShaoXianDuiHongLingJing",
						"dress/nangouxianglian_jieri",
						"dress/nvgouxianglian_01",
						"dress/nvgouxianglian_jieri",
						"dress/tag01",
						"dress/tag02",
						"dress/necklace_Qing",
						"dress/necklace_Tian",
						"dress/necklace_Xiao",
						"dress/necklace_Gou",
						"dress/glass01",
						"dress/glass02",
						"dress/nangouyanjing_02",
						"dress/nangouyanjing_jieri",
						"dress/nvgouyanjing_02",
						"dress/nvgouyanjing_jieri",
						"dress/nose_red",
						"dress/mask_blun",
						"dress/mask_glamour",
						"dress/mask_plume",
						"dress/mask_symmetry",
						"dress/ShaoXianDuiJianZhang",
						"dress/ZhuQingTing",
						"dress/hat_lujiao",
						"dress/nantoufa01",
						"dress/nantoufa02",
						"dress/nantoufa03",
						"dress/nantoufa04",
						"dress/nantoufa05",
						"dress/nvtoufa01",
						"dress/nvtoufa02",
						"dress/nvtoufa03",
						"dress/nvtoufa04",
						"dress/nvtoufa05",
						"dress/nvtoufa06",
						"dress/nvtoufa07",
						"dress/tail02",
						"dress/rabbitTail",
						"skin/head_h",
						"skin/head_h1",
						"skin/tail",
						"skin/head_chaliwang",
						"skin/head_teddy",
						"skin/tail03",
						"skin/boxer_head"
						
				};
				break;
			case 10:
				// Type 10 leaves out skin/head_chaliwang and skin/tail, the pair GetSkinPart shows
				// for it, and hides skin/tail01 and skin/tail03.
				hidePartNames =  new string[]{
						"dress/back_fly",
						"dress/boy_01",
						"dress/boy_02",
						"dress/boy_03",
						"dress/boy_04",
						"dress/boy_05",
						"dress/girl_01",
						"dress/girl_02",
						"dress/girl_03",
						"dress/girl_04",
						"dress/girl_05",
						"dress/kimono_clothe",
						"dress/samurai_clothe",
						"dress/s8_clothe",
						"dress/sweetpink_clothe",
						"dress/lion",
						"dress/chunjiefuzhuang_01",
						"dress/chunjiefuzhuang_02",
						"dress/nangouyifu_01",
						"dress/nangouyifu_02",
						"dress/nangouyifu_jieri",
						"dress/nvgouyifu_01",
						"dress/nvgouyifu_02",
						"dress/nvgouyifu_jieri",
						"dress/costume",
						"dress/robe",
						"dress/sweetpink_loukong",
						"dress/hat_b1",
						"dress/hat_b2",
						"dress/hat_b3",
						"dress/hat_b4",
						"dress/hat_b5",
						"dress/hat_b6",
						"dress/hat_b7",
						"dress/hat_g1",
						"dress/hat_g2",
						"dress/hat_g3",
						"dress/hat_g4",
						"dress/hat_g5",
						"dress/hat_g6",
						"dress/samurai_hat01",
						"dress/samurai_hat02",
						"dress/samurai_hat03",
						"dress/s8_hat",
						"dress/sweetpink_hat",
						"dress/nangoumaozi_01",
						"dress/nangoumaozi_02",
						"dress/nangoumaozi_jieri",
						"dress/nvgoumaozi_01",
						"dress/nvgoumaozi_02",
						"dress/nvgoumaozi_jieri",
						"dress/hat_shengdanmao",
						"dress/hat_calatte",
						"dress/tiger",
						"dress/hat_mickey",
						"dress/foot_shoe_back_L",
						"dress/foot_shoe_back_R",
						"dress/foot_shoe_front_L",
						"dress/foot_shoe_front_R",
						"dress/s8_shose",
						"dress/sweetpink_shoes",
						"dress/nangouxiezi_01",
						"dress/nangouxiezi_02",
						"dress/nangouxiezi_jieri",
						"dress/nvgouxiezi_01",
						"dress/nvgouxiezi_02",
						"dress/nvgouxiezi_jieri",
						"dress/boots",
						"dress/nangouxiezi_jiaopu",
						"dress/necklace01",
						"dress/necklace02",
						"dress/necklace03",
						"dress/necklace04",
						"dress/necklace05",
						"dress/bowtie01",
						"dress/necklace06",
						"dress/s8_necklace",
						"dress/ShaoXianDuiHongLingJing",
						"dress/nangouxianglian_jieri",
						"dress/nvgouxianglian_01",
						"dress/nvgouxianglian_jieri",
						"dress/tag01",
						"dress/tag02",
						"dress/necklace_Qing",
						"dress/necklace_Tian",
						"dress/necklace_Xiao",
						"dress/necklace_Gou",
						"dress/glass01",
						"dress/glass02",
						"dress/nangouyanjing_02",
						"dress/nangouyanjing_jieri",
						"dress/nvgouyanjing_02",
						"dress/nvgouyanjing_jieri",
						"dress/nose_red",
						"dress/mask_blun",
						"dress/mask_glamour",
						"dress/mask_plume",
						"dress/mask_symmetry",
						"dress/ShaoXianDuiJianZhang",
						"dress/ZhuQingTing",
						"dress/hat_lujiao",
						"dress/nantoufa01",
						"dress/nantoufa02",
						"dress/nantoufa03",
						"dress/nantoufa04",
						"dress/nantoufa05",
						"dress/nvtoufa01",
						"dress/nvtoufa02",
						"dress/nvtoufa03",
						"dress/nvtoufa04",
						"dress/nvtoufa05",
						"dress/nvtoufa06",
						"dress/nvtoufa07",
						"dress/tail02",
						"dress/rabbitTail",
						"skin/head_h",
						"skin/head_h1",
						"skin/tail01",
						"skin/head_niutougeng",
						"skin/head_teddy",
						"skin/tail03",
						"skin/boxer_head"
						
				};
				break;
			case 11:
				// Type 11 leaves out skin/head_teddy and skin/tail03 and hides the other two
				// tails.
				hidePartNames =  new string[]{
						"dress/back_fly",
						"dress/boy_01",
						"dress/boy_02",
						"dress/boy_03",
						"dress/boy_04",
						"dress/boy_05",
						"dress/girl_01",
						"dress/girl_02",
						"dress/girl_03",
						"dress/girl_04",
						"dress/girl_05",
						"dress/kimono_clothe",
						"dress/samurai_clothe",
						"dress/s8_clothe",
						"dress/sweetpink_clothe",
						"dress/lion",
						"dress/chunjiefuzhuang_01",
						"dress/chunjiefuzhuang_02",
						"dress/nangouyifu_01",
						"dress/nangouyifu_02",
						"dress/nangouyifu_jieri",
						"dress/nvgouyifu_01",
						"dress/nvgouyifu_02",
						"dress/nvgouyifu_jieri",
						"dress/costume",
						"dress/robe",
						"dress/sweetpink_loukong",
						"dress/hat_b1",
						"dress/hat_b2",
						"dress/hat_b3",
						"dress/hat_b4",
						"dress/hat_b5",
						"dress/hat_b6",
						"dress/hat_b7",
						"dress/hat_g1",
						"dress/hat_g2",
						"dress/hat_g3",
						"dress/hat_g4",
						"dress/hat_g5",
						"dress/hat_g6",
						"dress/samurai_hat01",
						"dress/samurai_hat02",
						"dress/samurai_hat03",
						"dress/s8_hat",
						"dress/sweetpink_hat",
						"dress/nangoumaozi_01",
						"dress/nangoumaozi_02",
						"dress/nangoumaozi_jieri",
						"dress/nvgoumaozi_01",
						"dress/nvgoumaozi_02",
						"dress/nvgoumaozi_jieri",
						"dress/hat_shengdanmao",
						"dress/hat_calatte",
						"dress/tiger",
						"dress/hat_mickey",
						"dress/foot_shoe_back_L",
						"dress/foot_shoe_back_R",
						"dress/foot_shoe_front_L",
						"dress/foot_shoe_front_R",
						"dress/s8_shose",
						"dress/sweetpink_shoes",
						"dress/nangouxiezi_01",
						"dress/nangouxiezi_02",
						"dress/nangouxiezi_jieri",
						"dress/nvgouxiezi_01",
						"dress/nvgouxiezi_02",
						"dress/nvgouxiezi_jieri",
						"dress/boots",
						"dress/nangouxiezi_jiaopu",
						"dress/necklace01",
						"dress/necklace02",
						"dress/necklace03",
						"dress/necklace04",
						"dress/necklace05",
						"dress/bowtie01",
						"dress/necklace06",
						"dress/s8_necklace",
						"dress/ShaoXianDuiHongLingJing",
						"dress/nangouxianglian_jieri",
						"dress/nvgouxianglian_01",
						"dress/nvgouxianglian_jieri",
						"dress/tag01",
						"dress/tag02",
						"dress/necklace_Qing",
						"dress/necklace_Tian",
						"dress/necklace_Xiao",
						"dress/necklace_Gou",
						"dress/glass01",
						"dress/glass02",
						"dress/nangouyanjing_02",
						"dress/nangouyanjing_jieri",
						"dress/nvgouyanjing_02",
						"dress/nvgouyanjing_jieri",
						"dress/nose_red",
						"dress/mask_blun",
						"dress/mask_glamour",
						"dress/mask_plume",
						"dress/mask_symmetry",
						"dress/ShaoXianDuiJianZhang",
						"dress/ZhuQingTing",
						"dress/hat_lujiao",
						"dress/nantoufa01",
						"dress/nantoufa02",
						"dress/nantoufa03",
						"dress/nantoufa04",
						"dress/nantoufa05",
						"dress/nvtoufa01",
						"dress/nvtoufa02",
						"dress/nvtoufa03",
						"dress/nvtoufa04",
						"dress/nvtoufa05",
						"dress/nvtoufa06",
						"dress/nvtoufa07",
						"dress/tail02",
						"dress/rabbitTail",
						"skin/head_h",
						"skin/head_h1",
						"skin/tail",
						"skin/tail01",
						"skin/head_niutougeng",
						"skin/head_chaliwang",
						"skin/boxer_head"
						
				};
				break; 
			case 12:
				// Type 12 leaves out skin/boxer_head and skin/tail01, so its list hides
				// skin/head_teddy and skin/tail03 among the rest.
				hidePartNames =  new string[]{
						"dress/back_fly",
						"dress/boy_01",
						"dress/boy_02",
						"dress/boy_03",
						"dress/boy_04",
						"dress/boy_05",
						"dress/girl_01",
						"dress/girl_02",
						"dress/girl_03",
						"dress/girl_04",
						"dress/girl_05",
						"dress/kimono_clothe",
						"dress/samurai_clothe",
						"dress/s8_clothe",
						"dress/sweetpink_clothe",
						"dress/lion",
						"dress/chunjiefuzhuang_01",
						"dress/chunjiefuzhuang_02",
						"dress/nangouyifu_01",
						"dress/nangouyifu_02",
						"dress/nangouyifu_jieri",
						"dress/nvgouyifu_01",
						"dress/nvgouyifu_02",
						"dress/nvgouyifu_jieri",
						"dress/costume",
						"dress/robe",
						"dress/sweetpink_loukong",
						"dress/hat_b1",
						"dress/hat_b2",
						"dress/hat_b3",
						"dress/hat_b4",
						"dress/hat_b5",
						"dress/hat_b6",
						"dress/hat_b7",
						"dress/hat_g1",
						"dress/hat_g2",
						"dress/hat_g3",
						"dress/hat_g4",
						"dress/hat_g5",
						"dress/hat_g6",
						"dress/samurai_hat01",
						"dress/samurai_hat02",
						"dress/samurai_hat03",
						"dress/s8_hat",
						"dress/sweetpink_hat",
						"dress/nangoumaozi_01",
						"dress/nangoumaozi_02",
						"dress/nangoumaozi_jieri",
						"dress/nvgoumaozi_01",
						"dress/nvgoumaozi_02",
						"dress/nvgoumaozi_jieri",
						"dress/hat_shengdanmao",
						"dress/hat_calatte",
						"dress/tiger",
						"dress/hat_mickey",
						"dress/foot_shoe_back_L",
						"dress/foot_shoe_back_R",
						"dress/foot_shoe_front_L",
						"dress/foot_shoe_front_R",
						"dress/s8_shose",
						"dress/sweetpink_shoes",
						"dress/nangouxiezi_01",
						"dress/nangouxiezi_02",
						"dress/nangouxiezi_jieri",
						"dress/nvgouxiezi_01",
						"dress/nvgouxiezi_02",
						"dress/nvgouxiezi_jieri",
						"dress/boots",
						"dress/nangouxiezi_jiaopu",
						"dress/necklace01",
						"dress/necklace02",
						"dress/necklace03",
						"dress/necklace04",
						"dress/necklace05",
						"dress/bowtie01",
						"dress/necklace06",
						"dress/s8_necklace",
						"dress/ShaoXianDuiHongLingJing",
						"dress/nangouxianglian_jieri",
						"dress/nvgouxianglian_01",
						"dress/nvgouxianglian_jieri",
						"dress/tag01",
						"dress/tag02",
						"dress/necklace_Qing",
						"dress/necklace_Tian",
						"dress/necklace_Xiao",
						"dress/necklace_Gou",
						"dress/glass01",
						"dress/glass02",
						"dress/nangouyanjing_02",
						"dress/nangouyanjing_jieri",
						"dress/nvgouyanjing_02",
						"dress/nvgouyanjing_jieri",
						"dress/nose_red",
						"dress/mask_blun",
						"dress/mask_glamour",
						"dress/mask_plume",
						"dress/mask_symmetry",
						"dress/ShaoXianDuiJianZhang",
						"dress/ZhuQingTing",
						"dress/hat_lujiao",
						"dress/nantoufa01",
						"dress/nantoufa02",
						"dress/nantoufa03",
						"dress/nantoufa04",
						"dress/nantoufa05",
						"dress/nvtoufa01",
						"dress/nvtoufa02",
						"dress/nvtoufa03",
						"dress/nvtoufa04",
						"dress/nvtoufa05",
						"dress/nvtoufa06",
						"dress/nvtoufa07",
						"dress/tail02",
						"dress/rabbitTail",
						"skin/head_h",
						"skin/head_h1",
						"skin/tail",
						"skin/tail03",
						"skin/head_niutougeng",
						"skin/head_chaliwang",
						"skin/head_teddy"
						
				};
				break; 

			}
				// Ends the body case. A type outside 0 to 12 matches no inner case and keeps the
				// empty array, so ResetSkinTextures hides nothing for that id.
				break;
        }
        return hidePartNames;
    }

    /// <summary>
    /// Lists the skin meshes ResetSkinTextures turns on for a skin id and type, the counterpart of
    /// GetSkinHiddenPart. Eyeball ids give the two eyeballs. Body ids give fourteen paths: the
    /// twelve shared body, eyelid, foot, leg and tongue meshes, plus one head and one tail chosen
    /// by type. Any other id, or a type with no case, gives an empty array.
    /// </summary>
    public string[] GetSkinPart(int itemId, int type)
    {
        string[] partNames = new string[0];
        // Same category gate as GetSkinHiddenPart. The two methods need to agree on which ids they
        // answer, or a body could be shown without the other types' heads and tails being hidden.
        int catType = itemId & 0x70000000;
        if (catType != 0x10000000)
        {
            return partNames;
        }

        int itemType = itemId & 0x7FF00000;
        switch (itemType)
        {

            //眼球
            case 0x11100000:
                // Type is not consulted for eyeballs, so every model type shares these two paths.
                partNames =  new string[]{"skin/eyeball_L", "skin/eyeball_R"};
                break;
            //身体
            case 0x11300000:

			// Only the head and tail paths differ between these groups. A new breed type needs a
			// case here and a matching case in GetSkinHiddenPart.
			switch(type){
			// Example: a body id 0x11300000 with type 3 lands here and shows skin/head_h and
			// skin/tail along with the shared meshes.
			case 0:
			case 1:
			case 3:
			case 4:
			case 6:
			case 7:
				partNames =  new string[]{
						"skin/body",
						"skin/eyelid_L",
						"skin/eyelid_R",
						"skin/foot_back_L",
						"skin/foot_back_R",
						"skin/foot_front_L",
						"skin/foot_front_R",
						"skin/head_h",
						"skin/leg_back_L",
						"skin/leg_back_R",
						"skin/leg_front_L",
						"skin/leg_front_R",
						"skin/tail",
						"skin/tongue"
				};
				break;
			// Differs from the first group only in skin/head_h1 and skin/tail01. Because
			// GetSkinHiddenPart's matching case omits exactly these two, they stay on after the
			// reset.
			case 2:
			case 5:
			case 8:
				partNames =  new string[]{
						"skin/body",
						"skin/eyelid_L",
						"skin/eyelid_R",
						"skin/foot_back_L",
						"skin/foot_back_R",
						"skin/foot_front_L",
						"skin/foot_front_R",
						"skin/head_h1",
						"skin/leg_back_L",
						"skin/leg_back_R",
						"skin/leg_front_L",
						"skin/leg_front_R",
						"skin/tail01",
						"skin/tongue"
						
				};
				break;
			// Type 9 pairs skin/head_niutougeng with skin/tail01. Case 9 of GetSkinHiddenPart
			// omits exactly this pair.
			case 9:
				partNames =  new string[]{
						"skin/body",
						"skin/eyelid_L",
						"skin/eyelid_R",
						"skin/foot_back_L",
						"skin/foot_back_R",
						"skin/foot_front_L",
						"skin/foot_front_R",
						"skin/head_niutougeng",
						"skin/leg_back_L",
						"skin/leg_back_R",
						"skin/leg_front_L",
						"skin/leg_front_R",
						"skin/tail01",
						"skin/tongue"
						
				};
				break;
		// Type 10 pairs skin/head_chaliwang with skin/tail, the same tail as the first group.
		case 10:
				partNames =  new string[]{
						"skin/body",
						"skin/eyelid_L",
						"skin/eyelid_R",
						"skin/foot_back_L",
						"skin/foot_back_R",
						"skin/foot_front_L",
						"skin/foot_front_R",
						"skin/head_chaliwang",
						"skin/leg_back_L",
						"skin/leg_back_R",
						"skin/leg_front_L",
						"skin/leg_front_R",
						"skin/tail",
						"skin/tongue"
						
				};
				break;
		// Type 11 pairs skin/head_teddy with skin/tail03, the only type that shows skin/tail03.
		case 11:
				partNames =  new string[]{
						"skin/body",
						"skin/eyelid_L",
						"skin/eyelid_R",
						"skin/foot_back_L",
						"skin/foot_back_R",
						"skin/foot_front_L",
						"skin/foot_front_R",
						"skin/head_teddy",
						"skin/leg_back_L",
						"skin/leg_back_R",
						"skin/leg_front_L",
						"skin/leg_front_R",
						"skin/tail03",
						"skin/tongue"
						
				};
				break;
		// Type 12 pairs skin/boxer_head with skin/tail01. Case 12 of GetSkinHiddenPart omits
		// exactly this pair.
		case 12:
				partNames =  new string[]{
						"skin/body",
						"skin/eyelid_L",
						"skin/eyelid_R",
						"skin/foot_back_L",
						"skin/foot_back_R",
						"skin/foot_front_L",
						"skin/foot_front_R",
						"skin/boxer_head",
						"skin/leg_back_L",
						"skin/leg_back_R",
						"skin/leg_front_L",
						"skin/leg_front_R",
						"skin/tail01",
						"skin/tongue"
						
				};
				break;
			}


                // Closes the body case. An unmatched type falls out of the inner switch still
                // holding the empty array from the start.
                break;


        }
        return partNames;
    }


    /// <summary>
    /// Maps a dress item id to the child paths it occupies. After the category gate, bits 20 to 30
    /// pick the slot, such as glasses, hat or necklace. Bits 8 to 15, read with 0xFF00, pick the
    /// variant. Bits 0 to 7 and 16 to 19 are ignored, so 0x101010FF resolves like 0x10101000, to
    /// dress/hat_b1. An unknown slot or variant gives an empty array, which ChangeItem treats as an
    /// item with no parts.
    /// </summary>
    public string[] GetItemPart(int itemId)
    {

        string[] partNames = new string[0];
        int catType = itemId & 0x70000000;
        if (catType != 0x10000000)
        {
            return partNames;
        }

        // Example: 0x10503000 gives slot 0x10500000, the glasses. Its variant 0x10503000 & 0xFF00
        // is 0x3000, which maps to dress/nvgouyanjing_02.
        int itemType = itemId & 0x7FF00000;

        //装饰
        switch (itemType)
        {
            //眼镜
            case 0x10500000:
                // Glasses start at variant 0x0000, so an id with bits 8 to 15 clear still names a
                // part here. Most other slots start at 0x1000.
                switch (itemId & 0xFF00)
                {

                    case 0x0000:
                        partNames = new string[] { "dress/glass01" };
                        break;
                    case 0x1000:
                        partNames = new string[] { "dress/glass02" };
                        break;
                    case 0x2000:
                        partNames = new string[] { "dress/nangouyanjing_02" };
                        break;
                    case 0x3000:
                        partNames = new string[] { "dress/nvgouyanjing_02" };
                        break;
                    case 0x4000:
                        partNames = new string[] { "dress/nangouyanjing_jieri" };
                        break;
                    case 0x5000:
                        partNames = new string[] { "dress/nvgouyanjing_jieri" };
                        break;
                }
                break;
            //帽子
            case 0x10100000:
                // Hat variants are not in numeric order. They use 0x1000 to 0xF000 first, then
                // continue with 0x1100 to 0x1D00. For example, 0x10101100 is dress/hat_g6, not a
                // second dress/hat_b1.
                switch (itemId & 0xFF00)
                {
                    
                    case 0x1000:
                        partNames = new string[] { "dress/hat_b1" };

                        break;
                    case 0x3000:
                        partNames = new string[] { "dress/hat_b2" };
                        break;
                    case 0x7000:
                        partNames = new string[] { "dress/hat_b3" };
                        break;
                    case 0x4000:
                        partNames = new string[] { "dress/hat_b4" };
                        break;
                    case 0x8000:
                        partNames = new string[] { "dress/hat_b5" };
                        break;
                    case 0x9000:
                        partNames = new string[] { "dress/hat_b6" };
                        break;
                    case 0xA000:
                        partNames = new string[] { "dress/hat_b7" };
                        break;
                    case 0x2000:
                        partNames = new string[] { "dress/hat_g1" };
                        break;
                    case 0x6000:
                        partNames = new string[] { "dress/hat_g2" };
                        break;
                    case 0x5000:
                        partNames = new string[] { "dress/hat_g3" };
                        break;
                    case 0xB000:
                        partNames = new string[] { "dress/hat_g4" };
                        break;
                    case 0xF000:
                        partNames = new string[] { "dress/hat_g5" };
                        break;
                    case 0x1100:
                        partNames = new string[] { "dress/hat_g6" };
                        break;
                    case 0xC000:
                        partNames = new string[] { "dress/samurai_hat01" };
                        break;
                    case 0xD000:
                        partNames = new string[] { "dress/samurai_hat02" };
                        break;
                    case 0xE000:
                        partNames = new string[] { "dress/samurai_hat03" };
                        break;
                    case 0x1200:
                        partNames = new string[] { "dress/s8_hat" };
                        break;
                    case 0x1300:
                        partNames = new string[] { "dress/sweetpink_hat" };
                        break;
                    case 0x1400:
                        partNames = new string[] { "dress/nangoumaozi_01" };
                        break;
                    case 0x1500:
                        partNames = new string[] { "dress/nangoumaozi_02" };
                        break;
                    case 0x1600:
                        partNames = new string[] { "dress/nvgoumaozi_01" };
                        break;
                    case 0x1700:
                        partNames = new string[] { "dress/nvgoumaozi_02" };
                        break;
                    case 0x1800:
                        partNames = new string[] { "dress/nangoumaozi_jieri" };
                        break;
                    case 0x1900:
                        partNames = new string[] { "dress/nvgoumaozi_jieri" };
                        break;
                    case 0x1A00:
                        partNames = new string[] { "dress/hat_shengdanmao" };
                        break;
                    case 0x1B00:
                        partNames = new string[] { "dress/hat_calatte" };
                        break;
                    case 0x1C00:
                        partNames = new string[] { "dress/tiger" };
                        break;
                    case 0x1D00:
                        partNames = new string[] { "dress/hat_mickey" };
                        break;

                }
                break;
            //项链
            case 0x10200000:
                // Necklace variants run from 0x1000 to 0xC000. GetHidePart uses the same variant
                // numbers, and each of its lists names the other eleven paths listed here.
                switch (itemId & 0xFF00)
                {

                    case 0x1000:
                        partNames = new string[] { "dress/necklace01" };
                        break;
                    case 0x2000:
                        partNames = new string[] { "dress/necklace02" };
                        break;
                    case 0x3000:
                        partNames = new string[] { "dress/necklace03" };
                        break;
                    case 0x4000:
                        partNames = new string[] { "dress/necklace04" };
                        break;
                    case 0x5000:
                        partNames = new string[] { "dress/necklace05" };
                        break;
                    case 0x6000:
                        partNames = new string[] { "dress/bowtie01" };
                        break;
                    case 0x7000:
                        partNames = new string[] { "dress/necklace06" };
                        break;
                    case 0x8000:
                        partNames = new string[] { "dress/s8_necklace" };
                        break;
                    case 0x9000:
                        partNames = new string[] { "dress/ShaoXianDuiHongLingJing" };
                        break;
                    case 0xA000:
                        partNames = new string[] { "dress/nangouxianglian_jieri" };
                        break;
                    case 0xB000:
                        partNames = new string[] { "dress/nvgouxianglian_jieri" };
                        break;
                    case 0xC000:
                        partNames = new string[] { "dress/nvgouxianglian_01" };
                        break;

                }
                break;
            //嘴罩
            case 0x10800000:
                // Face items: dress/nose_red and four masks, one path each. GetHidePart makes each
                // of the five exclusive of the others.
                switch (itemId & 0xFF00)
                {

                    case 0x1000:
                        partNames = new string[] { "dress/nose_red" };
                        break;
                    case 0x2000:
                        partNames = new string[] { "dress/mask_blun" };
                        break;
                    case 0x3000:
                        partNames = new string[] { "dress/mask_glamour" };
                        break;
                    case 0x4000:
                        partNames = new string[] { "dress/mask_plume" };
                        break;
                    case 0x5000:
                        partNames = new string[] { "dress/mask_symmetry" };
                        break;
                }
                break;
            //衣服
            case 0x10300000:

                // Clothing uses 0x1000 to 0xF000 and then 0x1100 to 0x1B00. Each variant names one
                // path except 0x7000, which names two.
                switch (itemId & 0xFF00)
                {

                    case 0x1000:
                        partNames = new string[] { "dress/boy_01" };
                        break;
                    case 0x2000:
                        partNames = new string[] { "dress/girl_01" };
                        break;
                    case 0x3000:
                        partNames = new string[] { "dress/girl_02" };
                        break;
                    case 0x4000:
                        partNames = new string[] { "dress/girl_03" };
                        break;
                    case 0x5000:
                        partNames = new string[] { "dress/boy_02" };
                        break;
                    case 0x6000:
                        partNames = new string[] { "dress/boy_03" };
                        break;
                    // Two paths under one item, so Generate gives both the same texture and
                    // TakeOffItem removes both keys. dress/tail02 is also the path of tail item
                    // 0x10C01000, so the two items compete for that one key in
                    // currentConfiguration.
                    case 0x7000:
                        partNames = new string[] { "dress/boy_04", "dress/tail02" };
                        break;
                    case 0xC000:
                        partNames = new string[] { "dress/boy_05" };
                        break;
                    case 0x8000:
                        partNames = new string[] { "dress/girl_04" };
                        break;
                    case 0xB000:
                        partNames = new string[] { "dress/girl_05" };
                        break;
                    case 0x9000:
                        partNames = new string[] { "dress/kimono_clothe" };
                        break;
                    case 0xA000:
                        partNames = new string[] { "dress/samurai_clothe" };
                        break;
                    case 0xD000:
                        partNames = new string[] { "dress/s8_clothe" };
                        break;
                    case 0xF000:
                        partNames = new string[] { "dress/sweetpink_clothe" };
                        break;
                    case 0xE000:
                        partNames = new string[] { "dress/lion" };
                        break;
                    case 0x1100:
                        partNames = new string[] { "dress/chunjiefuzhuang_01" };
                        break;
                    case 0x1200:
                        partNames = new string[] { "dress/chunjiefuzhuang_02" };
                        break;
                    case 0x1300:
                        partNames = new string[] { "dress/nangouyifu_01" };
                        break;
                    case 0x1400:
                        partNames = new string[] { "dress/nangouyifu_02" };
                        break;
                    case 0x1500:
                        partNames = new string[] { "dress/nvgouyifu_01" };
                        break;
                    case 0x1600:
                        partNames = new string[] { "dress/nvgouyifu_02" };
                        break;
                    case 0x1700:
                        partNames = new string[] { "dress/nangouyifu_jieri" };
                        break;
                    case 0x1800:
                        partNames = new string[] { "dress/nvgouyifu_jieri" };
                        break;
                    case 0x1900:
                        partNames = new string[] { "dress/robe" };
                        break;
                    case 0x1A00:
                        partNames = new string[] { "dress/costume" };
                        break;
                    case 0x1B00:
                        partNames = new string[] { "dress/sweetpink_loukong" };
                        break;

                }

                break;

            //鞋子
            case 0x10400000:
                // Shoes start at variant 0x0000, the one entry in this method that maps a single
                // item to four paths.
                switch (itemId & 0xFF00)
                {
                    // The four foot_shoe paths share one CharacterItem, so Generate textures all
                    // four from the same item.
                    case 0x0000:
                        partNames = new string[] { "dress/foot_shoe_back_L", "dress/foot_shoe_back_R", "dress/foot_shoe_front_L", "dress/foot_shoe_front_R" };
                        break;
                    case 0x1000:
                        partNames = new string[] { "dress/s8_shose" };
                        break;
                    case 0x2000:
                        partNames = new string[] { "dress/sweetpink_shoes" };
                        break;
                    case 0x3000:
                        partNames = new string[] { "dress/nangouxiezi_01" };
                        break;
                    case 0x4000:
                        partNames = new string[] { "dress/nangouxiezi_02" };
                        break;
                    case 0x5000:
                        partNames = new string[] { "dress/nvgouxiezi_01" };
                        break;
                    case 0x6000:
                        partNames = new string[] { "dress/nvgouxiezi_02" };
                        break;
                    case 0x7000:
                        partNames = new string[] { "dress/nangouxiezi_jieri" };
                        break;
                    case 0x8000:
                        partNames = new string[] { "dress/nvgouxiezi_jieri" };
                        break;
                    case 0x9000:
                        partNames = new string[] { "dress/boots" };
                        break;
                    case 0xA000:
                        partNames = new string[] { "dress/nangouxiezi_jiaopu" };
                        break;

                }
                break;
            //项链
            case 0x10600000:
                // A second necklace-like slot, category 0x10600000, with its own six paths.
                // Neither this slot's hide lists nor those of the 0x10200000 necklaces name the
                // other slot's paths, so one item from each can be worn together.
                switch (itemId & 0xFF00)
                {

                    // Variant 0xF000 names no part. In ChangeItem it adds nothing but still
                    // applies its GetHidePart list, which removes all six paths of this slot, so
                    // it works as taking the slot off.
                    case 0xF000:
                        partNames = new string[] {  };
                        break;
                    case 0x0000:
                        partNames = new string[] { "dress/tag01" };
                        break;
                    case 0x1000:
                        partNames = new string[] { "dress/tag02" };
                        break;
                    case 0x2000:
                        partNames = new string[] { "dress/necklace_Qing" };
                        break;
                    case 0x3000:
                        partNames = new string[] { "dress/necklace_Tian" };
                        break;
                    case 0x4000:
                        partNames = new string[] { "dress/necklace_Xiao" };
                        break;
                    case 0x5000:
                        partNames = new string[] { "dress/necklace_Gou" };
                        break;

                }
                break;
            // A slot with a single path. Its GetHidePart list is empty, so it never displaces
            // another part.
            case 0x10A00000:
                switch (itemId & 0xFF00)
                {

                    case 0x1000:
                        partNames = new string[] { "dress/ShaoXianDuiJianZhang" };
                        break;
                }
                break;
            // Two items, dress/ZhuQingTing and dress/hat_lujiao, that GetHidePart makes mutually
            // exclusive. dress/hat_lujiao is outside the hat slot, and no hat list hides it, so it
            // can be worn together with a hat.
            case 0x10900000:
                switch (itemId & 0xFF00)
                {
                    case 0x1000:
                        partNames = new string[] { "dress/ZhuQingTing" };
                        break;
                    case 0x2000:
                        partNames = new string[] { "dress/hat_lujiao" };
                        break;
                }
                break;
            //头发
            case 0x10B00000:
                // Hair: 0x1000 to 0x5000 are the nantoufa paths, and 0x1100 to 0x1700 are the
                // nvtoufa paths. All twelve compete with each other in GetHidePart.
                switch (itemId & 0xFF00)
                {
                    case 0x1000:
                        partNames = new string[] { "dress/nantoufa01" };
                        break;
                    case 0x2000:
                        partNames = new string[] { "dress/nantoufa02" };
                        break;
                    case 0x3000:
                        partNames = new string[] { "dress/nantoufa03" };
                        break;
                    case 0x4000:
                        partNames = new string[] { "dress/nantoufa04" };
                        break;
                    case 0x5000:
                        partNames = new string[] { "dress/nantoufa05" };
                        break;
                    case 0x1100:
                        partNames = new string[] { "dress/nvtoufa01" };
                        break;
                    case 0x1200:
                        partNames = new string[] { "dress/nvtoufa02" };
                        break;
                    case 0x1300:
                        partNames = new string[] { "dress/nvtoufa03" };
                        break;
                    case 0x1400:
                        partNames = new string[] { "dress/nvtoufa04" };
                        break;
                    case 0x1500:
                        partNames = new string[] { "dress/nvtoufa05" };
                        break;
                    case 0x1600:
                        partNames = new string[] { "dress/nvtoufa06" };
                        break;
                    case 0x1700:
                        partNames = new string[] { "dress/nvtoufa07" };
                        break;
                }
                break;
            //尾巴
            case 0x10C00000:
                // Two tails: 0x1000 is dress/tail02 and 0x2000 is dress/rabbitTail, the path
                // Generate moves to the end of its loop.
                switch (itemId & 0xFF00)
                {
                    case 0x1000:
                        partNames = new string[] { "dress/tail02" };
                        break;
                    case 0x2000:
                        partNames = new string[] { "dress/rabbitTail" };
                        break;
                }
                break;
            //翅膀
            case 0x10D00000:
                // Wings have one variant. Its GetHidePart list is empty, so wings sit alongside
                // any other part.
                switch (itemId & 0xFF00) {
                    case 0x1000:
                        partNames = new string[] { "dress/back_fly" };
                        break;
                }
                break;
        }



        // Never null; an unmatched slot or variant leaves the empty array.
        return partNames;
    }


    /// <summary>
    /// Lists the paths an item displaces. ChangeItem removes them from currentConfiguration and
    /// Generate deactivates them on the model, so one table controls both the data and the scene.
    /// It uses the same gate, slot mask and variant mask as GetItemPart. Most lists name the other
    /// variants of the same slot, while clothing and shoes also name skin meshes. A list must not
    /// name its item's own paths, since both callers apply it after adding them.
    /// </summary>
    public string[] GetHidePart(int itemId)
    {

        string[] partNames = new string[0];
        int catType = itemId & 0x70000000;
        if (catType != 0x10000000)
        {
            return partNames;
        }

        int itemType = itemId & 0x7FF00000;

        switch (itemType)
        {
            //眼镜
            case 0x10500000:
                // Each glasses variant hides the other five glasses paths. No hat or mask path
                // appears here, so glasses combine freely with those slots.
                switch (itemId & 0xFF00)
                {
                    case 0x0000:
                        partNames = new string[] { "dress/glass02", "dress/nangouyanjing_02", "dress/nangouyanjing_jieri", "dress/nvgouyanjing_02", "dress/nvgouyanjing_jieri" };
                        break;
                    case 0x1000:
                        partNames = new string[] { "dress/glass01", "dress/nangouyanjing_02", "dress/nangouyanjing_jieri", "dress/nvgouyanjing_02", "dress/nvgouyanjing_jieri" };
                        break;
                    case 0x2000:
                        partNames = new string[] { "dress/glass01", "dress/glass02", "dress/nangouyanjing_jieri", "dress/nvgouyanjing_02", "dress/nvgouyanjing_jieri" };
                        break;
                    case 0x3000:
                        partNames = new string[] { "dress/glass01", "dress/glass02", "dress/nangouyanjing_02", "dress/nangouyanjing_jieri", "dress/nvgouyanjing_jieri" };
                        break;
                    case 0x4000:
                        partNames = new string[] { "dress/glass01", "dress/glass02", "dress/nangouyanjing_02", "dress/nvgouyanjing_02", "dress/nvgouyanjing_jieri" };
                        break;
                    case 0x5000:
                        partNames = new string[] { "dress/glass01", "dress/glass02", "dress/nangouyanjing_02", "dress/nangouyanjing_jieri", "dress/nvgouyanjing_02" };
                        break;
                }
                break;
            //帽子
            case 0x10100000:
                // Each hat variant leaves out its own path and names the other hat paths, so
                // putting on a hat clears any hat already in the outfit. dress/hat_lujiao is not
                // in these lists.
                switch (itemId & 0xFF00)
                {
                    case 0x1000:
                        partNames = new string[] { "dress/hat_b2", "dress/hat_b3", "dress/hat_b4", "dress/hat_b5", "dress/hat_b6", "dress/hat_b7", "dress/hat_g1", "dress/hat_g2", "dress/hat_g3", "dress/hat_g4", "dress/hat_g5", "dress/hat_g6", "dress/samurai_hat01", "dress/samurai_hat02", "dress/samurai_hat03", "dress/s8_hat", "dress/sweetpink_hat", "dress/nangoumaozi_01", "dress/nangoumaozi_02", "dress/nangoumaozi_jieri", "dress/nvgoumaozi_01", "dress/nvgoumaozi_02", "dress/nvgoumaozi_jieri", "dress/hat_shengdanmao", "dress/hat_calatte", "dress/tiger", "dress/hat_mickey" };
                        break;
                    case 0x3000:
                        partNames = new string[] { "dress/hat_b1", "dress/hat_b3", "dress/hat_b4", "dress/hat_b5", "dress/hat_b6", "dress/hat_b7", "dress/hat_g1", "dress/hat_g2", "dress/hat_g3", "dress/hat_g4", "dress/hat_g5", "dress/hat_g6", "dress/samurai_hat01", "dress/samurai_hat02", "dress/samurai_hat03", "dress/s8_hat", "dress/sweetpink_hat", "dress/nangoumaozi_01", "dress/nangoumaozi_02", "dress/nangoumaozi_jieri", "dress/nvgoumaozi_01", "dress/nvgoumaozi_02", "dress/nvgoumaozi_jieri", "dress/hat_shengdanmao", "dress/hat_calatte", "dress/tiger", "dress/hat_mickey" };
                        break;
                    case 0x7000:
                        partNames = new string[] { "dress/hat_b1", "dress/hat_b2", "dress/hat_b4", "dress/hat_b5", "dress/hat_b6", "dress/hat_b7", "dress/hat_g1", "dress/hat_g2", "dress/hat_g3", "dress/hat_g4", "dress/hat_g5", "dress/hat_g6", "dress/samurai_hat01", "dress/samurai_hat02", "dress/samurai_hat03", "dress/s8_hat", "dress/sweetpink_hat", "dress/nangoumaozi_01", "dress/nangoumaozi_02", "dress/nangoumaozi_jieri", "dress/nvgoumaozi_01", "dress/nvgoumaozi_02", "dress/nvgoumaozi_jieri", "dress/hat_shengdanmao", "dress/hat_calatte", "dress/tiger", "dress/hat_mickey" };
                        break;
                    case 0x4000:
                        partNames = new string[] { "dress/hat_b1", "dress/hat_b2", "dress/hat_b3", "dress/hat_b5", "dress/hat_b6", "dress/hat_b7", "dress/hat_g1", "dress/hat_g2", "dress/hat_g3", "dress/hat_g4", "dress/hat_g5", "dress/hat_g6", "dress/samurai_hat01", "dress/samurai_hat02", "dress/samurai_hat03", "dress/s8_hat", "dress/sweetpink_hat", "dress/nangoumaozi_01", "dress/nangoumaozi_02", "dress/nangoumaozi_jieri", "dress/nvgoumaozi_01", "dress/nvgoumaozi_02", "dress/nvgoumaozi_jieri", "dress/hat_shengdanmao", "dress/hat_calatte", "dress/tiger", "dress/hat_mickey" };
                        break;
                    case 0x8000:
                        partNames = new string[] { "dress/hat_b1", "dress/hat_b2", "dress/hat_b3", "dress/hat_b4", "dress/hat_b6", "dress/hat_b7", "dress/hat_g1", "dress/hat_g2", "dress/hat_g3", "dress/hat_g4", "dress/hat_g5", "dress/hat_g6", "dress/samurai_hat01", "dress/samurai_hat02", "dress/samurai_hat03", "dress/s8_hat", "dress/sweetpink_hat", "dress/nangoumaozi_01", "dress/nangoumaozi_02", "dress/nangoumaozi_jieri", "dress/nvgoumaozi_01", "dress/nvgoumaozi_02", "dress/nvgoumaozi_jieri", "dress/hat_shengdanmao", "dress/hat_calatte", "dress/tiger", "dress/hat_mickey" };
                        break;
                    case 0x9000:
                        partNames = new string[] { "dress/hat_b1", "dress/hat_b2", "dress/hat_b4", "dress/hat_b3", "dress/hat_b5", "dress/hat_b7", "dress/hat_g1", "dress/hat_g2", "dress/hat_g3", "dress/hat_g4", "dress/hat_g5", "dress/hat_g6", "dress/samurai_hat01", "dress/samurai_hat02", "dress/samurai_hat03", "dress/s8_hat", "dress/sweetpink_hat", "dress/nangoumaozi_01", "dress/nangoumaozi_02", "dress/nangoumaozi_jieri", "dress/nvgoumaozi_01", "dress/nvgoumaozi_02", "dress/nvgoumaozi_jieri", "dress/hat_shengdanmao", "dress/hat_calatte", "dress/tiger", "dress/hat_mickey" };
                        break;
                    case 0xA000:
                        partNames = new string[] { "dress/hat_b1", "dress/hat_b2", "dress/hat_b4", "dress/hat_b3", "dress/hat_b5", "dress/hat_b6", "dress/hat_g1", "dress/hat_g2", "dress/hat_g3", "dress/hat_g4", "dress/hat_g5", "dress/hat_g6", "dress/samurai_hat01", "dress/samurai_hat02", "dress/samurai_hat03", "dress/s8_hat", "dress/sweetpink_hat", "dress/nangoumaozi_01", "dress/nangoumaozi_02", "dress/nangoumaozi_jieri", "dress/nvgoumaozi_01", "dress/nvgoumaozi_02", "dress/nvgoumaozi_jieri", "dress/hat_shengdanmao", "dress/hat_calatte", "dress/tiger", "dress/hat_mickey" };
                        break;
                    case 0x2000:
                        partNames = new string[] { "dress/hat_b1", "dress/hat_b2", "dress/hat_b3", "dress/hat_b4", "dress/hat_b5", "dress/hat_b6", "dress/hat_b7", "dress/hat_g2", "dress/hat_g3", "dress/hat_g4", "dress/hat_g5", "dress/hat_g6", "dress/samurai_hat01", "dress/samurai_hat02", "dress/samurai_hat03", "dress/s8_hat", "dress/sweetpink_hat", "dress/nangoumaozi_01", "dress/nangoumaozi_02", "dress/nangoumaozi_jieri", "dress/nvgoumaozi_01", "dress/nvgoumaozi_02", "dress/nvgoumaozi_jieri", "dress/hat_shengdanmao", "dress/hat_calatte", "dress/tiger", "dress/hat_mickey" };
                        break;
                    case 0x6000:
                        partNames = new string[] { "dress/hat_b1", "dress/hat_b2", "dress/hat_b3", "dress/hat_b4", "dress/hat_b5", "dress/hat_b6", "dress/hat_b7", "dress/hat_g1", "dress/hat_g3", "dress/hat_g4", "dress/hat_g5", "dress/hat_g6", "dress/samurai_hat01", "dress/samurai_hat02", "dress/samurai_hat03", "dress/s8_hat", "dress/sweetpink_hat", "dress/nangoumaozi_01", "dress/nangoumaozi_02", "dress/nangoumaozi_jieri", "dress/nvgoumaozi_01", "dress/nvgoumaozi_02", "dress/nvgoumaozi_jieri", "dress/hat_shengdanmao", "dress/hat_calatte", "dress/tiger", "dress/hat_mickey" };
                        break;
                    case 0x5000:
                        partNames = new string[] { "dress/hat_b1", "dress/hat_b2", "dress/hat_b3", "dress/hat_b4", "dress/hat_b5", "dress/hat_b6", "dress/hat_b7", "dress/hat_g1", "dress/hat_g2", "dress/hat_g4", "dress/hat_g5", "dress/hat_g6", "dress/samurai_hat01", "dress/samurai_hat02", "dress/samurai_hat03", "dress/s8_hat", "dress/sweetpink_hat", "dress/nangoumaozi_01", "dress/nangoumaozi_02", "dress/nangoumaozi_jieri", "dress/nvgoumaozi_01", "dress/nvgoumaozi_02", "dress/nvgoumaozi_jieri", "dress/hat_shengdanmao", "dress/hat_calatte", "dress/tiger", "dress/hat_mickey" };
                        break;
                    case 0xB000:
                        partNames = new string[] { "dress/hat_b1", "dress/hat_b2", "dress/hat_b3", "dress/hat_b4", "dress/hat_b5", "dress/hat_b6", "dress/hat_b7", "dress/hat_g1", "dress/hat_g2", "dress/hat_g3", "dress/hat_g5", "dress/hat_g6", "dress/samurai_hat01", "dress/samurai_hat02", "dress/samurai_hat03", "dress/s8_hat", "dress/sweetpink_hat", "dress/nangoumaozi_01", "dress/nangoumaozi_02", "dress/nangoumaozi_jieri", "dress/nvgoumaozi_01", "dress/nvgoumaozi_02", "dress/nvgoumaozi_jieri", "dress/hat_shengdanmao", "dress/hat_calatte", "dress/tiger", "dress/hat_mickey" };
                        break;
                    case 0xC000:
                        partNames = new string[] { "dress/hat_b1", "dress/hat_b2", "dress/hat_b3", "dress/hat_b4", "dress/hat_b5", "dress/hat_b6", "dress/hat_b7", "dress/hat_g1", "dress/hat_g2", "dress/hat_g3", "dress/hat_g5", "dress/hat_g6", "dress/hat_g4", "dress/samurai_hat02", "dress/samurai_hat03", "dress/s8_hat", "dress/sweetpink_hat", "dress/nangoumaozi_01", "dress/nangoumaozi_02", "dress/nangoumaozi_jieri", "dress/nvgoumaozi_01", "dress/nvgoumaozi_02", "dress/nvgoumaozi_jieri", "dress/hat_shengdanmao", "dress/hat_calatte", "dress/tiger", "dress/hat_mickey" };
                        break;
                    case 0xD000:
                        partNames = new string[] { "dress/hat_b1", "dress/hat_b2", "dress/hat_b3", "dress/hat_b4", "dress/hat_b5", "dress/hat_b6", "dress/hat_b7", "dress/hat_g1", "dress/hat_g2", "dress/hat_g3", "dress/hat_g4", "dress/hat_g5", "dress/hat_g6", "dress/samurai_hat01", "dress/samurai_hat03", "dress/s8_hat", "dress/sweetpink_hat", "dress/nangoumaozi_01", "dress/nangoumaozi_02", "dress/nangoumaozi_jieri", "dress/nvgoumaozi_01", "dress/nvgoumaozi_02", "dress/nvgoumaozi_jieri", "dress/hat_shengdanmao", "dress/hat_calatte", "dress/tiger", "dress/hat_mickey" };
                        break;
                    case 0xE000:
                        partNames = new string[] { "dress/hat_b1", "dress/hat_b2", "dress/hat_b3", "dress/hat_b4", "dress/hat_b5", "dress/hat_b6", "dress/hat_b7", "dress/hat_g1", "dress/hat_g2", "dress/hat_g3", "dress/hat_g4", "dress/hat_g5", "dress/hat_g6", "dress/samurai_hat01", "dress/samurai_hat02", "dress/s8_hat", "dress/sweetpink_hat", "dress/nangoumaozi_01", "dress/nangoumaozi_02", "dress/nangoumaozi_jieri", "dress/nvgoumaozi_01", "dress/nvgoumaozi_02", "dress/nvgoumaozi_jieri", "dress/hat_shengdanmao", "dress/hat_calatte", "dress/tiger", "dress/hat_mickey" };
                        break;
                    case 0xF000:
                        partNames = new string[] { "dress/hat_b1", "dress/hat_b2", "dress/hat_b3", "dress/hat_b4", "dress/hat_b5", "dress/hat_b6", "dress/hat_b7", "dress/hat_g1", "dress/hat_g2", "dress/hat_g3", "dress/hat_g4", "dress/hat_g6", "dress/samurai_hat01", "dress/samurai_hat02", "dress/samurai_hat03", "dress/s8_hat", "dress/sweetpink_hat", "dress/nangoumaozi_01", "dress/nangoumaozi_02", "dress/nangoumaozi_jieri", "dress/nvgoumaozi_01", "dress/nvgoumaozi_02", "dress/nvgoumaozi_jieri", "dress/hat_shengdanmao", "dress/hat_calatte", "dress/tiger", "dress/hat_mickey" };
                        break;
                    case 0x1100:
                        partNames = new string[] { "dress/hat_b1", "dress/hat_b2", "dress/hat_b3", "dress/hat_b4", "dress/hat_b5", "dress/hat_b6", "dress/hat_b7", "dress/hat_g1", "dress/hat_g2", "dress/hat_g3", "dress/hat_g4", "dress/hat_g5", "dress/samurai_hat01", "dress/samurai_hat02", "dress/samurai_hat03", "dress/s8_hat", "dress/sweetpink_hat", "dress/nangoumaozi_01", "dress/nangoumaozi_02", "dress/nangoumaozi_jieri", "dress/nvgoumaozi_01", "dress/nvgoumaozi_02", "dress/nvgoumaozi_jieri", "dress/hat_shengdanmao", "dress/hat_calatte", "dress/tiger", "dress/hat_mickey" };
                        break;
                    case 0x1200:
                        partNames = new string[] { "dress/hat_b1", "dress/hat_b2", "dress/hat_b3", "dress/hat_b4", "dress/hat_b5", "dress/hat_b6", "dress/hat_b7", "dress/hat_g1", "dress/hat_g2", "dress/hat_g3", "dress/hat_g4", "dress/hat_g5", "dress/hat_g6", "dress/samurai_hat01", "dress/samurai_hat02", "dress/samurai_hat03", "dress/sweetpink_hat", "dress/nangoumaozi_01", "dress/nangoumaozi_02", "dress/nangoumaozi_jieri", "dress/nvgoumaozi_01", "dress/nvgoumaozi_02", "dress/nvgoumaozi_jieri", "dress/hat_shengdanmao", "dress/hat_calatte", "dress/tiger", "dress/hat_mickey" };
                        break;
                    case 0x1300:
                        partNames = new string[] { "dress/hat_b1", "dress/hat_b2", "dress/hat_b3", "dress/hat_b4", "dress/hat_b5", "dress/hat_b6", "dress/hat_b7", "dress/hat_g1", "dress/hat_g2", "dress/hat_g3", "dress/hat_g4", "dress/hat_g5", "dress/hat_g6", "dress/samurai_hat01", "dress/samurai_hat02", "dress/samurai_hat03", "dress/s8_hat", "dress/nangoumaozi_01", "dress/nangoumaozi_02", "dress/nangoumaozi_jieri", "dress/nvgoumaozi_01", "dress/nvgoumaozi_02", "dress/nvgoumaozi_jieri", "dress/hat_shengdanmao", "dress/hat_calatte", "dress/tiger", "dress/hat_mickey" };
                        break;
                    case 0x1400:
                        partNames = new string[] { "dress/hat_b1", "dress/hat_b2", "dress/hat_b3", "dress/hat_b4", "dress/hat_b5", "dress/hat_b6", "dress/hat_b7", "dress/hat_g1", "dress/hat_g2", "dress/hat_g3", "dress/hat_g4", "dress/hat_g5", "dress/hat_g6", "dress/samurai_hat01", "dress/samurai_hat02", "dress/samurai_hat03", "dress/s8_hat", "dress/sweetpink_hat", "dress/nangoumaozi_02", "dress/nangoumaozi_jieri", "dress/nvgoumaozi_01", "dress/nvgoumaozi_02", "dress/nvgoumaozi_jieri", "dress/hat_shengdanmao", "dress/hat_calatte", "dress/tiger", "dress/hat_mickey" };
                        break;
                    case 0x1500:
                        partNames = new string[] { "dress/hat_b1", "dress/hat_b2", "dress/hat_b3", "dress/hat_b4", "dress/hat_b5", "dress/hat_b6", "dress/hat_b7", "dress/hat_g1", "dress/hat_g2", "dress/hat_g3", "dress/hat_g4", "dress/hat_g5", "dress/hat_g6", "dress/samurai_hat01", "dress/samurai_hat02", "dress/samurai_hat03", "dress/s8_hat", "dress/sweetpink_hat", "dress/nangoumaozi_01", "dress/nangoumaozi_jieri", "dress/nvgoumaozi_01", "dress/nvgoumaozi_02", "dress/nvgoumaozi_jieri", "dress/hat_shengdanmao", "dress/hat_calatte", "dress/tiger", "dress/hat_mickey" };
                        break;
                    case 0x1600:
                        partNames = new string[] { "dress/hat_b1", "dress/hat_b2", "dress/hat_b3", "dress/hat_b4", "dress/hat_b5", "dress/hat_b6", "dress/hat_b7", "dress/hat_g1", "dress/hat_g2", "dress/hat_g3", "dress/hat_g4", "dress/hat_g5", "dress/hat_g6", "dress/samurai_hat01", "dress/samurai_hat02", "dress/samurai_hat03", "dress/s8_hat", "dress/sweetpink_hat", "dress/nangoumaozi_01", "dress/nangoumaozi_02", "dress/nangoumaozi_jieri", "dress/nvgoumaozi_02", "dress/nvgoumaozi_jieri", "dress/hat_shengdanmao", "dress/hat_calatte", "dress/tiger", "dress/hat_mickey" };
                        break;
                    case 0x1700:
                        partNames = new string[] { "dress/hat_b1", "dress/hat_b2", "dress/hat_b3", "dress/hat_b4", "dress/hat_b5", "dress/hat_b6", "dress/hat_b7", "dress/hat_g1", "dress/hat_g2", "dress/hat_g3", "dress/hat_g4", "dress/hat_g5", "dress/hat_g6", "dress/samurai_hat01", "dress/samurai_hat02", "dress/samurai_hat03", "dress/s8_hat", "dress/sweetpink_hat", "dress/nangoumaozi_01", "dress/nangoumaozi_02", "dress/nangoumaozi_jieri", "dress/nvgoumaozi_01", "dress/nvgoumaozi_jieri", "dress/hat_shengdanmao", "dress/hat_calatte", "dress/tiger", "dress/hat_mickey" };
                        break;
                    case 0x1800:
                        partNames = new string[] { "dress/hat_b1", "dress/hat_b2", "dress/hat_b3", "dress/hat_b4", "dress/hat_b5", "dress/hat_b6", "dress/hat_b7", "dress/hat_g1", "dress/hat_g2", "dress/hat_g3", "dress/hat_g4", "dress/hat_g5", "dress/hat_g6", "dress/samurai_hat01", "dress/samurai_hat02", "dress/samurai_hat03", "dress/s8_hat", "dress/sweetpink_hat", "dress/nangoumaozi_01", "dress/nangoumaozi_02", "dress/nvgoumaozi_01", "dress/nvgoumaozi_02", "dress/nvgoumaozi_jieri", "dress/hat_shengdanmao", "dress/hat_calatte", "dress/tiger", "dress/hat_mickey" };
                        break;
                    case 0x1900:
                        partNames = new string[] { "dress/hat_b1", "dress/hat_b2", "dress/hat_b3", "dress/hat_b4", "dress/hat_b5", "dress/hat_b6", "dress/hat_b7", "dress/hat_g1", "dress/hat_g2", "dress/hat_g3", "dress/hat_g4", "dress/hat_g5", "dress/hat_g6", "dress/samurai_hat01", "dress/samurai_hat02", "dress/samurai_hat03", "dress/s8_hat", "dress/sweetpink_hat", "dress/nangoumaozi_01", "dress/nangoumaozi_02", "dress/nangoumaozi_jieri", "dress/nvgoumaozi_01", "dress/nvgoumaozi_02", "dress/hat_shengdanmao", "dress/hat_calatte", "dress/tiger", "dress/hat_mickey" };
                        break;
                    case 0x1A00:
                        partNames = new string[] { "dress/hat_b1", "dress/hat_b2", "dress/hat_b3", "dress/hat_b4", "dress/hat_b5", "dress/hat_b6", "dress/hat_b7", "dress/hat_g1", "dress/hat_g2", "dress/hat_g3", "dress/hat_g4", "dress/hat_g5", "dress/hat_g6", "dress/samurai_hat01", "dress/samurai_hat02", "dress/samurai_hat03", "dress/s8_hat", "dress/sweetpink_hat", "dress/nangoumaozi_01", "dress/nangoumaozi_02", "dress/nangoumaozi_jieri", "dress/nvgoumaozi_01", "dress/nvgoumaozi_02", "dress/nvgoumaozi_jieri", "dress/hat_calatte", "dress/tiger", "dress/hat_mickey" };
                        break;
                    case 0x1B00:
                        partNames = new string[] { "dress/hat_b1", "dress/hat_b2", "dress/hat_b3", "dress/hat_b4", "dress/hat_b5", "dress/hat_b6", "dress/hat_b7", "dress/hat_g1", "dress/hat_g2", "dress/hat_g3", "dress/hat_g4", "dress/hat_g5", "dress/hat_g6", "dress/samurai_hat01", "dress/samurai_hat02", "dress/samurai_hat03", "dress/s8_hat", "dress/sweetpink_hat", "dress/nangoumaozi_01", "dress/nangoumaozi_02", "dress/nangoumaozi_jieri", "dress/nvgoumaozi_01", "dress/nvgoumaozi_02", "dress/nvgoumaozi_jieri", "dress/hat_shengdanmao", "dress/tiger", "dress/hat_mickey" };
                        break;
                    case 0x1C00:
                        partNames = new string[] { "dress/hat_b1", "dress/hat_b2", "dress/hat_b3", "dress/hat_b4", "dress/hat_b5", "dress/hat_b6", "dress/hat_b7", "dress/hat_g1", "dress/hat_g2", "dress/hat_g3", "dress/hat_g4", "dress/hat_g5", "dress/hat_g6", "dress/samurai_hat01", "dress/samurai_hat02", "dress/samurai_hat03", "dress/s8_hat", "dress/sweetpink_hat", "dress/nangoumaozi_01", "dress/nangoumaozi_02", "dress/nangoumaozi_jieri", "dress/nvgoumaozi_01", "dress/nvgoumaozi_02", "dress/nvgoumaozi_jieri", "dress/hat_shengdanmao", "dress/hat_calatte", "dress/hat_mickey" };
                        break;
                    case 0x1D00:
                        partNames = new string[] { "dress/hat_b1", "dress/hat_b2", "dress/hat_b3", "dress/hat_b4", "dress/hat_b5", "dress/hat_b6", "dress/hat_b7", "dress/hat_g1", "dress/hat_g2", "dress/hat_g3", "dress/hat_g4", "dress/hat_g5", "dress/hat_g6", "dress/samurai_hat01", "dress/samurai_hat02", "dress/samurai_hat03", "dress/s8_hat", "dress/sweetpink_hat", "dress/nangoumaozi_01", "dress/nangoumaozi_02", "dress/nangoumaozi_jieri", "dress/nvgoumaozi_01", "dress/nvgoumaozi_02", "dress/nvgoumaozi_jieri", "dress/hat_shengdanmao", "dress/hat_calatte", "dress/tiger" };
                        break;
                }
                break;
            //项链
            case 0x10200000:
                // Each necklace variant hides the other eleven paths of its slot. The six paths of
                // slot 0x10600000 are not touched.
                switch (itemId & 0xFF00)
                {
                    case 0x1000:
                        partNames = new string[] { "dress/necklace02", "dress/necklace03", "dress/necklace04", "dress/necklace05", "dress/bowtie01", "dress/necklace06", "dress/s8_necklace", "dress/ShaoXianDuiHongLingJing", "dress/nvgouxianglian_01", "dress/nvgouxianglian_jieri", "dress/nangouxianglian_jieri" };
                        break;
                    case 0x2000:
                        partNames = new string[] { "dress/necklace01", "dress/necklace03", "dress/necklace04", "dress/necklace05", "dress/bowtie01", "dress/necklace06", "dress/s8_necklace", "dress/ShaoXianDuiHongLingJing", "dress/nvgouxianglian_01", "dress/nvgouxianglian_jieri", "dress/nangouxianglian_jieri" };
                        break;
                    case 0x3000:
                        partNames = new string[] { "dress/necklace01", "dress/necklace02", "dress/necklace04", "dress/necklace05", "dress/bowtie01", "dress/necklace06", "dress/s8_necklace", "dress/ShaoXianDuiHongLingJing", "dress/nvgouxianglian_01", "dress/nvgouxianglian_jieri", "dress/nangouxianglian_jieri" };
                        break;
                    case 0x4000:
                        partNames = new string[] { "dress/necklace01", "dress/necklace02", "dress/necklace03", "dress/necklace05", "dress/bowtie01", "dress/necklace06", "dress/s8_necklace", "dress/ShaoXianDuiHongLingJing", "dress/nvgouxianglian_01", "dress/nvgouxianglian_jieri", "dress/nangouxianglian_jieri" };
                        break;
                    case 0x5000:
                        partNames = new string[] { "dress/necklace01", "dress/necklace02", "dress/necklace03", "dress/necklace04", "dress/bowtie01", "dress/necklace06", "dress/s8_necklace", "dress/ShaoXianDuiHongLingJing", "dress/nvgouxianglian_01", "dress/nvgouxianglian_jieri", "dress/nangouxianglian_jieri" };
                        break;
                    case 0x6000:
                        partNames = new string[] { "dress/necklace01", "dress/necklace02", "dress/necklace03", "dress/necklace04", "dress/necklace05", "dress/necklace06", "dress/s8_necklace", "dress/ShaoXianDuiHongLingJing", "dress/nvgouxianglian_01", "dress/nvgouxianglian_jieri", "dress/nangouxianglian_jieri" };
                        break;
                    case 0x7000:
                        partNames = new string[] { "dress/necklace01", "dress/necklace02", "dress/necklace03", "dress/necklace04", "dress/necklace05", "dress/bowtie01", "dress/s8_necklace", "dress/ShaoXianDuiHongLingJing", "dress/nvgouxianglian_01", "dress/nvgouxianglian_jieri", "dress/nangouxianglian_jieri" };
                        break;
                    case 0x8000:
                        partNames = new string[] { "dress/necklace01", "dress/necklace02", "dress/necklace03", "dress/necklace04", "dress/necklace05", "dress/bowtie01", "dress/necklace06", "dress/ShaoXianDuiHongLingJing", "dress/nvgouxianglian_01", "dress/nvgouxianglian_jieri", "dress/nangouxianglian_jieri" };
                        break;
                    case 0x9000:
                        partNames = new string[] { "dress/necklace01", "dress/necklace02", "dress/necklace03", "dress/necklace04", "dress/necklace05", "dress/bowtie01", "dress/necklace06", "dress/s8_necklace", "dress/nvgouxianglian_01", "dress/nvgouxianglian_jieri", "dress/nangouxianglian_jieri" };
                        break;
                    case 0xA000:
                        partNames = new string[] { "dress/necklace01", "dress/necklace02", "dress/necklace03", "dress/necklace04", "dress/necklace05", "dress/bowtie01", "dress/necklace06", "dress/s8_necklace", "dress/ShaoXianDuiHongLingJing", "dress/nvgouxianglian_01", "dress/nvgouxianglian_jieri" };
                        break;
                    case 0xB000:
                        partNames = new string[] { "dress/necklace01", "dress/necklace02", "dress/necklace03", "dress/necklace04", "dress/necklace05", "dress/bowtie01", "dress/necklace06", "dress/s8_necklace", "dress/ShaoXianDuiHongLingJing", "dress/nvgouxianglian_01", "dress/nangouxianglian_jieri" };
                        break;
                    case 0xC000:
                        partNames = new string[] { "dress/necklace01", "dress/necklace02", "dress/necklace03", "dress/necklace04", "dress/necklace05", "dress/bowtie01", "dress/necklace06", "dress/s8_necklace", "dress/ShaoXianDuiHongLingJing", "dress/nvgouxianglian_jieri", "dress/nangouxianglian_jieri" };
                        break;
                }
                break;
            //嘴罩
            case 0x10800000:
                // Each face item hides the other four, so at most one of nose_red and the masks
                // stays in the outfit after ChangeItem.
                switch (itemId & 0xFF00)
                {
                    case 0x1000:
                        partNames = new string[] { "dress/mask_blun", "dress/mask_glamour", "dress/mask_plume", "dress/mask_symmetry" };
                        break;
                    case 0x2000:
                        partNames = new string[] { "dress/nose_red", "dress/mask_glamour", "dress/mask_plume", "dress/mask_symmetry" };
                        break;
                    case 0x3000:
                        partNames = new string[] { "dress/nose_red", "dress/mask_blun", "dress/mask_plume", "dress/mask_symmetry" };
                        break;
                    case 0x4000:
                        partNames = new string[] { "dress/nose_red", "dress/mask_blun", "dress/mask_glamour", "dress/mask_symmetry" };
                        break;
                    case 0x5000:
                        partNames = new string[] { "dress/nose_red", "dress/mask_blun", "dress/mask_glamour", "dress/mask_plume" };
                        break;
                }
                break;
            //衣服
            case 0x10300000:
                // Clothing lists displace the other garments. Every variant except 0x7000 also
                // hides dress/tail02 and dress/rabbitTail, so putting on most clothing drops a
                // worn tail.
                switch (itemId & 0xFF00)
                {
                    case 0x1000:
                        // Clothing lists start with skin/body where the garment covers the body
                        // mesh. Generate hides it, and ResetSkinTextures brings it back on the
                        // next rebuild once the garment is gone. Variants 0xC000, 0x1200, 0x1500,
                        // 0x1600 and 0x1B00 leave skin/body visible.
                        partNames = new string[] { "skin/body", "dress/boy_02", "dress/boy_03", "dress/boy_04", "dress/boy_05", "dress/girl_01", "dress/girl_02", "dress/girl_03", "dress/girl_04", "dress/girl_05", "dress/tail02", "dress/rabbitTail", "dress/kimono_clothe", "dress/samurai_clothe", "dress/s8_clothe", "dress/sweetpink_clothe", "dress/lion", "dress/chunjiefuzhuang_01", "dress/chunjiefuzhuang_02", "dress/nangouyifu_01", "dress/nangouyifu_02", "dress/nangouyifu_jieri", "dress/nvgouyifu_01", "dress/nvgouyifu_02", "dress/nvgouyifu_jieri", "dress/costume", "dress/robe", "dress/sweetpink_loukong" };
                        break;
                    case 0x5000:
                        partNames = new string[] { "skin/body", "dress/boy_01", "dress/boy_03", "dress/boy_04", "dress/boy_05", "dress/girl_01", "dress/girl_02", "dress/girl_03", "dress/girl_04", "dress/girl_05", "dress/tail02", "dress/rabbitTail", "dress/kimono_clothe", "dress/samurai_clothe", "dress/s8_clothe", "dress/sweetpink_clothe", "dress/lion", "dress/chunjiefuzhuang_01", "dress/chunjiefuzhuang_02", "dress/nangouyifu_01", "dress/nangouyifu_02", "dress/nangouyifu_jieri", "dress/nvgouyifu_01", "dress/nvgouyifu_02", "dress/nvgouyifu_jieri", "dress/costume", "dress/robe", "dress/sweetpink_loukong" };
                        break;
                    case 0x6000:
                        partNames = new string[] { "skin/body", "dress/boy_01", "dress/boy_02", "dress/boy_04", "dress/boy_05", "dress/girl_01", "dress/girl_02", "dress/girl_03", "dress/girl_04", "dress/girl_05", "dress/tail02", "dress/rabbitTail", "dress/kimono_clothe", "dress/samurai_clothe", "dress/s8_clothe", "dress/sweetpink_clothe", "dress/lion", "dress/chunjiefuzhuang_01", "dress/chunjiefuzhuang_02", "dress/nangouyifu_01", "dress/nangouyifu_02", "dress/nangouyifu_jieri", "dress/nvgouyifu_01", "dress/nvgouyifu_02", "dress/nvgouyifu_jieri", "dress/costume", "dress/robe", "dress/sweetpink_loukong" };
                        break;
                    // This variant's own paths are dress/boy_04 and dress/tail02, so tail02 is
                    // left out here. It hides the skin legs, feet and tails and the four foot_shoe
                    // paths instead. dress/rabbitTail is not listed, and that combination is the
                    // one Generate's reordering deals with.
                    case 0x7000:
                        partNames = new string[] { "skin/body", "dress/boy_01", "dress/boy_02", "dress/boy_03", "dress/boy_05", "dress/girl_01", "dress/girl_02", "dress/girl_03", "dress/girl_04", "dress/girl_05", "dress/foot_shoe_back_L", "dress/foot_shoe_back_R", "dress/foot_shoe_front_L", "dress/foot_shoe_front_R", "skin/leg_back_L", "skin/leg_back_R", "skin/leg_front_L", "skin/leg_front_R", "skin/foot_back_L", "skin/foot_back_R", "skin/foot_front_L", "skin/foot_front_R", "skin/tail", "skin/tail01", "skin/tail03", "dress/kimono_clothe", "dress/samurai_clothe", "dress/s8_clothe", "dress/sweetpink_clothe", "dress/lion", "dress/chunjiefuzhuang_01", "dress/chunjiefuzhuang_02", "dress/nangouyifu_01", "dress/nangouyifu_02", "dress/nangouyifu_jieri", "dress/nvgouyifu_01", "dress/nvgouyifu_02", "dress/nvgouyifu_jieri", "dress/costume", "dress/robe", "dress/sweetpink_loukong" };
                        break;
                    case 0xC000:
                        partNames = new string[] { "dress/boy_01", "dress/boy_02", "dress/boy_03", "dress/boy_04", "dress/girl_01", "dress/girl_02", "dress/girl_03", "dress/girl_04", "dress/girl_05", "dress/tail02", "dress/rabbitTail", "dress/kimono_clothe", "dress/samurai_clothe", "dress/s8_clothe", "dress/sweetpink_clothe", "dress/lion", "dress/chunjiefuzhuang_01", "dress/chunjiefuzhuang_02", "dress/nangouyifu_01", "dress/nangouyifu_02", "dress/nangouyifu_jieri", "dress/nvgouyifu_01", "dress/nvgouyifu_02", "dress/nvgouyifu_jieri", "dress/costume", "dress/robe", "dress/sweetpink_loukong" };
                        break;
                    case 0x2000:
                        partNames = new string[] { "skin/body", "dress/boy_01", "dress/boy_02", "dress/boy_03", "dress/boy_04", "dress/boy_05", "dress/girl_02", "dress/girl_03", "dress/girl_04", "dress/girl_05", "dress/tail02", "dress/rabbitTail", "dress/kimono_clothe", "dress/samurai_clothe", "dress/s8_clothe", "dress/sweetpink_clothe", "dress/lion", "dress/chunjiefuzhuang_01", "dress/chunjiefuzhuang_02", "dress/nangouyifu_01", "dress/nangouyifu_02", "dress/nangouyifu_jieri", "dress/nvgouyifu_01", "dress/nvgouyifu_02", "dress/nvgouyifu_jieri", "dress/costume", "dress/robe", "dress/sweetpink_loukong" };
                        break;
                    case 0x3000:
                        partNames = new string[] { "skin/body", "dress/boy_01", "dress/boy_02", "dress/boy_03", "dress/boy_04", "dress/boy_05", "dress/girl_01", "dress/girl_03", "dress/girl_04", "dress/girl_05", "dress/tail02", "dress/rabbitTail", "dress/kimono_clothe", "dress/samurai_clothe", "dress/s8_clothe", "dress/sweetpink_clothe", "dress/lion", "dress/chunjiefuzhuang_01", "dress/chunjiefuzhuang_02", "dress/nangouyifu_01", "dress/nangouyifu_02", "dress/nangouyifu_jieri", "dress/nvgouyifu_01", "dress/nvgouyifu_02", "dress/nvgouyifu_jieri", "dress/costume", "dress/robe", "dress/sweetpink_loukong" };
                        break;
                    case 0x4000:
                        partNames = new string[] { "skin/body", "dress/boy_01", "dress/boy_02", "dress/boy_03", "dress/boy_04", "dress/boy_05", "dress/girl_01", "dress/girl_02", "dress/girl_04", "dress/girl_05", "dress/tail02", "dress/rabbitTail", "dress/kimono_clothe", "dress/samurai_clothe", "dress/s8_clothe", "dress/sweetpink_clothe", "dress/lion", "dress/chunjiefuzhuang_01", "dress/chunjiefuzhuang_02", "dress/nangouyifu_01", "dress/nangouyifu_02", "dress/nangouyifu_jieri", "dress/nvgouyifu_01", "dress/nvgouyifu_02", "dress/nvgouyifu_jieri", "dress/costume", "dress/robe", "dress/sweetpink_loukong" };
                        break;
                    case 0x8000:
                        partNames = new string[] { "skin/body", "dress/boy_01", "dress/boy_02", "dress/boy_03", "dress/boy_04", "dress/boy_05", "dress/girl_01", "dress/girl_02", "dress/girl_03", "dress/girl_05", "dress/tail02", "dress/rabbitTail", "dress/kimono_clothe", "dress/samurai_clothe", "dress/s8_clothe", "dress/sweetpink_clothe", "dress/lion", "dress/chunjiefuzhuang_01", "dress/chunjiefuzhuang_02", "dress/nangouyifu_01", "dress/nangouyifu_02", "dress/nangouyifu_jieri", "dress/nvgouyifu_01", "dress/nvgouyifu_02", "dress/nvgouyifu_jieri", "dress/costume", "dress/robe", "dress/sweetpink_loukong" };
                        break;
                    case 0xB000:
                        partNames = new string[] { "skin/body", "dress/boy_01", "dress/boy_02", "dress/boy_03", "dress/boy_04", "dress/boy_05", "dress/girl_01", "dress/girl_02", "dress/girl_03", "dress/girl_04", "dress/tail02", "dress/rabbitTail", "dress/kimono_clothe", "dress/samurai_clothe", "dress/s8_clothe", "dress/sweetpink_clothe", "dress/lion", "dress/chunjiefuzhuang_01", "dress/chunjiefuzhuang_02", "dress/nangouyifu_01", "dress/nangouyifu_02", "dress/nangouyifu_jieri", "dress/nvgouyifu_01", "dress/nvgouyifu_02", "dress/nvgouyifu_jieri", "dress/costume", "dress/robe", "dress/sweetpink_loukong" };
                        break;
                    case 0x9000:
                        partNames = new string[] { "skin/body", "dress/boy_01", "dress/boy_02", "dress/boy_03", "dress/boy_04", "dress/boy_05", "dress/girl_01", "dress/girl_02", "dress/girl_03", "dress/girl_04", "dress/girl_05", "dress/tail02", "dress/rabbitTail", "dress/samurai_clothe", "dress/s8_clothe", "dress/sweetpink_clothe", "dress/lion", "dress/chunjiefuzhuang_01", "dress/chunjiefuzhuang_02", "dress/nangouyifu_01", "dress/nangouyifu_02", "dress/nangouyifu_jieri", "dress/nvgouyifu_01", "dress/nvgouyifu_02", "dress/nvgouyifu_jieri", "dress/costume", "dress/robe", "dress/sweetpink_loukong" };
                        break;
                    case 0xA000:
                        partNames = new string[] { "skin/body", "dress/boy_01", "dress/boy_02", "dress/boy_03", "dress/boy_04", "dress/boy_05", "dress/girl_01", "dress/girl_02", "dress/girl_03", "dress/girl_04", "dress/girl_05", "dress/tail02", "dress/rabbitTail", "dress/kimono_clothe", "dress/s8_clothe", "dress/sweetpink_clothe", "dress/lion", "dress/chunjiefuzhuang_01", "dress/chunjiefuzhuang_02", "dress/nangouyifu_01", "dress/nangouyifu_02", "dress/nangouyifu_jieri", "dress/nvgouyifu_01", "dress/nvgouyifu_02", "dress/nvgouyifu_jieri", "dress/costume", "dress/robe", "dress/sweetpink_loukong" };
                        break;
                    case 0xD000:
                        partNames = new string[] { "skin/body", "dress/boy_01", "dress/boy_02", "dress/boy_03", "dress/boy_04", "dress/boy_05", "dress/girl_01", "dress/girl_02", "dress/girl_03", "dress/girl_04", "dress/girl_05", "dress/tail02", "dress/rabbitTail", "dress/kimono_clothe", "dress/samurai_clothe", "dress/sweetpink_clothe", "dress/lion", "dress/chunjiefuzhuang_01", "dress/chunjiefuzhuang_02", "dress/nangouyifu_01", "dress/nangouyifu_02", "dress/nangouyifu_jieri", "dress/nvgouyifu_01", "dress/nvgouyifu_02", "dress/nvgouyifu_jieri", "dress/costume", "dress/robe", "dress/sweetpink_loukong" };
                        break;
                    case 0xF000:
                        partNames = new string[] { "skin/body", "dress/boy_01", "dress/boy_02", "dress/boy_03", "dress/boy_04", "dress/boy_05", "dress/girl_01", "dress/girl_02", "dress/girl_03", "dress/girl_04", "dress/girl_05", "dress/tail02", "dress/rabbitTail", "dress/kimono_clothe", "dress/s8_clothe", "dress/samurai_clothe", "dress/lion", "dress/chunjiefuzhuang_01", "dress/chunjiefuzhuang_02", "dress/nangouyifu_01", "dress/nangouyifu_02", "dress/nangouyifu_jieri", "dress/nvgouyifu_01", "dress/nvgouyifu_02", "dress/nvgouyifu_jieri", "dress/costume", "dress/robe", "dress/sweetpink_loukong" };
                        break;
                    case 0xE000:
                        partNames = new string[] { "skin/body", "dress/boy_01", "dress/boy_02", "dress/boy_03", "dress/boy_04", "dress/boy_05", "dress/girl_01", "dress/girl_02", "dress/girl_03", "dress/girl_04", "dress/girl_05", "dress/tail02", "dress/rabbitTail", "dress/kimono_clothe", "dress/s8_clothe", "dress/samurai_clothe", "dress/sweetpink_clothe", "dress/chunjiefuzhuang_01", "dress/chunjiefuzhuang_02", "dress/nangouyifu_01", "dress/nangouyifu_02", "dress/nangouyifu_jieri", "dress/nvgouyifu_01", "dress/nvgouyifu_02", "dress/nvgouyifu_jieri", "dress/costume", "dress/robe", "dress/sweetpink_loukong" };
                        break;
                    case 0x1100:
                        partNames = new string[] { "skin/body", "dress/boy_01", "dress/boy_02", "dress/boy_03", "dress/boy_04", "dress/boy_05", "dress/girl_01", "dress/girl_02", "dress/girl_03", "dress/girl_04", "dress/girl_05", "dress/tail02", "dress/rabbitTail", "dress/kimono_clothe", "dress/s8_clothe", "dress/samurai_clothe", "dress/sweetpink_clothe", "dress/lion", "dress/chunjiefuzhuang_02", "dress/nangouyifu_01", "dress/nangouyifu_02", "dress/nangouyifu_jieri", "dress/nvgouyifu_01", "dress/nvgouyifu_02", "dress/nvgouyifu_jieri", "dress/costume", "dress/robe", "dress/sweetpink_loukong" };
                        break;
                    case 0x1200:
                        partNames = new string[] { "dress/boy_01", "dress/boy_02", "dress/boy_03", "dress/boy_04", "dress/boy_05", "dress/girl_01", "dress/girl_02", "dress/girl_03", "dress/girl_04", "dress/girl_05", "dress/tail02", "dress/rabbitTail", "dress/kimono_clothe", "dress/s8_clothe", "dress/samurai_clothe", "dress/sweetpink_clothe", "dress/lion", "dress/chunjiefuzhuang_01", "dress/nangouyifu_01", "dress/nangouyifu_02", "dress/nangouyifu_jieri", "dress/nvgouyifu_01", "dress/nvgouyifu_02", "dress/nvgouyifu_jieri", "dress/costume", "dress/robe", "dress/sweetpink_loukong" };
                        break;
                    case 0x1300:
                        partNames = new string[] { "skin/body", "dress/boy_01", "dress/boy_02", "dress/boy_03", "dress/boy_04", "dress/boy_05", "dress/girl_01", "dress/girl_02", "dress/girl_03", "dress/girl_04", "dress/girl_05", "dress/tail02", "dress/rabbitTail", "dress/kimono_clothe", "dress/s8_clothe", "dress/samurai_clothe", "dress/sweetpink_clothe", "dress/lion", "dress/chunjiefuzhuang_02", "dress/chunjiefuzhuang_01", "dress/nangouyifu_02", "dress/nangouyifu_jieri", "dress/nvgouyifu_01", "dress/nvgouyifu_02", "dress/nvgouyifu_jieri", "dress/costume", "dress/robe", "dress/sweetpink_loukong" };
                        break;
                    // Besides skin/body, this variant hides the four skin/leg_* meshes. The skin
                    // feet stay on.
                    case 0x1400:
                        partNames = new string[] { "skin/body", "skin/leg_back_L", "skin/leg_back_R", "skin/leg_front_L", "skin/leg_front_R", "dress/boy_01", "dress/boy_02", "dress/boy_03", "dress/boy_04", "dress/boy_05", "dress/girl_01", "dress/girl_02", "dress/girl_03", "dress/girl_04", "dress/girl_05", "dress/tail02", "dress/rabbitTail", "dress/kimono_clothe", "dress/s8_clothe", "dress/samurai_clothe", "dress/sweetpink_clothe", "dress/lion", "dress/chunjiefuzhuang_02", "dress/chunjiefuzhuang_01", "dress/nangouyifu_01", "dress/nangouyifu_jieri", "dress/nvgouyifu_01", "dress/nvgouyifu_02", "dress/nvgouyifu_jieri", "dress/costume", "dress/robe", "dress/sweetpink_loukong" };
                        break;
                    case 0x1500:
                        partNames = new string[] { "dress/boy_01", "dress/boy_02", "dress/boy_03", "dress/boy_04", "dress/boy_05", "dress/girl_01", "dress/girl_02", "dress/girl_03", "dress/girl_04", "dress/girl_05", "dress/tail02", "dress/rabbitTail", "dress/kimono_clothe", "dress/s8_clothe", "dress/samurai_clothe", "dress/sweetpink_clothe", "dress/lion", "dress/chunjiefuzhuang_02", "dress/chunjiefuzhuang_01", "dress/nangouyifu_01", "dress/nangouyifu_02", "dress/nangouyifu_jieri", "dress/nvgouyifu_02", "dress/nvgouyifu_jieri", "dress/costume", "dress/robe", "dress/sweetpink_loukong" };
                        break;
                    case 0x1600:
                        partNames = new string[] { "dress/boy_01", "dress/boy_02", "dress/boy_03", "dress/boy_04", "dress/boy_05", "dress/girl_01", "dress/girl_02", "dress/girl_03", "dress/girl_04", "dress/girl_05", "dress/tail02", "dress/rabbitTail", "dress/kimono_clothe", "dress/s8_clothe", "dress/samurai_clothe", "dress/sweetpink_clothe", "dress/lion", "dress/chunjiefuzhuang_02", "dress/chunjiefuzhuang_01", "dress/nangouyifu_01", "dress/nangouyifu_02", "dress/nangouyifu_jieri", "dress/nvgouyifu_01", "dress/nvgouyifu_jieri", "dress/costume", "dress/robe", "dress/sweetpink_loukong" };
                        break;
                    case 0x1700:
                        partNames = new string[] { "skin/body", "dress/boy_01", "dress/boy_02", "dress/boy_03", "dress/boy_04", "dress/boy_05", "dress/girl_01", "dress/girl_02", "dress/girl_03", "dress/girl_04", "dress/girl_05", "dress/tail02", "dress/rabbitTail", "dress/kimono_clothe", "dress/s8_clothe", "dress/samurai_clothe", "dress/sweetpink_clothe", "dress/lion", "dress/chunjiefuzhuang_02", "dress/chunjiefuzhuang_01", "dress/nangouyifu_01", "dress/nangouyifu_02", "dress/nvgouyifu_01", "dress/nvgouyifu_02", "dress/nvgouyifu_jieri", "dress/costume", "dress/robe", "dress/sweetpink_loukong" };
                        break;
                    case 0x1800:
                        partNames = new string[] { "skin/body", "dress/boy_01", "dress/boy_02", "dress/boy_03", "dress/boy_04", "dress/boy_05", "dress/girl_01", "dress/girl_02", "dress/girl_03", "dress/girl_04", "dress/girl_05", "dress/tail02", "dress/rabbitTail", "dress/kimono_clothe", "dress/s8_clothe", "dress/samurai_clothe", "dress/sweetpink_clothe", "dress/lion", "dress/chunjiefuzhuang_02", "dress/chunjiefuzhuang_01", "dress/nangouyifu_01", "dress/nangouyifu_02", "dress/nangouyifu_jieri", "dress/nvgouyifu_01", "dress/nvgouyifu_02", "dress/costume", "dress/robe", "dress/sweetpink_loukong" };
                        break;
                    case 0x1900:
                        partNames = new string[] { "skin/body", "dress/boy_01", "dress/boy_02", "dress/boy_03", "dress/boy_04", "dress/boy_05", "dress/girl_01", "dress/girl_02", "dress/girl_03", "dress/girl_04", "dress/girl_05", "dress/tail02", "dress/rabbitTail", "dress/kimono_clothe", "dress/s8_clothe", "dress/samurai_clothe", "dress/sweetpink_clothe", "dress/lion", "dress/chunjiefuzhuang_02", "dress/chunjiefuzhuang_01", "dress/nangouyifu_01", "dress/nangouyifu_02", "dress/nangouyifu_jieri", "dress/nvgouyifu_01", "dress/nvgouyifu_02", "dress/nvgouyifu_jieri", "dress/costume", "dress/sweetpink_loukong" };
                        break;
                    case 0x1A00:
                        partNames = new string[] { "skin/body", "dress/boy_01", "dress/boy_02", "dress/boy_03", "dress/boy_04", "dress/boy_05", "dress/girl_01", "dress/girl_02", "dress/girl_03", "dress/girl_04", "dress/girl_05", "dress/tail02", "dress/rabbitTail", "dress/kimono_clothe", "dress/s8_clothe", "dress/samurai_clothe", "dress/sweetpink_clothe", "dress/lion", "dress/chunjiefuzhuang_02", "dress/chunjiefuzhuang_01", "dress/nangouyifu_01", "dress/nangouyifu_02", "dress/nangouyifu_jieri", "dress/nvgouyifu_01", "dress/nvgouyifu_02", "dress/nvgouyifu_jieri", "dress/robe", "dress/sweetpink_loukong" };
                        break;
                    case 0x1B00:
                        partNames = new string[] { "dress/boy_01", "dress/boy_02", "dress/boy_03", "dress/boy_04", "dress/boy_05", "dress/girl_01", "dress/girl_02", "dress/girl_03", "dress/girl_04", "dress/girl_05", "dress/tail02", "dress/rabbitTail", "dress/kimono_clothe", "dress/s8_clothe", "dress/samurai_clothe", "dress/sweetpink_clothe", "dress/lion", "dress/chunjiefuzhuang_02", "dress/chunjiefuzhuang_01", "dress/nangouyifu_01", "dress/nangouyifu_02", "dress/nangouyifu_jieri", "dress/nvgouyifu_01", "dress/nvgouyifu_02", "dress/nvgouyifu_jieri", "dress/robe", "dress/costume" };
                        break;
                }
                break;
            //鞋子
            case 0x10400000:
                // Shoe lists hide the other shoe paths. Every variant except 0x6000 also hides the
                // four skin/foot_* meshes.
                switch (itemId & 0xFF00)
                {
                    // Variant 0x0000 wears the four foot_shoe paths itself, so those are absent
                    // here. Besides the skin feet, only the single-path shoes are listed.
                    case 0x0000:
                        partNames = new string[] { "skin/foot_back_L", "skin/foot_back_R", "skin/foot_front_L", "skin/foot_front_R", "dress/s8_shose", "dress/sweetpink_shoes", "dress/nangouxiezi_01", "dress/nangouxiezi_02", "dress/nangouxiezi_jieri", "dress/nvgouxiezi_01", "dress/nvgouxiezi_02", "dress/nvgouxiezi_jieri", "dress/boots", "dress/nangouxiezi_jiaopu" };
                        break;
                    case 0x1000:
                        partNames = new string[] { "skin/foot_back_L", "skin/foot_back_R", "skin/foot_front_L", "skin/foot_front_R", "dress/foot_shoe_back_L", "dress/foot_shoe_back_R", "dress/foot_shoe_front_L", "dress/foot_shoe_front_R", "dress/sweetpink_shoes", "dress/nangouxiezi_01", "dress/nangouxiezi_02", "dress/nangouxiezi_jieri", "dress/nvgouxiezi_01", "dress/nvgouxiezi_02", "dress/nvgouxiezi_jieri", "dress/boots", "dress/nangouxiezi_jiaopu" };
                        break;
                    case 0x2000:
                        partNames = new string[] { "skin/foot_back_L", "skin/foot_back_R", "skin/foot_front_L", "skin/foot_front_R", "dress/foot_shoe_back_L", "dress/foot_shoe_back_R", "dress/foot_shoe_front_L", "dress/foot_shoe_front_R", "dress/s8_shose", "dress/nangouxiezi_01", "dress/nangouxiezi_02", "dress/nangouxiezi_jieri", "dress/nvgouxiezi_01", "dress/nvgouxiezi_02", "dress/nvgouxiezi_jieri", "dress/boots", "dress/nangouxiezi_jiaopu" };
                        break;
                    case 0x3000:
                        partNames = new string[] { "skin/foot_back_L", "skin/foot_back_R", "skin/foot_front_L", "skin/foot_front_R", "dress/foot_shoe_back_L", "dress/foot_shoe_back_R", "dress/foot_shoe_front_L", "dress/foot_shoe_front_R", "dress/s8_shose", "dress/sweetpink_shoes", "dress/nangouxiezi_02", "dress/nangouxiezi_jieri", "dress/nvgouxiezi_01", "dress/nvgouxiezi_02", "dress/nvgouxiezi_jieri", "dress/boots", "dress/nangouxiezi_jiaopu" };
                        break;
                    case 0x4000:
                        partNames = new string[] { "skin/foot_back_L", "skin/foot_back_R", "skin/foot_front_L", "skin/foot_front_R", "dress/foot_shoe_back_L", "dress/foot_shoe_back_R", "dress/foot_shoe_front_L", "dress/foot_shoe_front_R", "dress/s8_shose", "dress/sweetpink_shoes", "dress/nangouxiezi_01", "dress/nangouxiezi_jieri", "dress/nvgouxiezi_01", "dress/nvgouxiezi_02", "dress/nvgouxiezi_jieri", "dress/boots", "dress/nangouxiezi_jiaopu" };
                        break;
                    case 0x5000:
                        partNames = new string[] { "skin/foot_back_L", "skin/foot_back_R", "skin/foot_front_L", "skin/foot_front_R", "dress/foot_shoe_back_L", "dress/foot_shoe_back_R", "dress/foot_shoe_front_L", "dress/foot_shoe_front_R", "dress/s8_shose", "dress/sweetpink_shoes", "dress/nangouxiezi_01", "dress/nangouxiezi_02", "dress/nangouxiezi_jieri", "dress/nvgouxiezi_02", "dress/nvgouxiezi_jieri", "dress/boots", "dress/nangouxiezi_jiaopu" };
                        break;
                    // No skin/foot_* entries here, so the skin feet stay visible after Generate
                    // with this shoe.
                    case 0x6000:
                        partNames = new string[] { "dress/foot_shoe_back_L", "dress/foot_shoe_back_R", "dress/foot_shoe_front_L", "dress/foot_shoe_front_R", "dress/s8_shose", "dress/sweetpink_shoes", "dress/nangouxiezi_01", "dress/nangouxiezi_02", "dress/nangouxiezi_jieri", "dress/nvgouxiezi_01", "dress/nvgouxiezi_jieri", "dress/boots", "dress/nangouxiezi_jiaopu" };
                        break;
                    case 0x7000:
                        partNames = new string[] { "skin/foot_back_L", "skin/foot_back_R", "skin/foot_front_L", "skin/foot_front_R", "dress/foot_shoe_back_L", "dress/foot_shoe_back_R", "dress/foot_shoe_front_L", "dress/foot_shoe_front_R", "dress/s8_shose", "dress/sweetpink_shoes", "dress/nangouxiezi_01", "dress/nangouxiezi_02", "dress/nvgouxiezi_01", "dress/nvgouxiezi_02", "dress/nvgouxiezi_jieri", "dress/boots", "dress/nangouxiezi_jiaopu" };
                        break;
                    case 0x8000:
                        partNames = new string[] { "skin/foot_back_L", "skin/foot_back_R", "skin/foot_front_L", "skin/foot_front_R", "dress/foot_shoe_back_L", "dress/foot_shoe_back_R", "dress/foot_shoe_front_L", "dress/foot_shoe_front_R", "dress/s8_shose", "dress/sweetpink_shoes", "dress/nangouxiezi_01", "dress/nangouxiezi_02", "dress/nangouxiezi_jieri", "dress/nvgouxiezi_01", "dress/nvgouxiezi_02", "dress/boots", "dress/nangouxiezi_jiaopu" };
                        break;
                    case 0x9000:
                        partNames = new string[] { "skin/foot_back_L", "skin/foot_back_R", "skin/foot_front_L", "skin/foot_front_R", "dress/foot_shoe_back_L", "dress/foot_shoe_back_R", "dress/foot_shoe_front_L", "dress/foot_shoe_front_R", "dress/s8_shose", "dress/sweetpink_shoes", "dress/nangouxiezi_01", "dress/nangouxiezi_02", "dress/nangouxiezi_jieri", "dress/nvgouxiezi_01", "dress/nvgouxiezi_02", "dress/nvgouxiezi_jieri", "dress/nangouxiezi_jiaopu" };
                        break;
                    case 0xA000:
                        partNames = new string[] { "skin/foot_back_L", "skin/foot_back_R", "skin/foot_front_L", "skin/foot_front_R", "dress/foot_shoe_back_L", "dress/foot_shoe_back_R", "dress/foot_shoe_front_L", "dress/foot_shoe_front_R", "dress/s8_shose", "dress/sweetpink_shoes", "dress/nangouxiezi_01", "dress/nangouxiezi_02", "dress/nangouxiezi_jieri", "dress/nvgouxiezi_01", "dress/nvgouxiezi_02", "dress/boots", "dress/nvgouxiezi_jieri" };
                        break;
                }
                break;
            //项链
            case 0x10600000:
                // Each variant of this slot hides the other five paths of the slot.
                switch (itemId & 0xFF00)
                {
                    // Pairs with the empty part list in GetItemPart: all six slot paths are hidden
                    // and nothing is added in their place.
                    case 0xF000:
                        partNames = new string[] { "dress/tag01", "dress/tag02", "dress/necklace_Qing", "dress/necklace_Tian", "dress/necklace_Xiao", "dress/necklace_Gou" };
                        break;
                    case 0x0000:
                        partNames = new string[] { "dress/tag02", "dress/necklace_Qing", "dress/necklace_Tian", "dress/necklace_Xiao", "dress/necklace_Gou" };
                        break;
                    case 0x1000:
                        partNames = new string[] { "dress/tag01", "dress/necklace_Qing", "dress/necklace_Tian", "dress/necklace_Xiao", "dress/necklace_Gou" };
                        break;
                    case 0x2000:
                        partNames = new string[] { "dress/tag01", "dress/tag02", "dress/necklace_Tian", "dress/necklace_Xiao", "dress/necklace_Gou" };
                        break;
                    case 0x3000:
                        partNames = new string[] { "dress/tag01", "dress/tag02", "dress/necklace_Qing", "dress/necklace_Xiao", "dress/necklace_Gou" };
                        break;
                    case 0x4000:
                        partNames = new string[] { "dress/tag01", "dress/tag02", "dress/necklace_Qing", "dress/necklace_Tian", "dress/necklace_Gou" };
                        break;
                    case 0x5000:
                        partNames = new string[] { "dress/tag01", "dress/tag02", "dress/necklace_Qing", "dress/necklace_Tian", "dress/necklace_Xiao" };
                        break;
                }
                break;
            // This item displaces nothing; an empty array gives callers an empty loop.
            case 0x10A00000:
                switch (itemId & 0xFF00)
                {
                    case 0x1000:
                        partNames = new string[0];
                        break;
                }
                break;
            // Each of these two hides the other, matching the two paths GetItemPart gives this
            // slot.
            case 0x10900000:
                switch (itemId & 0xFF00)
                {
                    case 0x1000:
                        partNames = new string[] { "dress/hat_lujiao" };
                        break;
                    case 0x2000:
                        partNames = new string[] { "dress/ZhuQingTing" };
                        break;
                }
                break;
            //头发
            case 0x10B00000:
                // Each hair variant hides the other eleven hair paths, nantoufa and nvtoufa alike.
                switch (itemId & 0xFF00)
                {
                    case 0x1000:
                        partNames = new string[] { "dress/nantoufa02", "dress/nantoufa03", "dress/nantoufa04", "dress/nantoufa05", "dress/nvtoufa01", "dress/nvtoufa02", "dress/nvtoufa03", "dress/nvtoufa04", "dress/nvtoufa05", "dress/nvtoufa06", "dress/nvtoufa07" };
                        break;
                    case 0x2000:
                        partNames = new string[] { "dress/nantoufa01", "dress/nantoufa03", "dress/nantoufa04", "dress/nantoufa05", "dress/nvtoufa01", "dress/nvtoufa02", "dress/nvtoufa03", "dress/nvtoufa04", "dress/nvtoufa05", "dress/nvtoufa06", "dress/nvtoufa07" };
                        break;
                    case 0x3000:
                        partNames = new string[] { "dress/nantoufa01", "dress/nantoufa02", "dress/nantoufa04", "dress/nantoufa05", "dress/nvtoufa01", "dress/nvtoufa02", "dress/nvtoufa03", "dress/nvtoufa04", "dress/nvtoufa05", "dress/nvtoufa06", "dress/nvtoufa07" };
                        break;
                    case 0x4000:
                        partNames = new string[] { "dress/nantoufa01", "dress/nantoufa02", "dress/nantoufa03", "dress/nantoufa05", "dress/nvtoufa01", "dress/nvtoufa02", "dress/nvtoufa03", "dress/nvtoufa04", "dress/nvtoufa05", "dress/nvtoufa06", "dress/nvtoufa07" };
                        break;
                    case 0x5000:
                        partNames = new string[] { "dress/nantoufa01", "dress/nantoufa02", "dress/nantoufa03", "dress/nantoufa04", "dress/nvtoufa01", "dress/nvtoufa02", "dress/nvtoufa03", "dress/nvtoufa04", "dress/nvtoufa05", "dress/nvtoufa06", "dress/nvtoufa07" };
                        break;
                    case 0x1100:
                        partNames = new string[] { "dress/nantoufa01", "dress/nantoufa02", "dress/nantoufa03", "dress/nantoufa04", "dress/nantoufa05", "dress/nvtoufa02", "dress/nvtoufa03", "dress/nvtoufa04", "dress/nvtoufa05", "dress/nvtoufa06", "dress/nvtoufa07" };
                        break;
                    case 0x1200:
                        partNames = new string[] { "dress/nantoufa01", "dress/nantoufa02", "dress/nantoufa03", "dress/nantoufa04", "dress/nantoufa05", "dress/nvtoufa01", "dress/nvtoufa03", "dress/nvtoufa04", "dress/nvtoufa05", "dress/nvtoufa06", "dress/nvtoufa07" };
                        break;
                    case 0x1300:
                        partNames = new string[] { "dress/nantoufa01", "dress/nantoufa02", "dress/nantoufa03", "dress/nantoufa04", "dress/nantoufa05", "dress/nvtoufa01", "dress/nvtoufa02", "dress/nvtoufa04", "dress/nvtoufa05", "dress/nvtoufa06", "dress/nvtoufa07" };
                        break;
                    case 0x1400:
                        partNames = new string[] { "dress/nantoufa01", "dress/nantoufa02", "dress/nantoufa03", "dress/nantoufa04", "dress/nantoufa05", "dress/nvtoufa01", "dress/nvtoufa02", "dress/nvtoufa03", "dress/nvtoufa05", "dress/nvtoufa06", "dress/nvtoufa07" };
                        break;
                    case 0x1500:
                        partNames = new string[] { "dress/nantoufa01", "dress/nantoufa02", "dress/nantoufa03", "dress/nantoufa04", "dress/nantoufa05", "dress/nvtoufa01", "dress/nvtoufa02", "dress/nvtoufa03", "dress/nvtoufa04", "dress/nvtoufa06", "dress/nvtoufa07" };
                        break;
                    case 0x1600:
                        partNames = new string[] { "dress/nantoufa01", "dress/nantoufa02", "dress/nantoufa03", "dress/nantoufa04", "dress/nantoufa05", "dress/nvtoufa01", "dress/nvtoufa02", "dress/nvtoufa03", "dress/nvtoufa04", "dress/nvtoufa05", "dress/nvtoufa07" };
                        break;
                    case 0x1700:
                        partNames = new string[] { "dress/nantoufa01", "dress/nantoufa02", "dress/nantoufa03", "dress/nantoufa04", "dress/nantoufa05", "dress/nvtoufa01", "dress/nvtoufa02", "dress/nvtoufa03", "dress/nvtoufa04", "dress/nvtoufa05", "dress/nvtoufa06" };
                        break;
                }
                break;
            //尾巴
            case 0x10C00000:
                // The two tails differ. dress/tail02 hides only the rabbit tail, so the type's
                // skin tail stays. dress/rabbitTail hides dress/tail02 and all three skin tails.
                switch (itemId & 0xFF00)
                {
                    case 0x1000:
                        partNames = new string[] { "dress/rabbitTail" };
                        break;
                    // The skin tails are hidden only in the scene by Generate. ResetSkinTextures
                    // shows the type's tail again on the next build, so after the rabbit tail is
                    // taken off and Generate runs, the skin tail is back.
                    case 0x2000:
                        partNames = new string[] { "dress/tail02", "skin/tail", "skin/tail01", "skin/tail03" };
                        break;
                }
                break;
            //翅膀
            case 0x10D00000:
                // Wings displace nothing.
                switch (itemId & 0xFF00)
                {
                    case 0x1000:
                        partNames = new string[0];
                        break;
                }
                break;
        }

        return partNames;
    }


    /// <summary>
    /// Creates the CharacterItem for an id string on first use and returns the cached one
    /// afterwards. The key is the raw string, not the parsed number, so two different strings that
    /// parse to the same id get separate entries.
    /// </summary>
    private void CheckSortedElements(string itemId)
    {
        if (!sortedElements.ContainsKey(itemId))
        {
			sortedElements[itemId] = new CharacterItem(itemId);
        }
    }

    /// <summary>
    /// Puts an item into currentConfiguration without touching the scene. Each path from
    /// GetItemPart is pointed at the cached CharacterItem, and then every path from GetHidePart is
    /// removed. Generate has to run afterwards to show the result. Example: an id parsing to
    /// 0x10101000 sets dress/hat_b1 and removes the other hat keys, so it replaces any hat worn
    /// before.
    /// </summary>
    public void ChangeItem(GameObject go, string itemId)
    {
        // Parsed once and used for both lookups, so the parts and the hidden paths always come
        // from the same numeric id.
        int nItemId = itemId.ParseInt16();
        string[] parts = GetItemPart(nItemId);
        Debug.Log(itemId);
        if (parts != null)
        {
            foreach (string part in parts)
            {
                Debug.LogError("part : " + part);
                CheckSortedElements(itemId);
                // Overwrites whatever item held the path, so the last ChangeItem for a path wins.
                // CheckSortedElements runs on every pass but creates the item only once.
                currentConfiguration[part] = sortedElements[itemId];
            }
        }

		// Removal runs after assignment. Because no hide list names its own item's paths, the new
		// item survives this step. A removed key may belong to another item that is then left
		// partly worn. For example, the rabbit tail removes dress/tail02, which clothing
		// 0x10307000 shares.
		string[] hideparts = GetHidePart(nItemId);
		if (hideparts != null)
		{
			foreach (string part in hideparts)
			{
				// Setting null first adds the key if it was missing, and Remove then drops it.
				// Either way the key is absent afterwards, and no null value is left for Generate
				// to read.
				currentConfiguration[part] = null;
				currentConfiguration.Remove(part);	
			}
		}
    }

    /// <summary>
    /// Removes an item's own paths from currentConfiguration and nothing else. Paths that
    /// ChangeItem removed for this item are not restored, so the earlier outfit does not come back.
    /// Keys are removed by path, not by owner, so a path shared by two items, such as dress/tail02,
    /// is cleared whichever item is taken off. Skin the item hid reappears on the next Generate
    /// through ResetSkinTextures.
    /// </summary>
    public void TakeOffItem(GameObject go, string itemId)
    {
        int nItemId = itemId.ParseInt16();
        string[] parts = GetItemPart(nItemId);
        if (parts != null)
        {
            foreach (string part in parts)
            {
                // The same null-then-Remove pair as in ChangeItem, which leaves the key absent
                // whether or not it was present.
                currentConfiguration[part] = null;
				currentConfiguration.Remove(part);
            }
        }
    }
    /// <summary>
    /// Builds the generator and then calls PrepareConfig. Because PrepareConfig leaves the outfit
    /// empty whatever it is passed, the new generator starts with no parts worn and an empty item
    /// cache.
    /// </summary>
    public static CharacterGenerator CreateWithConfig()
    {
        CharacterGenerator cg = new CharacterGenerator();
        cg.PrepareConfig(string.Empty);
        return cg;
    }

    /// <summary>
    /// Returns true unconditionally. No member of this class sets a not-ready state, so callers
    /// that check this property proceed at once.
    /// </summary>
    public bool ConfigReady
    {
        get
        {
            return true;
        }
    }



}
