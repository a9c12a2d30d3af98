/*
 * Shows a player's portrait and keeps it in step with game state: the background, the head icon,
 * an optional mask with a fill and text, and a blinking icon while the player is offline. Intial
 * looks up the child objects and sprites on its first call, then refreshes the portrait and starts
 * the offline watch. ReciveMessage repeats the refresh when profile or home/visit messages arrive,
 * and restarts the offline watch when a player's ping level changes. OnLeave stops the watch
 * coroutine.
 */
using SelveNo;
using RALVITIA;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class VC_HeadSculpture : ViewComponetBase {
    public bool showSculptrueMask;
    private Image mask;
    private Image headImage;
    /// <summary>
    /// Picks whose data the portrait shows and whose online state it watches; OtherPlayer gets a
    /// fixed icon and is watched through oppPlayer.
    /// </summary>
    public HeadSculptureTye headSculptureType;
    private Text maskText;
    private Image emoji;
    private Transform nowifiGo;
    private Coroutine showWifiStateCoroutine;
    private Sprite homePlayerBg;
    private Sprite visitPlayerBg;
    private Image headImageBg;

    public void SetHeadSculpture(Sprite sprite) {
        headImage.sprite = sprite;
    }

    /// <summary>
    /// Set at the end of the first Intial; later Intial calls skip the child lookups and reuse the
    /// cached references.
    /// </summary>
    private bool cacheFlag;
    public enum HeadSculptureTye {
        MySculpture,
        OppSculpture,
        OtherPlayer,
    }

    public override void Intial(params object[] paras) {
        base.Intial();
        if(!cacheFlag) {
            mask = base.transform.FindChildRecursive("mask").GetComponent<Image>();
            headImage = base.transform.FindChildRecursive("HeadImage").GetComponent<Image>();
            headImageBg = headImage.transform.parent.GetComponent<Image>();
            maskText = base.transform.FindChildRecursive("maskText").GetComponent<Text>();
            Transform emojiT = base.transform.FindChildRecursive("Emoji");
            nowifiGo = base.transform.FindChildRecursive("wifiState");
            homePlayerBg = (Singleton<SpritePool>.Instance.GetSprite("UI/Common/HomePlayerIcon"));
            visitPlayerBg = (Singleton<SpritePool>.Instance.GetSprite("UI/Common/VisitPlayerIcon"));
            // The Emoji child is optional; when it is absent, emoji stays null.
            if(emojiT != null) {
                emoji = emojiT.GetComponent<Image>();
                emoji.gameObject.SetActive(false);
            }
            // With the mask enabled it starts visible with fillAmount 0, so it covers nothing
            // until SetMaskProgress is called.
            if(showSculptrueMask) {
                mask.fillAmount = 0;
                mask.gameObject.SetActive(true);
            }
            else {
                mask.gameObject.SetActive(false);
            }
        }
        // Runs on every Intial, not only the first, so a reused view picks up the current profile
        // and connection state.
        RefreshHeadImage();
        // Views without a wifiState child never start the offline watch.
        if(nowifiGo != null) {
            ShowWifiError();
        }
        cacheFlag = true;
    }


    // 网络断连
    private void ShowWifiError() {
        // During the tutorial, for beginners or in local tests, no offline icon is shown.
        if(Singleton<Game>.Instance.IsIingTutorial || Singleton<Game>.Instance.IsBeginner || Constants.LocalTest) {
            return;
        }
        // Stopping the earlier run keeps a single blink loop per portrait, however many ping
        // changes arrive.
        if(showWifiStateCoroutine != null) {
            StopCoroutine(showWifiStateCoroutine);
        }
        showWifiStateCoroutine = StartCoroutine(ShowWifiState());
    }

    private IEnumerator ShowWifiState() {
        if(headSculptureType == HeadSculptureTye.MySculpture) {
            // Blinks every 0.2 s until the player is back online, dispatching MsgDisconnected on
            // each pass; once the player is online the loop ends and the icon is hidden.
            while(!myPlayer.IsOnline) {
                yield return new WaitForSeconds(0.2f);
                nowifiGo.gameObject.SetActive(!nowifiGo.gameObject.activeSelf);
                ClientInnerMsg disconnect = new ClientInnerMsg(OPCODE_GAME.MsgDisconnected);
                Singleton<MessageDispatcher>.Instance.DispatchMessage(disconnect);
            }
        }
        else {
            // This branch serves both OppSculpture and OtherPlayer, and it dispatches no
            // disconnect message.
            while(!oppPlayer.IsOnline) {
                yield return new WaitForSeconds(0.2f);
                nowifiGo.gameObject.SetActive(!nowifiGo.gameObject.activeSelf);
            }
        }
        // Also reached at once when the player is already online, which hides the icon without any
        // blink.
        nowifiGo.gameObject.SetActive(false);
    }

    public void IsMask(bool isMask) {
        mask.gameObject.SetActive(isMask);
    }

    public Image GetMask() {
        return mask.GetComponent<Image>();
    }

    private void RefreshHeadImage() {
        // At home, your own portrait uses the home background and the opponent's uses the visit
        // one; when visiting, the two swap.
        if(headSculptureType == HeadSculptureTye.MySculpture) {
            if(Singleton<DataCenter>.Instance.IsHome) {
                headImageBg.sprite = homePlayerBg;
            }
            else {
                headImageBg.sprite = visitPlayerBg;
            }
            LoadProfileMsg myProfile = Player.GetMyPlayer().Profile;
            // Without basic data or a head icon name, the sprite already on the image is kept.
            if(myProfile.BasicData != null && !string.IsNullOrEmpty(myProfile.BasicData.HeadIcon)) {
                headImage.sprite = Singleton<SpritePool>.Instance.GetSprite("UI/Icons/" + myProfile.BasicData.HeadIcon);
            }
        } else if (headSculptureType == HeadSculptureTye.OppSculpture) {
            if(Singleton<DataCenter>.Instance.IsHome) {
                headImageBg.sprite = visitPlayerBg;
            }
            else {
                headImageBg.sprite = homePlayerBg;
            }
            LoadProfileMsg oppProfile = Player.GetOppPlayer().Profile;
            if(oppProfile.BasicData != null && !string.IsNullOrEmpty(oppProfile.BasicData.HeadIcon)) {
                headImage.sprite = Singleton<SpritePool>.Instance.GetSprite("UI/Icons/" + oppProfile.BasicData.HeadIcon);
            }
        }
        else {
            headImage.sprite = Singleton<SpritePool>.Instance.GetSprite("UI/Icons/Icon_AvatarFemale2");
        }
    }

    public void SetMaskProgress(float progress) {
        // Inverts progress, so the mask shrinks as progress grows: 0.25 gives fillAmount 0.75, and
        // 1 clears it.
        mask.fillAmount = 1 - progress;
    }

    public void SetMaskText(string text) {
        maskText.text = text;
    }

    public override void ReciveMessage(Google.Protobuf.IMessage message) {
        base.ReciveMessage(message);
        switch(message.OpCode()) {
            case OPCODE_GAME.MsgRecievePlayerprofile:
            case OPCODE_GAME.MsgGetHomeOrVisit:
                // Profile and home/visit updates redraw the portrait only after
                // VC_Match.isHVaniEnd is set.
                if(VC_Match.isHVaniEnd) {
                    RefreshHeadImage();
                }
                break;
            // Both data-changed cases call ShowWifiError whatever this portrait's type is;
            // ShowWifiState then watches the player that matches headSculptureType.
            case OPCODE_GAME.MsgMyPlayerDateChanged:
                if(nowifiGo == null)
                    return;
                ClientInnerMsg ctmmdc = message as ClientInnerMsg;
                List<PLAYER_DATA> ctmpropties = ctmmdc.Get<List<PLAYER_DATA>>("propties");
                // Only a change in ping level restarts the watch; other property changes are
                // ignored.
                if(ctmpropties.Contains(PLAYER_DATA.PpPingLevel)) {
                    ShowWifiError();
                }
                break;
            case OPCODE_GAME.MsgOppPlayerDataChanged:
                if(nowifiGo == null)
                    return;
                ClientInnerMsg ctmmdcOpp = message as ClientInnerMsg;
                List<PLAYER_DATA> oppProperties = ctmmdcOpp.Get<List<PLAYER_DATA>>("propties");
                if(oppProperties.Contains(PLAYER_DATA.PpPingLevel)) {
                    ShowWifiError();
                }
                break;
        }
    }

    public override void OnLeave() {
        base.OnLeave();
        // Stops the blink loop wherever it is, so the icon keeps its current visibility.
        if(showWifiStateCoroutine != null) {
            StopCoroutine(showWifiStateCoroutine);
        }
    }
}
