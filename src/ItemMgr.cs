using System;
using System.Collections;
using UnityEngine;

/// <summary>
/// 物品基础数据
/// </summary>
public class BaseItem
{
    public StdItem std;
    public string sId;
    public int nId;
    public int type;
    public int sub;
    public int subSub;
    public int typeIdx;
    public int sTypeIdx;
    public int subIdx;
}

/// <summary>
/// StdItem
/// 静态数据物品 (std.mysql)
/// </summary>
public class StdItem : BaseItem {
    /// <summary>
    /// 用于按位 與 运算测试道具空间分类
    /// </summary>
    public const int SPACE_MASK = 0xFFFF;
    /// <summary>
    /// 表示物品在房间摆放
    /// </summary>
    public const int SPACE_ROOM = 0x0001;
    /// <summary>
    /// 表示物品在后院摆放
    /// </summary>
    public const int SPACE_YARD = 0x0002;
    /// <summary>
    /// StdItem 有效状态
    /// </summary>
    public const int VALID = 0;
    /// <summary>
    /// StdItem 无效状态
    /// </summary>
    public const int INVALID = 1;

    public string name;
    /// <summary>
    /// 阶段类物品，最大成熟值(成熟上界)
    /// 图12 : 13 ; 图14 : 15 ; 图16 : 17
    /// </summary>
    public float maxVal = 0;
    /// <summary>
    /// 默认值 : Desc+num+;
    /// 
    /// 播种类物品，增长时的描述
    /// 
    /// e.g., desc = 金五星+%+生长时间+分钟, 当birthday beyond 1 days, then displayed "84.3% 9小时02分钟"
    /// e.g., desc = 金五星+%+生长时间+小时, 否则仅显示分钟数
    /// </summary>
    public string des;
    /// <summary>
    /// 阶段类物品，默认最高等级疫苗使用等级
    /// </summary>
    public int lvl;
    /// <summary>
    /// GVIP所享受的物品等级 v5	VIP5	1
    /// </summary>
    public int vip;
    /// <summary>
    /// -1:bagItem.std.isMarket
    /// 已过时不用
    /// </summary>
    public int isMarket; 
    /// <summary>
    /// 0
    /// </summary>
    public int addType;
    /// <summary>
    /// 物品的增加属性值
    /// </summary>
    public int addVal;
    public int inSpace;
    public int v;
    public int hw;
    public int vw;
    /// <summary>
    /// fbx
    /// </summary>
    public String fbxId;
    /// <summary>
    /// png
    /// </summary>
    public String iconId;
    /// <summary>
    /// png
    /// </summary>
    public String pngId;
    /// <summary>
    /// QQ群装扮的贴图：
    /// 已定义的str冒号可以多态写
    /// </summary>
    public String[] pngIds;
    /// <summary>
    /// QQ群装扮的贴图：
    /// 已定义的str冒号可以多态写
    /// </summary>
    public String[] revIds;
    /// <summary>
    /// Bar数据
    /// 播种类的设置为空
    /// 阶段类的可以不做设置，也可以吃一个就重复一次
    /// </summary>
    public bool isBar = false;
    /// <summary>
    /// 表示物品在地面上的最大显示时间，而MaxMoney表示物品最多被10点击掉的钱。其值都为0，表示不地面物品不存在与地面的时间点击不掉的钱。
    /// maxMoney & maxDay default 0
    /// </summary>
    public float maxDay = 0;
    /// <summary>
    /// 表示物品在地面上的最大显示时间，而MaxMoney表示物品最多被10点击掉的钱。其值都为0，表示不地面物品不存在与地面的时间点击不掉的钱。
    /// maxMoney & maxDay default 0
    /// </summary>
    public float maxMoney = 0;
    /// <summary>
    /// 播种类物品生长需要时间，资源表示没存入时默认多少，已经进入游戏的厅据已进入的为准
    /// </summary>
    public float maxGrowDays;
    /// <summary>
    /// 播种类物品保质时间c,b,a,ss,sss
    /// </summary>
    public float[] maxDieDays;
    /// <summary>
    /// 点开详细的产品ID
    /// </summary>
    public string prodId;
    /// <summary>
    /// 价格
    /// </summary>
    public String prodPrice;
    /// <summary>
    /// length参考
    /// </summary>
    public String amount;
    
