/*
 * Shows the chest from a fight. The icon appears at this object's position and, after 1.5 seconds,
 * slides to the player's or the opponent's chest slot, with its background following on every
 * tween update. Until the chest guide is done, a fixed icon always flies to the player's slot.
 * When there is no chest, the player's side shows a text panel instead. Children are cached lazily
 * from OnEnable or Show, and OnDisable cancels a pending move timer.
 */
using SelveNo;
using SGF;
using UnityEngine;
using UnityEngine.UI;

using DG.Tweening;

public class VC_FightChest : MonoBehaviour
{
    Image chestImage;
    Image chestBGImage;
    Transform myChestPos;
    Transform oppChestPos;
    Text myNoChestText;
    Timer timer;

    /// <summary>
    /// Init deactivates this object, so Show activates it again right after a lazy Init.
    /// </summary>
    void Init()
    {
        chestImage = transform.FindNextLayerChild("ChestImage").GetComponent<Image>();
        chestBGImage = transform.FindNextLayerChild("ChestBGImage").GetComponent<Image>();
        myChestPos = transform.FindNextLayerChild("MyChestPos");
        oppChestPos = transform.FindNextLayerChild("OppChestPos");
        myNoChestText = transform.FindChildRecursive("NoChestText",false).GetComponent<Text>();
        myNoChestText.text = Singleton<TextManager>.Instance["TXT_00170"];
        gameObject.SetActive(false);
        myNoChestText.transform.parent.gameObject.SetActive(false);
    }

    void OnEnable()
    {
        // chestImage serves as the initialised check because Init assigns it.
        if (chestImage == null)
        {
            Init();
        }
        myNoChestText.transform.parent.gameObject.SetActive(false);
    }

    public void Show(bool my,uint chestId)
    {
        if (chestImage == null)
        {
            Init();
        }
        gameObject.SetActive(true);
        myNoChestText.transform.parent.gameObject.SetActive(false);
        if (!Archive.GetChestGuided())
        {
            chestImage.sprite = ResourceManager.Instance.Load<Sprite>("UI/Icons/Icon_Chest01");
            chestImage.transform.position = transform.position;
            chestImage.gameObject.SetActive(true);
            chestBGImage.gameObject.SetActive(true);
            timer = Timer.Register(1.5f, () =>
            {
                Move(1.5f, true);
            });
            return;
        }
        // A chest id of 0 means no chest. Only the player's side then shows the no-chest panel,
        // and for the opponent nothing changes.
        if (chestId != 0)
        {
            var icon = ChestManager.Instance.getIcon(chestId);
            chestImage.sprite = ResourceManager.Instance.Load<Sprite>(icon);
            chestImage.transform.position = transform.position;
            chestImage.gameObject.SetActive(true);
            chestBGImage.gameObject.SetActive(true);
            timer = Timer.Register(1.5f, () =>
            {
                Move(1.5f, my);
            });
        }
        else if(my)
        {
            myNoChestText.transform.parent.gameObject.SetActive(true);
            chestImage.gameObject.SetActive(false);
            chestBGImage.gameObject.SetActive(false);
        }
    }

    void OnDisable()
    {
        if(timer!=null)
        {
            timer.Cancel();
        }
    }

    /// <summary>
    /// Both branches tween the icon to a slot over time seconds and copy its position onto the
    /// background each update, so the two move together.
    /// </summary>
    void Move(float time , bool my)
    {
        if(my)
        {
            chestImage.transform.DOMove(myChestPos.position, time).onUpdate = delegate
            {
                chestBGImage.transform.position = chestImage.transform.position;
            };
        }
        else
        {
            chestImage.transform.DOMove(oppChestPos.position, time).onUpdate = delegate
            {
                chestBGImage.transform.position = chestImage.transform.position;
            };
        }
    }


}
