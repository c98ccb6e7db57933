/// <summary>
/// 资源清单里的资源类型
/// </summary>
public enum ResType
{
}

/// <summary>
/// ResourceData.GetResourceKey 的资源类型
/// </summary>
public enum ResourceType
{
    /// <summary>
    /// GetResourceKey chooses each member's folder prefix. Only paint and paintTexture use the id
    /// unchanged.
    /// </summary>
    icon,
    Prefab,
    paint,
    paintTexture,
    Textures,
    skillIcon,
    skillName,
    damageState,
    damageNumber,
    buffIcon,
    particle,
    level,
}

public class ShopMgr
{
    public enum BUY_TYPE
    {
    }
}
