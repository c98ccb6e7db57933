/*
 * Holds string constants for a rig hierarchy and for dress and skin part names, plus one shared
 * Vector3. The rig strings are slash-separated paths from "rig" down through root, spine, chest
 * and head, the format Unity's Transform.Find accepts for a descendant lookup. The CUBE_ names are
 * the final segments of the matching PATH_ entries. Every other PARTS_ constant is built by
 * joining a folder prefix, "dress/" or "skin/", to a name, so each result is still a compile-time
 * constant. Apart from the static Vector3 the class holds no state, so nothing has to be called in
 * any order.
 */
using UnityEngine;

/// <summary>
/// Only constants and one static field, with no instance members; the UnityEngine import is needed
/// only for the Vector3 on the last line.
/// </summary>
public class PartConstants
{
    //骨骼路径
    public const string SKELETON_RIG = "rig";
    /// <summary>
    /// Each SKELETON_ path adds one segment to the one before it: rig, root, spine, chest, head,
    /// face. None are built by concatenation, so renaming a bone means editing every later string
    /// that contains it.
    /// </summary>
    public const string SKELETON_RIG_ROOT = "rig/root";
    public const string SKELETON_ROOT_SPINE = "rig/root/spine";
    public const string SKELETON_SPINE_CHEST = "rig/root/spine/chest";
    public const string SKELETON_CHEST_HEAD = "rig/root/spine/chest/head";
    public const string SKELETON_FACE = "rig/root/spine/chest/head/face";
    /// <summary>
    /// Holds the same value as PATH_FRISBEE below, and its last segment equals CUBE_FRISBEE, so all
    /// three must change together to keep agreeing.
    /// </summary>
    public const string SKELETON_HEAD_FRISBEE_CUBE = "rig/root/spine/chest/head/FrisbeeCube";
    /// <summary>
    /// The tail bones hang directly under root, not under spine. TAIL1 is the parent used in
    /// PATH_TAIL, while no PATH_ constant is built on TAIL2.
    /// </summary>
    public const string SKELETON_ROOT_TAIL1 = "rig/root/tail1";
    public const string SKELETON_ROOT_TAIL2 = "rig/root/tail2";

    /// <summary>
    /// Each CUBE_ name is the last segment of one PATH_ constant; for example, CUBE_HEAD "HeadCube"
    /// ends PATH_HEAD. CUBE_BODY_CUBE matches PATH_BODY, which has no rig prefix at all.
    /// </summary>
    public const string CUBE_HEAD = "HeadCube";
    public const string CUBE_LHAND = "LHandCube";
    public const string CUBE_RHAND = "RHandCube";
    public const string CUBE_LLEG = "LLegCube";
    public const string CUBE_RLEG = "RLegCube";
	public const string CUBE_BODY_CUBE = "BodyCube";
    public const string CUBE_FUBU = "FubuCube";
    public const string CUBE_ASS = "AssCube";
    public const string CUBE_TAIL = "TailCube";
    public const string CUBE_REQ = "ReqCube";
    public const string CUBE_FRISBEE = "FrisbeeCube";

    /// <summary>
    /// PATH holds the same string as SKELETON_SPINE_CHEST. The PATH_ entries under the chest repeat
    /// it as literal text instead of concatenating it, so editing PATH alone leaves them unchanged.
    /// </summary>
    public const string PATH = "rig/root/spine/chest";
    public const string PATH_HEAD = "rig/root/spine/chest/head/HeadCube";
    /// <summary>
    /// The left hand and left leg share the branch Lshought/Larm1/Larm2. The hand cube sits one
    /// level deeper, under Lhand1, while the leg cube is a direct child of Larm2, and the right
    /// side mirrors this with R-prefixed names.
    /// </summary>
    public const string PATH_LHAND = "rig/root/spine/chest/Lshought/Larm1/Larm2/Lhand1/LHandCube";
    public const string PATH_LLEG = "rig/root/spine/chest/Lshought/Larm1/Larm2/LLegCube";
    public const string PATH_RHAND = "rig/root/spine/chest/Rshought/Rarm1/Rarm2/Rhand1/RHandCube";
    public const string PATH_RLEG = "rig/root/spine/chest/Rshought/Rarm1/Rarm2/RLegCube";
    /// <summary>
    /// These two cubes sit directly under spine rather than under chest, so they lie outside the
    /// shoulder branches above.
    /// </summary>
    public const string PATH_FUBU = "rig/root/spine/FubuCube";
    public const string PATH_ASS = "rig/root/spine/AssCube";
    /// <summary>
    /// The tail cube hangs from tail1, the same bone that SKELETON_ROOT_TAIL1 names.
    /// </summary>
    public const string PATH_TAIL = "rig/root/tail1/TailCube";
    /// <summary>
    /// REQ and FRISBEE both sit under head, beside HeadCube.
    /// </summary>
    public const string PATH_REQ = "rig/root/spine/chest/head/ReqCube";
    public const string PATH_FRISBEE = "rig/root/spine/chest/head/FrisbeeCube";

