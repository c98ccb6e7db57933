using UnityEngine;

/// <summary>
/// 界面基类：Global 把点中的 GUI 元素交给每个激活的界面
/// </summary>
public class BaseUI : MonoBehaviour
{
    public virtual void MouseDown(GUIElement guiE, Vector3 posi)
    {
    }

    public virtual void MouseUp(GUIElement guiE, Vector3 posi)
    {
    }
}

public class MouseUi : BaseUI
{
}
