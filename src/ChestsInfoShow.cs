/*
 * Acts as the shared container for three sibling chest detail popups (free, league and slot),
 * which it finds under its parent in a fixed order at Awake. Each popup gets a back-reference to
 * the container so it can call Close, and this object's own button also closes everything.
 */
using UnityEngine;
using UnityEngine.UI;
using Code.Limbo.Network.Module.Item;

public class ChestsInfoShow : MonoBehaviour
{
    
    Button button;
    /// <summary>
    /// Index 0 is free, 1 is league and 2 is slot, matching the lookups in Awake.
    /// </summary>
    BaseChestInfoShow[] chestInfos = new BaseChestInfoShow[3];

    private int currentShow = -1;

    public void Close()
    {
        gameObject.SetActive(false);
        chestInfos[0].Close();
        chestInfos[1].Close();
        chestInfos[2].Close();
    }
    void Awake()
    {
        chestInfos[0] = transform.parent.FindNextLayerChild ("FreeChestInfoShow").GetComponent<FreeChestInfoShow>();
        chestInfos[1] = transform.parent.FindNextLayerChild ("LeagueChestInfoShow").GetComponent<LeagueChestInfoShow>();
        chestInfos[2] = transform.parent.FindNextLayerChild ("ChestPosInfoShow").GetComponent<ChestPosInfoShow>();
        for(int i = 0;i < 3; ++i)
        {
            chestInfos[i].chestInfoShow = this;
        }
        button = GetComponent<Button>();
        button.onClick.AddListener(Close);
        // Starts hidden, with all three popups closed.
        Close();
    }
    

}
