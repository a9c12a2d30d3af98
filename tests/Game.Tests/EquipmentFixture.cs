using SelveNo;
using UnityEngine;

/// <summary>
/// For tests that drive EquipManager in-process: a camera manager for its dispatcher, and the player's profile put back.
/// </summary>
public abstract class EquipmentFixture : System.IDisposable
{
    // The dispatcher that EquipManager tells of each change hands messages to the camera manager too.
    readonly CameraManager cameras;
    readonly LoadProfileMsg profile = Singleton<DataCenter>.Instance.MyPlayerMsg;

    protected EquipmentFixture()
    {
        if (CameraManager.Instance == null)
        {
            cameras = CameraManager.Instance = new GameObject("CameraManager").AddComponent<CameraManager>();
        }
    }

    public void Dispose()
    {
        Singleton<DataCenter>.Instance.MyPlayerMsg = profile;
        if (cameras != null)
        {
            Object.Destroy(cameras.gameObject);
            CameraManager.Instance = null;
            PlayerLoop.RunFrame();
        }
    }
}