    /// <summary>
    /// A bare name with no slash, so as a relative path it names a direct child of whatever object
    /// the lookup starts from, not a node under rig.
    /// </summary>
    public const string PATH_BODY = "BodyCube";
	//配件
	public const string PARTS_DRESS_PREFIX = "dress/";
    public const string PARTS_DRESS_BACK_FLY = PARTS_DRESS_PREFIX + "back_fly";
    public const string PARTS_DRESS_SHIRT_B01 = PARTS_DRESS_PREFIX + "boy_01";
    public const string PARTS_DRESS_SHIRT_B02 = PARTS_DRESS_PREFIX + "boy_02";
    public const string PARTS_DRESS_SHIRT_B03 = PARTS_DRESS_PREFIX + "boy_03";
    public const string PARTS_DRESS_SHIRT_B04 = PARTS_DRESS_PREFIX + "boy_04";
    public const string PARTS_DRESS_SHIRT_B05 = PARTS_DRESS_PREFIX + "boy_05";
    public const string PARTS_DRESS_SHIRT_G01 = PARTS_DRESS_PREFIX + "girl_01";
    public const string PARTS_DRESS_SHIRT_G02 = PARTS_DRESS_PREFIX + "girl_02";
    public const string PARTS_DRESS_SHIRT_G03 = PARTS_DRESS_PREFIX + "girl_03";
    public const string PARTS_DRESS_SHIRT_G04 = PARTS_DRESS_PREFIX + "girl_04";
    public const string PARTS_DRESS_SHIRT_G05 = PARTS_DRESS_PREFIX + "girl_05";
	public const string PARTS_DRESS_SHIRT_K01 = PARTS_DRESS_PREFIX + "kimono_clothe";
	public const string PARTS_DRESS_SHIRT_S01 = PARTS_DRESS_PREFIX + "samurai_clothe";
    /// <summary>
    /// The value here is s8_clothe, while the matching shoe constant holds s8_shose. Each string is
    /// kept exactly as written, whatever its spelling.
    /// </summary>
    public const string PARTS_DRESS_SHIRT_S8 = PARTS_DRESS_PREFIX + "s8_clothe";
    public const string PARTS_DRESS_SHIRT_SP01 = PARTS_DRESS_PREFIX + "sweetpink_clothe";
    public const string PARTS_DRESS_SHIRT_L01 = PARTS_DRESS_PREFIX + "lion";
	//新增2014-03-04
	public const string PARTS_DRESS_SHIRT_CHUNJ_01 = PARTS_DRESS_PREFIX + "chunjiefuzhuang_01";
	public const string PARTS_DRESS_SHIRT_CHUNJ_02 = PARTS_DRESS_PREFIX + "chunjiefuzhuang_02";
	public const string PARTS_DRESS_SHIRT_NANGOUYIFU_01 = PARTS_DRESS_PREFIX + "nangouyifu_01";
	public const string PARTS_DRESS_SHIRT_NANGOUYIFU_02 = PARTS_DRESS_PREFIX + "nangouyifu_02";
	public const string PARTS_DRESS_SHIRT_NANGOUYIFU_JIERI = PARTS_DRESS_PREFIX + "nangouyifu_jieri";
	public const string PARTS_DRESS_SHIRT_NVGOUYIFU_01 = PARTS_DRESS_PREFIX + "nvgouyifu_01";
	public const string PARTS_DRESS_SHIRT_NVGOUYIFU_02 = PARTS_DRESS_PREFIX + "nvgouyifu_02";
	public const string PARTS_DRESS_SHIRT_NVGOUYIFU_JIERI = PARTS_DRESS_PREFIX + "nvgouyifu_jieri";
	//主线任务兑换衣服
	public const string PARTS_DRESS_SHIRT_COSTUME = PARTS_DRESS_PREFIX + "costume";
	public const string PARTS_DRESS_SHIRT_ROBE = PARTS_DRESS_PREFIX + "robe";
	public const string PARTS_DRESS_SHIRT_SWEETPINK = PARTS_DRESS_PREFIX + "sweetpink_loukong";