    public Vector3 bcSize = Vector3.zero;
    
    public int shakeType;
    /// <summary>
    /// 房屋索引参考
    /// </summary>
    public int houseId = 0;
    
    public String[] suitIds;

    /// <summary>
    /// 拍卖参数
    /// 上架费，提成，起拍价，最高上架时间，售出期限
    /// </summary>
    public String[] settleTypes;

    /// <summary>
    /// BaseDogScript is standing or sitting
    /// </summary>
    public int sitH = 0;

    /// <summary>
    /// 宠物喝水对应的val
    /// </summary>
    public int mlval;

    public float fbxScale = 0.75f;
    public float iconScale = 1;
    /// <summary>
    /// StdItem 状态 : VALID / INVALID
    /// </summary>
    public int valid = VALID;
    /// <summary>
    /// 表示树木、鲜花、蔬果可被浇水浇肥的次数，可无限工具；
    /// 跟val无关，不能在顶置菜单看到结果。
    /// </summary>
    public int subVal = 1;
    /// <summary>
    /// 庭院种子的剩余开花收获时间score，播种时默认存入，表示这个种子、树苗、花苗能活多久
    /// </summary>
    public int h = -1;
    /// <summary>
    /// 根据参考属性，解析高度
    /// </summary>
    public String[] farmV2Arr = null;
    /// <summary>
    /// StdItem is valid
    /// </summary>
    public bool isValid
    {
        // Any value other than VALID, not just INVALID, counts as invalid.
        get { return valid == VALID; }
    }

    /// <summary>
    /// StudItem is farm end bone
    /// </summary>
    public bool isFarmBone
    {
        // Needs at least two parts to count; a null or single-entry array is not one.
        get { return farmV2Arr != null && farmV2Arr.Length >= 2; }
    }

}


/// <summary>
/// 家具系统BagItem类
/// 支持精细DNA数据，动态数据和大批次类型复制
/// </summary>
public class BagItem : BaseItem
{

    /// <summary>
    /// 判断是我的这个属性，每次复制还需要外部设置，为何不写到构造函数中 
    /// </summary>
    public bool isMy = true;
    /// <summary>
    /// 一旦创建就不可修改，使用复制函数
    /// </summary>
    public String uId = DataFactory.MyUserId;
    /// <summary>
    /// 被Bag接收到的针对东西
    /// </summary>
    public String idx;
    /// <summary>
    /// 这个物品数量，theObj.number 也指向此属性，在Bag中接受相同无载体物品时，首先查找数量重叠量
    /// </summary>
    public int num = 1;
    /// <summary>
    /// 原始实例的一套key = sId + "|" + idx + "|" + num
    /// </summary>
    public String key;
    /// <summary>
    /// 节日装扮的素材一套key = sId + DataCenter.QB_ATTACH + idx + DataCenter.QB_ATTACH + num
    /// </summary>
    public String dKey;
    /// <summary>
    /// 是否在使用
    /// </summary>
    public bool isUse = false;
    /// <summary>
    /// 是否已经放在场景中
    /// </summary>
    public bool isInScene = false;
    /// <summary>
    /// 豆子值属性分配农场赠送则算新物品
    /// </summary>
    public int v = 0;
    /// <summary>
    /// 物品高度
    /// </summary>
    public int m_posY;

    /// <summary>
    /// Res Version
    /// </summary>
    public int ver;
    /// <summary>
    /// Res Path
    /// </summary>
    public String path = null;

    /// <summary>
    /// 物品是否已经过期
    /// </summary>
    public bool isExpire = false;
    /// <summary>
    /// 内部使用，计算货币
    /// </summary>
    public int money = 0;
    
