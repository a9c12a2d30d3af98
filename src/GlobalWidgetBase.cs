/*
 * Maps Actived onto the GameObject's active flag; activating also moves the parent last among its
 * siblings so it draws on top.
 */
using UnityEngine;
using Google.Protobuf;

public class GlobalWidgetBase : ViewComponetBase
{
    public override bool Actived
    {
        get
        {
            return gameObject.activeSelf;
        }
        set
        {
            if (value)
            {
                gameObject.SetActive(true);
                // 显示在最上层
                transform.parent.SetAsLastSibling();
            } else
            {
                gameObject.SetActive(false);
            }
        }
    }
}