    /// <summary>
    /// In the hat group the number in the name follows the string (HAT_B01 holds hat_b1, and so
    /// on). The samurai hats keep two-digit suffixes in their strings.
    /// </summary>
    public const string PARTS_DRESS_HAT_S01 = PARTS_DRESS_PREFIX + "samurai_hat01";
    public const string PARTS_DRESS_HAT_S02 = PARTS_DRESS_PREFIX + "samurai_hat02";
    public const string PARTS_DRESS_HAT_S03 = PARTS_DRESS_PREFIX + "samurai_hat03";
    public const string PARTS_DRESS_HAT_B01 = PARTS_DRESS_PREFIX + "hat_b1";
    public const string PARTS_DRESS_HAT_B02 = PARTS_DRESS_PREFIX + "hat_b2";
    public const string PARTS_DRESS_HAT_B03 = PARTS_DRESS_PREFIX + "hat_b3";
    public const string PARTS_DRESS_HAT_B04 = PARTS_DRESS_PREFIX + "hat_b4";
    public const string PARTS_DRESS_HAT_B05 = PARTS_DRESS_PREFIX + "hat_b5";
    public const string PARTS_DRESS_HAT_B06 = PARTS_DRESS_PREFIX + "hat_b6";
    public const string PARTS_DRESS_HAT_B07 = PARTS_DRESS_PREFIX + "hat_b7";
    public const string PARTS_DRESS_HAT_G01 = PARTS_DRESS_PREFIX + "hat_g1";
    public const string PARTS_DRESS_HAT_G02 = PARTS_DRESS_PREFIX + "hat_g2";
    public const string PARTS_DRESS_HAT_G03 = PARTS_DRESS_PREFIX + "hat_g3";
    public const string PARTS_DRESS_HAT_G04 = PARTS_DRESS_PREFIX + "hat_g4";
    public const string PARTS_DRESS_HAT_G05 = PARTS_DRESS_PREFIX + "hat_g5";
    public const string PARTS_DRESS_HAT_G06 = PARTS_DRESS_PREFIX + "hat_g6";
    public const string PARTS_DRESS_HAT_S8 = PARTS_DRESS_PREFIX + "s8_hat";
    public const string PARTS_DRESS_HAT_SP01 = PARTS_DRESS_PREFIX + "sweetpink_hat";
	//新增2014-03-04
	public const string PARTS_DRESS_HAT_NANGOUMAOZI_01 = PARTS_DRESS_PREFIX + "nangoumaozi_01";
	public const string PARTS_DRESS_HAT_NANGOUMAOZI_02 = PARTS_DRESS_PREFIX + "nangoumaozi_02";
	public const string PARTS_DRESS_HAT_NANGOUMAOZI_JIERI = PARTS_DRESS_PREFIX + "nangoumaozi_jieri";
	public const string PARTS_DRESS_HAT_NVGOUMAOZI_01 = PARTS_DRESS_PREFIX + "nvgoumaozi_01";
	public const string PARTS_DRESS_HAT_NVGOUMAOZI_02 = PARTS_DRESS_PREFIX + "nvgoumaozi_02";
	public const string PARTS_DRESS_HAT_NVGOUMAOZI_JIERI = PARTS_DRESS_PREFIX + "nvgoumaozi_jieri";
	//圣诞贵宾犬 帽子
	public const string PARTS_DRESS_HAT_CHRISTMAS = PARTS_DRESS_PREFIX + "hat_shengdanmao";
	public const string PARTS_DRESS_HAT_CALATTE = PARTS_DRESS_PREFIX + "hat_calatte";
	public const string PARTS_DRESS_HAT_TIGER= PARTS_DRESS_PREFIX + "tiger";
	public const string PARTS_DRESS_HAT_MICKEY = PARTS_DRESS_PREFIX + "hat_mickey";