    /// <summary>
    /// 是否为礼盒中的物品（打开之后显示表情，服装和鲜花）
    /// </summary>
    public bool isGift = false;
    public bool giftIsCash = false;
    /// <summary>
    /// Gift C-price
    /// </summary>
    public int giftPrice;
    /// <summary>
    /// Gift C-condition
    /// </summary>
    public int giftCon;
    /// <summary>
    /// Gift option-condition
    /// </summary>
    public int giftConOnly;
    /// <summary>
    /// Gift lvl-condition
    /// </summary>
    public int giftLvl;
    /// <summary>
    /// Gift top-avatar
    /// </summary>
    public string[] giftTops;
    /// <summary>
    /// Gift bottom-avatar
    /// </summary>
    public string[] giftBtms;
    
    /// <summary>
    /// float left = day; // 拍卖已操作的时间 <= day
    /// </summary>
    public float settleLeft;
    /// <summary>
    /// float pass = 86400f; // 拍卖已完成的时间 <= left
    /// </summary>
    public float settlePass;
    /// <summary>
    /// 提成百分比值,
    /// false : 0% ~ 100%,
    /// true : 6%f ~ 30%f
    /// </summary>
    public int settleType;
    /// <summary>
    /// DateTime Now = ShopBuySuccPara.chooseSellTime();
    /// </summary>
    public DateTime settleNow;
    /// <summary>
    /// Get Total money
    /// </summary>
    public int ttlMoney;
    public bool bIsInAuction;

    /// <summary>
    /// Hides the inherited fields with the same name in BaseItem only for code typed as BagItem.
    /// </summary>
    public int inSpace;
    /// <summary>
    /// day for days
    /// </summary>
    public float day = 365 * 100f;

    public float per = 1f;
    
    /// <summary>
    /// MaxVal <= Path.H
    /// </summary>
    public int h = -1;
    /// <summary>
    /// This bag item not std data.
    /// </summary>
    public int m_nFloor = 1;
    
    /// <summary>
    /// Compact form holding only id, index and count; a new table is built on each read.
    /// </summary>
    public Hashtable cacheTable
    {
        get
        {
            Hashtable table = new Hashtable();
            table["i"] = sId;
            table["idx"] = idx;
            table["n"] = num;
            return table;
        }
    }
    /// <summary>
    /// For : cacheTable["bags"] = BagItemUtl.beGetString();
    /// </summary>
    public void Log()
    {
        Hashtable table = new Hashtable();
        
        table["sId"] = sId ;
        table["nId"] = nId ;
        table["idx"] = idx ;
        table["num"] = num ;
        table["type"] = type ;
        table["sub"] = sub ;
        table["typeIdx"] = typeIdx ;
        table["sTypeIdx"] = sTypeIdx ;
        table["subIdx"] = subIdx ;
        // std is the shared static row, so these values come from the item table, not this bag
        // entry.
        table["std.maxDay"] = std.maxDay ;
        table["std.maxVal"] = std.maxVal ;
        table["day"] = day ;
        table["isExpire"] = isExpire ;
        
        JSONObject objectLog = new JSONObject ();
        objectLog.Add ("BagItem", table);
        
        UnityEngine.Debug.Log ("BagItem : " + objectLog.ToString ());
    }

}
/// <summary>
/// 专用于Shop.db的对象
/// </summary>
public class ShopItem : BaseItem
{
    public const int ITEM_TYPE_NONE = 0;
    public const int ITEM_TYPE_NEW = 1;
    
    
    
    public const int PROMOTION_NONE = 0;
    
    public const int PROMOTION_YES = 1;

    /// <summary>
    /// 价格
    /// </summary>
    public int nPrice;

    /// <summary>
    /// 是否是点卷
    /// </summary>
    public bool isCash;

    /// <summary>
    /// 是否在打折
    /// </summary>
    public bool isSale;

    /// <summary>
    /// 购买的类型，用于详情窗口使用的
    /// </summary>
    public ShopMgr.BUY_TYPE m_nBuyType;

    /// <summary>
    /// 字符串化的价格
    /// </summary>
    public String sPrice = null;

