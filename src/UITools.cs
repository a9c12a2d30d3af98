using UnityEngine;
using UnityEngine.UI;
public static class UITools
{
    /// <summary>
    /// Holds the last UI camera looked up when none was passed in.
    /// </summary>
    static Camera uiCachedCamera;
        
    // 设置normilze 屏幕位置
    // 坐标转换
    /// <summary>
    /// Set the UI normalized screen position.
    /// </summary>
    /// <param name="ui">Ui.</param>
    /// <param name="normilzePos">Normilze position. 0-1</param>
    /// <param name="parent">Parent.</param>
    /// <param name="uiCamera">UI Camera.</param>
    public static void SetNormaizePos(this RectTransform ui, Vector2 normilzePos, RectTransform parent = null, Camera uiCamera = null)
    {
        if(parent == null)
        {
            // Needs an object named "Canvas" in the scene.
            parent = GameObject.Find("Canvas").transform.GetComponent<RectTransform>();
        }
        if (uiCamera == null)
        {
            uiCamera = CameraManager.Instance.GetCamera(CameraManager.CameraType.UICamera);
            uiCachedCamera = uiCamera;
        }
        Vector3 pos = Vector3.zero; 
        RectTransformUtility.ScreenPointToWorldPointInRectangle (ui,new Vector2(Screen.width *normilzePos.x,Screen.height * normilzePos.y),uiCamera,out pos);
        ui.transform.position = pos;
    }

    /// <summary>
    /// Determines whether this instance is over lap the specified rec, other uiCamera.
    /// </summary>
    /// <returns><c>true</c> if this instance is over lap the specified rec other uiCamera; otherwise, <c>false</c>.</returns>
    /// <param name="rec">Rec.</param>
    /// <param name="other">Other.</param>
    /// <param name="uiCamera">UI Camera.</param>
    public static bool IsOverLap(this RectTransform rec, RectTransform other, Camera uiCamera = null)
    {
        Vector3[] recWorldCorners = new Vector3[4];
        rec.GetWorldCorners(recWorldCorners);

        Vector3[] otherWordCorners = new Vector3[4];
        other.GetWorldCorners(otherWordCorners);

        if (uiCamera == null)
        {
            uiCamera = CameraManager.Instance.GetCamera(CameraManager.CameraType.UICamera);
            uiCachedCamera = uiCamera;
        }

        // 获取BY rec的屏幕坐标

        Vector3 recP0 = uiCamera.WorldToScreenPoint(recWorldCorners[0]);
        Vector3 recP1 = uiCamera.WorldToScreenPoint(recWorldCorners[1]);
        Vector3 recP2 = uiCamera.WorldToScreenPoint(recWorldCorners[2]);
        Vector3 recP3 = uiCamera.WorldToScreenPoint(recWorldCorners[3]);

        // Each rect starts at the bottom-left corner's screen position and takes its size from the
        // corner diagonal, so the test uses screen space of the UI camera.
        Rect recRect = new Rect(recP0, recP2 - recP0);

        // other 
        Vector3 otherP0 = uiCamera.WorldToScreenPoint(otherWordCorners[0]);
        Vector3 otherP1 = uiCamera.WorldToScreenPoint(otherWordCorners[1]);
        Vector3 otherP2 = uiCamera.WorldToScreenPoint(otherWordCorners[2]);
        Vector3 otherP3 = uiCamera.WorldToScreenPoint(otherWordCorners[3]);

        Rect otherRect = new Rect(otherP0, otherP2 - otherP0);

        return recRect.Overlaps(otherRect);
    }
}