    /// <summary>
    /// Four separate shoe strings, one per foot, using the same back/front and L/R suffixes as the
    /// skin foot constants, e.g. foot_shoe_back_L beside foot_back_L.
    /// </summary>
    public const string PARTS_DRESS_SHOE_BACK_LEFT = PARTS_DRESS_PREFIX + "foot_shoe_back_L";
    public const string PARTS_DRESS_SHOE_BACK_RIGHT = PARTS_DRESS_PREFIX + "foot_shoe_back_R";
    public const string PARTS_DRESS_SHOE_FRONT_LEFT = PARTS_DRESS_PREFIX + "foot_shoe_front_L";
    public const string PARTS_DRESS_SHOE_FRONT_RIGHT = PARTS_DRESS_PREFIX + "foot_shoe_front_R";
    /// <summary>
    /// Unlike the four above, this string and the shoe strings that follow carry no foot suffix.
    /// </summary>
    public const string PARTS_DRESS_SHOE_S8 = PARTS_DRESS_PREFIX + "s8_shose";
    public const string PARTS_DRESS_SHOE_SP01 = PARTS_DRESS_PREFIX + "sweetpink_shoes";
	//新增2014-03-04
	public const string PARTS_DRESS_SHOSE_NANGOUXIEZI_01 = PARTS_DRESS_PREFIX + "nangouxiezi_01";
	public const string PARTS_DRESS_SHOSE_NANGOUXIEZI_02 = PARTS_DRESS_PREFIX + "nangouxiezi_02";
	public const string PARTS_DRESS_SHOSE_NANGOUXIEZI_JIERI = PARTS_DRESS_PREFIX + "nangouxiezi_jieri";
	public const string PARTS_DRESS_SHOSE_NVGOUXIEZI_01 = PARTS_DRESS_PREFIX + "nvgouxiezi_01";
	public const string PARTS_DRESS_SHOSE_NVGOUXIEZI_02 = PARTS_DRESS_PREFIX + "nvgouxiezi_02";
	public const string PARTS_DRESS_SHOSE_NVGOUXIEZI_JIERI = PARTS_DRESS_PREFIX + "nvgouxiezi_jieri";
	//圣诞贵宾犬 靴子
	public const string PARTS_DRESS_SHOSE_BOOTS = PARTS_DRESS_PREFIX + "boots";
	public const string PARTS_DRESS_SHOSE_NANGOUXIEZI_JIAOPU = PARTS_DRESS_PREFIX + "nangouxiezi_jiaopu";


    public const string PARTS_DRESS_GLASS_01 = PARTS_DRESS_PREFIX + "glass01";
    public const string PARTS_DRESS_GLASS_02 = PARTS_DRESS_PREFIX + "glass02";
	//新增2014-03-04
	public const string PARTS_DRESS_GLASS_NANGOUYANJING_02 = PARTS_DRESS_PREFIX + "nangouyanjing_02";
	public const string PARTS_DRESS_GLASS_NANGOUYANJING_JIERI = PARTS_DRESS_PREFIX + "nangouyanjing_jieri";
	public const string PARTS_DRESS_GLASS_NVGOUYANJING_02 = PARTS_DRESS_PREFIX + "nvgouyanjing_02";
	public const string PARTS_DRESS_GLASS_NVGOUYANJING_JIERI = PARTS_DRESS_PREFIX + "nvgouyanjing_jieri";
	
	
    /// <summary>
    /// TAG_03 to TAG_06 hold necklace_ strings, so a constant's group follows its name, not its
    /// value.
    /// </summary>
    public const string PARTS_DRESS_TAG_01 = PARTS_DRESS_PREFIX + "tag01";
    public const string PARTS_DRESS_TAG_02 = PARTS_DRESS_PREFIX + "tag02";
    public const string PARTS_DRESS_TAG_03 = PARTS_DRESS_PREFIX + "necklace_Qing";
    public const string PARTS_DRESS_TAG_04 = PARTS_DRESS_PREFIX + "necklace_Tian";
    public const string PARTS_DRESS_TAG_05 = PARTS_DRESS_PREFIX + "necklace_Xiao";
    public const string PARTS_DRESS_TAG_06 = PARTS_DRESS_PREFIX + "necklace_Gou";