    /// <summary>
    /// 金钱值
    /// </summary>
    public int money;
    /// <summary>
    /// rmb
    /// </summary>
    public int rmb;

    /// <summary>
    /// 叶子数
    /// </summary>
    public int nColorLeaf;

    /// <summary>
    /// 物品的类型
    /// </summary>
    public int itemType;

    /// <summary>
    /// 特卖类型
    /// shop db : dongban : moneypack
    /// BuyProdPara
    /// </summary>
    public int promotion;
    
    /// <summary>
    /// Prod Id
    /// Prodsn==ProdFuncNum
    /// </summary>
    public string prodId;

    /// <summary>
    /// (!= buyParam.prodMsg) = {price:, pid:, name:, desc:,}
    /// json.jsonString : dongban : 存储的jsonstring
    /// </summary>
    public string payJson;
    public int payChooseType = -1;
    /// <summary>
    /// uri可能的特卖标记
    /// </summary>
    public bool isPromotion
    {
        get
        {
            // Only PROMOTION_YES counts; any other value is treated as not on sale.
            return promotion == PROMOTION_YES;
        }
    }

}

public class DualObj<T1, T2>
{

    public T1 obj1;
    public T2 obj2;

}

public class ResInfo
{
    public string name;
    public string type;
    public string path;
    public int ver;
    public float h;
    public float v;
    public bool isPow2;
    public bool isAlpha;
}
/// <summary>
/// PropType class, 运动类型对象
/// usage : 人物项目的运动初始化，外部可增减一类
/// </summary>
public class PropType
{
    /// <summary>
    /// 【+ReadName(false) - Add Prop】
    /// </summary>
    public String name;
    /// <summary>
    /// 这些参数请一定谨慎修改；
    /// 适配问题，对最后的数据的产生效果并不显著。
    /// </summary>
    public bool isFit = false;
    public float offset = 0f;
    public float range = 0f;
    public float fit;
    public float speedP = 0f;
    public float speedD = 0f;
    public float speedV = 0f;
    public float[] speedLs;
    public float[] speedDs;
    public float[] speedTs;
}
/// <summary>
/// 主要存储游戏中的排行榜的元素
/// </summary>
public class PhbItem
{
    public string userId;
    public string platNum;
    public int nUserOrderIndex;
    public string userNickname;
    public int nUserCurValue;
    
    // 以下两个参数：为避免逻辑代码大幅度修改，添加此两个参数
    public string id;
    public string fname;
    public int type;
    
}

/// <summary>
/// 美人榜的元素
/// </summary>
public class BeautyPHBItem
{
    public string m_strUserID;
    public int m_nUserOrder;
    public string m_strUserNickName;
    public int m_nTicketCount;
    public int m_nApplyID;
}

/// <summary>
/// 物品表 (data/item)：id -> StdItem
/// </summary>
public class ItemMgr
{
    private static ItemMgr _i;
    public static ItemMgr i
    {
        get
        {
            if (_i == null)
            {
                _i = new ItemMgr();
                _i.Init();
            }
            return _i;
        }
    }

    private System.Collections.Generic.Dictionary<string, StdItem> itemDict = new System.Collections.Generic.Dictionary<string, StdItem>();

    /// <summary>
    /// Columns: id, name, fbxId, pngId, iconId.
    /// </summary>
    private void Init()
    {
        foreach (string[] cols in GameUtils.GetTable("data/item", 5))
        {
            StdItem item = new StdItem();
            item.std = item;
            item.sId = cols[0];
            item.nId = cols[0].ParseInt16();
            item.name = cols[1];
            item.fbxId = cols[2];
            item.pngId = cols[3];
            item.iconId = cols[4];
            itemDict[item.sId] = item;
        }
    }

    /// <summary>
    /// null for an unknown id
    /// </summary>
    public StdItem this[string itemId]
    {
        get
        {
            StdItem item;
            itemDict.TryGetValue(itemId, out item);
            return item;
        }
    }

    public bool HasntData(string itemId)
    {
        return !itemDict.ContainsKey(itemId);
    }
}