    public const string PARTS_DRESS_NECKLACE_01 = PARTS_DRESS_PREFIX + "necklace01";
    public const string PARTS_DRESS_NECKLACE_02 = PARTS_DRESS_PREFIX + "necklace02";
    public const string PARTS_DRESS_NECKLACE_03 = PARTS_DRESS_PREFIX + "necklace03";
    public const string PARTS_DRESS_NECKLACE_04 = PARTS_DRESS_PREFIX + "necklace04";
    public const string PARTS_DRESS_NECKLACE_05 = PARTS_DRESS_PREFIX + "necklace05";
    /// <summary>
    /// The number in the name does not track the string: NECKLACE_06 holds bowtie01, NECKLACE_07
    /// holds necklace06, and there is no NECKLACE_08.
    /// </summary>
    public const string PARTS_DRESS_NECKLACE_06 = PARTS_DRESS_PREFIX + "bowtie01";
    public const string PARTS_DRESS_NECKLACE_07 = PARTS_DRESS_PREFIX + "necklace06";
    public const string PARTS_DRESS_NECKLACE_S8 = PARTS_DRESS_PREFIX + "s8_necklace";
    public const string PARTS_DRESS_NECKLACE_09 = PARTS_DRESS_PREFIX + "ShaoXianDuiHongLingJing";
	//新增2014-03-04
	public const string PARTS_DRESS_NECKLACE_NANGOUXINAGLIAN_JIERI = PARTS_DRESS_PREFIX + "nangouxianglian_jieri";
	public const string PARTS_DRESS_NECKLACE_NVGOUXINAGLIAN_01 = PARTS_DRESS_PREFIX + "nvgouxianglian_01";
	public const string PARTS_DRESS_NECKLACE_NVGOUXINAGLIAN_JIERI = PARTS_DRESS_PREFIX + "nvgouxianglian_jieri";
	
    /// <summary>
    /// Only NOSE_01 holds a nose_ string; NOSE_02 to NOSE_05 hold mask_ strings.
    /// </summary>
    public const string PARTS_DRESS_NOSE_01 = PARTS_DRESS_PREFIX + "nose_red";
    public const string PARTS_DRESS_NOSE_02 = PARTS_DRESS_PREFIX + "mask_blun";
    public const string PARTS_DRESS_NOSE_03 = PARTS_DRESS_PREFIX + "mask_glamour";
    public const string PARTS_DRESS_NOSE_04 = PARTS_DRESS_PREFIX + "mask_plume";
    public const string PARTS_DRESS_NOSE_05 = PARTS_DRESS_PREFIX + "mask_symmetry";

    /// <summary>
    /// Both TOP constants and the shoulder constant below use the dress prefix like the rest,
    /// though their strings follow no shared pattern.
    /// </summary>
    public const string PARTS_DRESS_TOP_01 = PARTS_DRESS_PREFIX + "ZhuQingTing";
    public const string PARTS_DRESS_TOP_02 = PARTS_DRESS_PREFIX + "hat_lujiao";
	public const string PARTS_DRESS_SHOULDER_01 = PARTS_DRESS_PREFIX + "ShaoXianDuiJianZhang";

    public const string PARTS_DRESS_TAIL_02 = PARTS_DRESS_PREFIX + "tail02";
    public const string PARTS_DRESS_RABBIT_TAIL = PARTS_DRESS_PREFIX + "rabbitTail";

    public const string PARTS_DRESS_HAIR_01 = PARTS_DRESS_PREFIX + "nantoufa01";
    public const string PARTS_DRESS_HAIR_02 = PARTS_DRESS_PREFIX + "nantoufa02";
    public const string PARTS_DRESS_HAIR_03 = PARTS_DRESS_PREFIX + "nantoufa03";
    public const string PARTS_DRESS_HAIR_04 = PARTS_DRESS_PREFIX + "nantoufa04";
    public const string PARTS_DRESS_HAIR_05 = PARTS_DRESS_PREFIX + "nantoufa05";

    /// <summary>
    /// The second hair group starts its numbering at 11, so HAIR_11 to HAIR_17 hold the suffixes 01
    /// to 07. There are no HAIR_06 to HAIR_10.
    /// </summary>
    public const string PARTS_DRESS_HAIR_11 = PARTS_DRESS_PREFIX + "nvtoufa01";
    public const string PARTS_DRESS_HAIR_12 = PARTS_DRESS_PREFIX + "nvtoufa02";
    public const string PARTS_DRESS_HAIR_13 = PARTS_DRESS_PREFIX + "nvtoufa03";
    public const string PARTS_DRESS_HAIR_14 = PARTS_DRESS_PREFIX + "nvtoufa04";
    public const string PARTS_DRESS_HAIR_15 = PARTS_DRESS_PREFIX + "nvtoufa05";
    public const string PARTS_DRESS_HAIR_16 = PARTS_DRESS_PREFIX + "nvtoufa06";
    public const string PARTS_DRESS_HAIR_17 = PARTS_DRESS_PREFIX + "nvtoufa07";

    //皮肤
	public const string PARTS_SKIN_PREFIX = "skin/";
    public const string PARTS_SKIN_BODY = PARTS_SKIN_PREFIX + "body";
    /// <summary>
    /// Paired parts take _L and _R suffixes, with the same casing as the dress shoe strings.
    /// </summary>
    public const string PARTS_SKIN_EYEBALL_LEFT = PARTS_SKIN_PREFIX + "eyeball_L";
    public const string PARTS_SKIN_EYEBALL_RIGHT = PARTS_SKIN_PREFIX + "eyeball_R";
    public const string PARTS_SKIN_EYELID_LEFT = PARTS_SKIN_PREFIX + "eyelid_L";
    public const string PARTS_SKIN_EYELID_RIGHT = PARTS_SKIN_PREFIX + "eyelid_R";
    public const string PARTS_SKIN_FOOT_BACK_LEFT = PARTS_SKIN_PREFIX + "foot_back_L";
    public const string PARTS_SKIN_FOOT_BACK_RIGHT = PARTS_SKIN_PREFIX + "foot_back_R";
    public const string PARTS_SKIN_FOOT_FRONT_LEFT = PARTS_SKIN_PREFIX + "foot_front_L";
    public const string PARTS_SKIN_FOOT_FRONT_RIGHT = PARTS_SKIN_PREFIX + "foot_front_R";
    /// <summary>
    /// Several head variants share this group. HEAD and HEAD_1 differ only by the trailing 1, while
    /// the BOXER string puts head at the end instead of the start.
    /// </summary>
    public const string PARTS_SKIN_HEAD = PARTS_SKIN_PREFIX + "head_h";
    public const string PARTS_SKIN_HEAD_1 = PARTS_SKIN_PREFIX + "head_h1";
	public const string PARTS_SKIN_HEAD_NIUTOUGENG = PARTS_SKIN_PREFIX + "head_niutougeng";
	//新增2014-03-04
	public const string PARTS_SKIN_HEAD_CHALIWANG = PARTS_SKIN_PREFIX + "head_chaliwang";
	public const string PARTS_SKIN_HEAD_TEDDY = PARTS_SKIN_PREFIX + "head_teddy";
	public const string PARTS_SKIN_HEAD_BOXER = PARTS_SKIN_PREFIX + "boxer_head";
	
    public const string PARTS_SKIN_LEG_BACK_LEFT = PARTS_SKIN_PREFIX + "leg_back_L";
    public const string PARTS_SKIN_LEG_BACK_RIGHT = PARTS_SKIN_PREFIX + "leg_back_R";
    public const string PARTS_SKIN_LEG_FRONT_LEFT = PARTS_SKIN_PREFIX + "leg_front_L";
    public const string PARTS_SKIN_LEG_FRONT_RIGHT = PARTS_SKIN_PREFIX + "leg_front_R";
    public const string PARTS_SKIN_TAIL = PARTS_SKIN_PREFIX + "tail";
    public const string PARTS_SKIN_TAIL_01 = PARTS_SKIN_PREFIX + "tail01";
    /// <summary>
    /// TAIL_02 holds tail03, not tail02. As with the necklaces, go by the string value, not the
    /// number in the name.
    /// </summary>
    public const string PARTS_SKIN_TAIL_02 = PARTS_SKIN_PREFIX + "tail03";
    public const string PARTS_SKIN_TONGUE = PARTS_SKIN_PREFIX + "tongue";
	/// <summary>
	/// Vector3 is a struct, so it cannot be const; this is a static field that is not readonly.
	/// Assigning to it or to one of its components, such as VECTOR3_FRISBEE.y = 0, changes the
	/// value every later reader sees. Reading it into a local gives a copy that can be changed
	/// without touching the field. Its components are -0.01, 0.1 and 0.05.
	/// </summary>
	public static Vector3 VECTOR3_FRISBEE = new Vector3(-0.01f,0.1f,0.05f);
}
