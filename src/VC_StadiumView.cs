/*
 * Shows a horizontally scrolling row of stadium cards, animates the unlock of the newest one and
 * lets the player pay to enter a match. Intial loads materials and page images, then LoadResources
 * builds the cards through IntialUI and starts one of two coroutines: SliderMax jumps straight to
 * the current page, while SliderMax1 slides from the previous stadium's page to the next one and
 * then runs FadeGrayImage. Both wait a frame and fill posList, which OnRenderUpdate uses to track
 * the nearest page while dragging and to snap to it after OnEndDrag. Pages are numbered so that
 * showing a stadium means scrolling to its ID plus one, and the static max holds that page.
 */
using DG.Tweening;
using DG.Tweening.Core;
using DG.Tweening.Plugins.Options;
using SelveNo;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class VC_StadiumView : ViewComponetBase, IEndDragHandler, IBeginDragHandler, IEventSystemHandler
{
    private static string stadiumsPath;
    public ScrollRect scrollView;
    /// <summary>
    /// Normalized scroll positions of pages 1 to 12, stored at index page - 1; filled one frame
    /// after IntialUI has placed the cards.
    /// </summary>
    public List<float> posList = new List<float>();
    /// <summary>
    /// This and the next three lists get one entry per card in creation order, the two blank spacer
    /// cards included.
    /// </summary>
    public List<Button> enterBtnList = new List<Button>();
    public List<Image> matchFeeList = new List<Image>();
    public List<Transform> stadiumList = new List<Transform>();
    public List<Image> fansIsNotEnoughList = new List<Image>();
    private List<Timer> allTimers = new List<Timer>();
    /// <summary>
    /// Every card popped from the ObjectPool, so OnLeave can push each one back.
    /// </summary>
    private List<GameObject> stas = new List<GameObject>();
    private RectTransform content;
    /// <summary>
    /// Page index to scroll to, one above the stadium ID it shows; static, so it is shared by every
    /// instance.
    /// </summary>
    public static int max;
    private Mask mask;
    private GameObject stadiumItem;
    /// <summary>
    /// Page1 to Page10 images, hidden in Intial; static and cleared there so a reopened view does
    /// not append to the old list.
    /// </summary>
    public static List<Image> pageAllList = new List<Image>();
    /// <summary>
    /// Speed in canvas units per second: above it the nearest page keeps being tracked, at or below
    /// it the snap starts, and the snap tween also moves at this speed.
    /// </summary>
    private float v = 150f;
    private Button firstStadiumBtn;
    private static Material grayMaterial = null;
    private static Material normalMaterial = null;
    private static Material fadeMaterial = null;

    /// <summary>
    /// Cards under Content, looked up on first use by GetNormalizedPosByPageIndex and then cached.
    /// </summary>
    private List<RectTransform> allRectTransforms;
    /// <summary>
    /// Page index of the snap target, pulled into the range 2 to 11.
    /// </summary>
    private int currentId;
    /// <summary>
    /// Running snap tween, kept so OnBeginDrag can kill it.
    /// </summary>
    private Tweener t;
    /// <summary>
    /// Set when a drag ends; cleared once the snap tween starts or a new drag begins.
    /// </summary>
    private bool autoAjust;

    public override void Intial(params object[] paras)
    {
        base.Intial(new object[0]);
        // Loaded into static fields on every Intial; IntialUI assigns them to each card, so they
        // must be loaded before it runs.
        grayMaterial = ResourceManager.Instance.Load<Material>("UI/SpriteMat/Mat_GraySprite");
        normalMaterial = ResourceManager.Instance.Load<Material>("UI/SpriteMat/Mat_NormalSprite");
        fadeMaterial = ResourceManager.Instance.Load<Material>("UI/SpriteMat/Mat_FadeSprite");
        CameraManager.Instance.OpenCamera(CameraManager.CameraType.UICamera);
        // Moves the player object 1000 units up; OnLeave reactivates the model and replays its
        // animation but does not move it back.
        this.myPlayer.transform.position = new Vector3(this.myPlayer.transform.position.x, this.myPlayer.transform.position.y + 1000f, this.myPlayer.transform.position.z);
        pageAllList.Clear();
        this.scrollView = base.GetComponent<ScrollRect>();
        Button backButton = this.scrollView.transform.parent.FindChildRecursive("BackButton", false).GetComponent<Button>();
        backButton.onClick.AddListener(new UnityAction(this.OnBack));
        this.content = this.scrollView.transform.FindChildRecursive("Content", false).GetComponent<RectTransform>();
        this.mask = this.scrollView.viewport.GetComponent<Mask>();
        for (int i = 1; i <= 10; i++)
        {
            Image pageImage = base.transform.FindChildRecursive("Page" + i.ToString(), false).GetComponent<Image>();
            pageImage.gameObject.SetActive(false);
            pageAllList.Add(pageImage);
        }
        this.LoadResources();
    }

    private void LoadResources()
    {
        // Equal values mean nothing new was unlocked, so the view opens on the maximum; otherwise
        // it opens one stadium back and slides forward to reveal the new one.
        if (Singleton<DataCenter>.Instance.preStadium == Singleton<DataCenter>.Instance.MaxStaNum)
        {
            this.IntialUI(Singleton<DataCenter>.Instance.MaxStaNum, false, Singleton<DataCenter>.Instance.CurrentStaFansGained);
            base.StartCoroutine(this.SliderMax());
        }
        else
        {
            this.IntialUI(Singleton<DataCenter>.Instance.preStadium, true, Singleton<DataCenter>.Instance.CurrentStaFansGained);
            base.StartCoroutine(this.SliderMax1());
        }
    }

    private IEnumerator SliderMax()
    {
        // Waits one frame before reading card positions, after IntialUI has parented the cards
        // under Content.
        yield return null;
        // max was set by IntialUI to MaxStaNum + 1; with MaxStaNum 4 this scrolls to page 5.
        this.scrollView.horizontalNormalizedPosition = GetNormalizedPosByPageIndex(max, 12);
        for(int i =1;i <=12;i++)
        {
            posList.Add(GetNormalizedPosByPageIndex(i, 12));
        }
    }

    private IEnumerator SliderMax1()
    {
        yield return null;
        // A zero-length tween puts the view on page preStadium + 1 before the 2.2 s slide; with
        // preStadium 3 and MaxStaNum 4 it jumps to page 4, then slides to page 5.
        this.scrollView.DOHorizontalNormalizedPos(GetNormalizedPosByPageIndex(max,12),0f,false).OnComplete(delegate
        {

            for (int i = 1; i <= 12; i++)
            {
                posList.Add(GetNormalizedPosByPageIndex(i, 12));
            }
            this.scrollView.DOHorizontalNormalizedPos(GetNormalizedPosByPageIndex(Singleton<DataCenter>.Instance.MaxStaNum + 1,12), 2.2f, false).OnComplete(delegate
            {
                // max changes only after the slide ends, then the newest card's icon fades in.
                max = Singleton<DataCenter>.Instance.MaxStaNum + 1;
                base.StartCoroutine(this.FadeGrayImage());
            });
        });
    }

    private void OnBack()
    {
        // Returns to MainView with Back3DCamera, then broadcasts MsgClosedMatchView; Escape in
        // OnRenderUpdate takes the same path.
        Singleton<ViewManager>.Instance.SwitchView(ViewID.MainView, new string[]
        {
            "Back3DCamera"
        });
        ClientInnerMsg clientInnerMsg = new ClientInnerMsg(OPCODE_GAME.MsgClosedMatchView);
        Singleton<MessageDispatcher>.Instance.DispatchMessage(clientInnerMsg);
    }

    public Vector3 GetFirstMatchPos()
    {
        // Button of card 1, the first card with stadium data; it is only set once IntialUI has
        // built the cards.
        return this.firstStadiumBtn.transform.position;
    }

    public void IntialUI(int maxStadium, bool isNewSta, float currentStaFansGained)
    {
        // One page past maxStadium, the page SliderMax and SliderMax1 scroll to first.
        max = maxStadium + 1;
        List<StadiumItem> list = null;
        // Beginners read rows 1 to 11 of the design sheet (row 0 is skipped) and append them to
        // AllStadiumsData. Stadiums whose ID is already there are not added again.
        if (Singleton<Game>.Instance.IsBeginner)
        {
            list = new List<StadiumItem>();
            DataTable dataTable = ReadExcel.GameReadExcel("DataDesign/Stadiums").Tables[0];
            for (int i = 1; i < 12; i++)
            {
                StadiumItem stadiumItem = new StadiumItem();
                stadiumItem.Id = uint.Parse(dataTable.Rows[i][0].ToString());
                stadiumItem.Name = dataTable.Rows[i][1].ToString();
                stadiumItem.FansRequirement = uint.Parse(dataTable.Rows[i][2].ToString());
                stadiumItem.FansWinRatio = float.Parse(dataTable.Rows[i][3].ToString());
                stadiumItem.WinLossRatio = float.Parse(dataTable.Rows[i][4].ToString());
                stadiumItem.MaxFansAvaliable = uint.Parse(dataTable.Rows[i][5].ToString());
                stadiumItem.EntryFees = uint.Parse(dataTable.Rows[i][6].ToString());
                stadiumItem.Awards = uint.Parse(dataTable.Rows[i][7].ToString());
                // Column 8 holds ';'-separated unsigned numbers, so "3;5;7" adds 3, 5 and 7;
                // columns 11 and 12 are not read.
                string text = dataTable.Rows[i][8].ToString();
                stadiumItem.KickSpotList.AddRange(from num in text.Split(new char[]
                {
                    ';'
                })
                select uint.Parse(num));
                stadiumItem.MinRobotLv = uint.Parse(dataTable.Rows[i][9].ToString());
                stadiumItem.MaxRobotLv = uint.Parse(dataTable.Rows[i][10].ToString());
                stadiumItem.FansWinNum = uint.Parse(dataTable.Rows[i][13].ToString());
                list.Add(stadiumItem);
                if (!Singleton<DataCenter>.Instance.AllStadiumsData.Stadiums.Any(s => s.Id == stadiumItem.Id))
                {
                    Singleton<DataCenter>.Instance.AllStadiumsData.Stadiums.Add(stadiumItem);
                }
            }
        }
        else
        {
            // Copied so that inserting the spacer entry below leaves AllStadiumsData unchanged.
            list = Singleton<DataCenter>.Instance.AllStadiumsData.Stadiums.ToList<StadiumItem>();
        }
        StadiumItem item = new StadiumItem();
        // The empty item at index 0 becomes a blank spacer card; the last entry is blanked as
        // well, so list.Count - 2 stadiums are shown.
        list.Insert(0, item);
        for (int j = 0; j < list.Count; j++)
        {
            GameObject card = Singleton<ObjectPool>.Instance.Pop("UIPrefab/ViewComponet/VC_stadium");
            card.SetActive(true);
            // Pooled cards may come back with children hidden by the spacer branch, so every child
            // is reactivated.
            foreach (Transform child in card.transform)
            {
                child.gameObject.SetActive(true);
            }
            stas.Add(card);
            Transform parent = base.transform.FindChildRecursive("Content", false);
            card.transform.SetParent(parent);
            card.transform.localScale = Vector3.one;
            // Z is zeroed after reparenting so the card lies flat in the canvas.
            card.transform.localPosition = new Vector3(card.transform.localPosition.x, card.transform.localPosition.y, 0f);
            Button enterBtn = card.transform.FindChildRecursive("Enter", false).GetComponent<Button>();
            if (j == 1)
            {
                this.firstStadiumBtn = enterBtn;
            }
            Image matchFeeImage = card.transform.FindChildRecursive("MatchFeeImage", false).GetComponent<Image>();
            Image fansIsNotEnough = card.transform.FindChildRecursive("FansIsNotEnough", false).GetComponent<Image>();
            Text needFansCount = card.transform.FindChildRecursive("NeedFansCount", false).GetComponent<Text>();
            this.enterBtnList.Add(enterBtn);
            this.matchFeeList.Add(matchFeeImage);
            this.stadiumList.Add(card.transform);
            this.fansIsNotEnoughList.Add(fansIsNotEnough);
            Text idText = card.transform.FindChildRecursive("ID", false).GetComponent<Text>();
            Text nameText = card.transform.FindChildRecursive("StaName", false).GetComponent<Text>();
            Text maxFansText = card.transform.FindChildRecursive("MaxFansAvalible", false).GetComponent<Text>();
            Text awardText = card.transform.FindChildRecursive("Award", false).GetComponent<Text>();
            Text fansGainedText = card.transform.FindChildRecursive("FansGained", false).GetComponent<Text>();
            Text matchFeeText = card.transform.FindChildRecursive("MatchFee", false).GetComponent<Text>();
            Image lockImage = card.transform.FindChildRecursive("Lock", false).GetComponent<Image>();
            // Alpha reset to opaque because FadeGrayImage tweens the lock, and the card may be
            // reused from the pool.
            lockImage.color = new Color(lockImage.color.r, lockImage.color.g, lockImage.color.b, 1f);
            Image stadiumIcon = card.transform.FindChildRecursive("StaIcon", false).GetComponent<Image>();
            // Every card starts with the normal material; the newest and locked cards get other
            // materials further down.
            stadiumIcon.material = normalMaterial;
            // First and last cards are blank spacers: ID text "0", all children hidden and no
            // click handler.
            if (j == 0 || j == list.Count - 1)
            {
                idText.text = "0";
                foreach (Transform transform in card.transform)
                {
                    transform.gameObject.SetActive(false);
                }
                continue;
            }
            int ID = (int)list[j].Id;
            string name = list[j].Name;
            uint fansRequirement = list[j].FansRequirement;
            float maxFans = (float)list[j].MaxFansAvaliable;
            float entryFees = (float)list[j].EntryFees;
            float awards = (float)list[j].Awards;
            idText.text = ID.ToString();
            lockImage.gameObject.SetActive(false);
            card.GetComponent<VC_StadimAnimation>().Initial();
            // Sprite chosen by card position, padded to two digits: j = 3 loads Icon_Stadium03.
            stadiumIcon.sprite = Singleton<SpritePool>.Instance.GetSprite("UI/Stadiums/Icon_Stadium" + j.ToString().PadLeft(2, '0'));
            nameText.text = name;
            // K is used when maxFans is at least 1000: 2500 gained of 5000 reads 2.5K/5K, 800 of
            // 5000 reads 800/5K, 800 of 900 reads 800/900. Every card shows the same
            // currentStaFansGained.
            if (maxFans >= 1000f)
            {
                if (currentStaFansGained >= 1000f)
                {
                    maxFansText.text = (currentStaFansGained / 1000f).ToString() + "K/" + (maxFans / 1000f).ToString() + "K";
                }
                else
                {
                    maxFansText.text = currentStaFansGained.ToString() + "/" + (maxFans / 1000f).ToString() + "K";
                }
            }
            else
            {
                maxFansText.text = currentStaFansGained.ToString() + "/" + maxFans.ToString();
            }
            
            // Awards read 2.5M for 2500000, 12K for 12000 and 500 for 500.
            if (awards >= 1000f)
            {
                if (awards >= 1000000f)
                {
                    awardText.text = (awards / 1000000f).ToString() + "M";
                }
                else
                {
                    awardText.text = (awards / 1000f).ToString() + "K";
                }
            }
            else
            {
                awardText.text = awards.ToString();
            }
            enterBtn.enabled = true;
            // A pooled card may still hold a handler from earlier use, so it is cleared before one
            // is added.
            enterBtn.onClick.RemoveAllListeners();
            // entryFees and ID are declared inside the loop, so each card's closure keeps its own
            // values.
            enterBtn.onClick.AddListener(delegate
            {
                this.EnterMatch((int)entryFees, ID);
            });
            // The fee is shown only when coins exceed it; otherwise the TXT_00175 text is shown.
            // EnterMatch refuses only when coins are below the fee.
            if (Singleton<DataCenter>.Instance.MyPlayerMsg.BasicData.CoinCount > entryFees)
            {
                if (entryFees >= 1000f)
                {
                    if (entryFees >= 1000000f)
                    {
                        matchFeeText.text = (entryFees / 1000000f).ToString() + "M";
                    }
                    else
                    {
                        matchFeeText.text = (entryFees / 1000f).ToString() + "K";
                    }
                }
                else
                {
                    matchFeeText.text = entryFees.ToString();
                }
            }
            else
            {
                matchFeeText.text = (string)Singleton<TextManager>.Instance["TXT_00175"];
            }
            fansGainedText.text = "+" + list[j].FansWinNum;
            int newestStadiumId;
            if (isNewSta)
            {
                // newestStadiumId is the ID of the newest stadium to display: the one being revealed, or the
                // current maximum.
                newestStadiumId = maxStadium + 1;
            }
            else
            {
                newestStadiumId = maxStadium;
            }
            // The newest card gets fadeMaterial and becomes the card FadeGrayImage animates; when
            // it is being revealed it starts locked with _Fade at 0.
            if (ID == newestStadiumId)
            {
                stadiumIcon.material = fadeMaterial;
                this.stadiumItem = card;
                if (isNewSta)
                {
                    lockImage.gameObject.SetActive(true);
                    stadiumIcon.materialForRendering.SetFloat("_Fade", 0f);
                }
            }
            // Cards past the newest are locked: button disabled, gray icon, and the fans still
            // needed shown as a uint difference, e.g. 5000 - 3200 = 1800.
            if (ID > newestStadiumId)
            {
                uint fansStillNeeded = fansRequirement - Singleton<DataCenter>.Instance.MyPlayerMsg.BasicData.Fans;
                lockImage.gameObject.SetActive(true);
                enterBtn.enabled = false;
                needFansCount.text = fansStillNeeded.ToString();
                stadiumIcon.material = grayMaterial;
                stadiumIcon.materialForRendering.SetFloat("_Fade", 0f);
            }
        }
    }

    public void EnterMatch(int entryFees, int id)
    {
        // Coins are widened to long before the comparison with the int fee; fewer coins than the
        // fee shows an alert and stops here.
        if ((long)Singleton<DataCenter>.Instance.MyPlayerMsg.BasicData.CoinCount < entryFees)
        {
            MessageBox.ShowAlertBox((string)Singleton<TextManager>.Instance["TXT_00175"], "Warn", true, null);
            Debug.Log("当前金币数量不够");
            return;
        }
        // Fee and stadium ID go into DataCenter and the server message is sent before switching to
        // MatchView.
        Singleton<DataCenter>.Instance.enterFee = entryFees;
        Singleton<DataCenter>.Instance.stadiumId = id;
        HandleStadiumsMsg handleStadiumsMsg = new HandleStadiumsMsg();
        handleStadiumsMsg.StadiumId = (uint)id;
        Singleton<Game>.Instance.SendExternalMsg(handleStadiumsMsg);
        Singleton<ViewManager>.Instance.SwitchView(ViewID.MatchView, new string[]
        {
            "Back3DCamera"
        });
    }

    /// <summary>
    /// Maps a page index to a horizontal normalized position: below 2 gives 0, elementCount or more
    /// gives 1. Otherwise card index - 2 is used: its left edge (centre x minus half its width)
    /// divided by the scrollable width (content minus viewport). Example: index 5, card x 900,
    /// width 300, content 3600, viewport 1200 gives (900 - 150) / 2400 = 0.3125.
    /// </summary>
    private float GetNormalizedPosByPageIndex(int index, int elementCount = 12)
    {
        if (index < 2)
        {
            return 0f;
        }

        if (index >= elementCount)
        {
            return 1f;
        }
        if (allRectTransforms == null)
        {
            allRectTransforms = new List<RectTransform>();
            // Collects children named VC_Stadium* directly under Content; their order decides
            // which card each page index picks.
            this.transform.GetChilds(t => { return t.name.StartsWith("VC_Stadium") && t.parent.name.Equals("Content"); }).ForEach(t =>
                {
                    allRectTransforms.Add(t.GetComponent<RectTransform>());
                });
            // Pivots are centred on every call so that anchoredPosition.x is taken as the card's
            // centre.
            allRectTransforms.ForEach(r => { r.pivot = Vector2.one * 0.5f; });
        }
        else
        {
           allRectTransforms.ForEach(r => { r.pivot = Vector2.one * 0.5f; });
        }

        RectTransform rt = allRectTransforms[index - 2];
        float x = rt.anchoredPosition.x;

        float Container_Width = this.scrollView.GetComponent<RectTransform>().rect.width;
        // Item_Width holds the content's width, not a card's.
        float Item_Width = content.rect.width;

        float pos = (x - rt.rect.width / 2) / (Item_Width - Container_Width);
        return pos;
    }


  public override void OnRenderUpdate()
    {
        base.OnRenderUpdate();

        // While the list moves faster than v (150 units/s) or no snap is pending, the nearest page
        // is tracked, skipping the blank first and twelfth pages. Once it slows down after a drag,
        // it snaps to that page.
        if (Mathf.Abs(scrollView.velocity.x) > v || !autoAjust)
        {
            currentId = 0;
            float cur = scrollView.horizontalNormalizedPosition;
            float min = 100000;
            // posList[i] is page i + 1; a position of 0.33 nearest posList[4] gives page 5.
            for (int i = 0; i < posList.Count; i++)
            {
                if(Mathf.Abs(cur - posList[i]) < min)
                {
                    min = Mathf.Abs(cur - posList[i]);
                    currentId = i+1;
                }
            }

            // Pages 1 and 12 are the blank spacers, so the target is pulled to 2 or 11.
            if(currentId == 1)
            {
                currentId = currentId + 1;
            }
            if(currentId == 12)
            {
                currentId = currentId - 1;
            }
        }
        else
        {
            if (autoAjust)
            {

                // Snaps in the direction of travel: positive x velocity with the view already
                // before the target's position steps back a page, negative velocity past it steps
                // forward.
                float pos = GetNormalizedPosByPageIndex(currentId, 12);
                if(scrollView.velocity.x > 0 && scrollView.horizontalNormalizedPosition < pos)
                {

                    currentId = currentId - 1;
                }

                if(scrollView.velocity.x < 0 && scrollView.horizontalNormalizedPosition > pos)
                {
                    currentId = currentId + 1;
                }
                // Clamped again because the step above can land on a spacer page.
                if (currentId == 1)
                {
                    currentId = currentId + 1;
                }
                if (currentId == 12)
                {
                    currentId = currentId - 1;
                }

                float curPos = scrollView.horizontalNormalizedPosition;
                float nextPos = GetNormalizedPosByPageIndex(currentId, 12);

                // Normalized positions times the scrollable width give distances in canvas units.
                float a = curPos * (scrollView.content.rect.width - scrollView.viewport.rect.width);
                float b = nextPos * (scrollView.content.rect.width - scrollView.viewport.rect.width);


                float dis = Mathf.Abs(a - b);

                // Duration is distance over v: 240 units at 150 per second takes 1.6 s. This local
                // t is that duration; this.t keeps the tween.
                float t = dis / v;

                this.t = scrollView.DOHorizontalNormalizedPos(GetNormalizedPosByPageIndex(currentId, 12),t, false);
                // Cleared so the snap starts only once per drag.
                autoAjust = false;
            }
        }
        // Escape, which Unity also raises for the Android back key, leaves the view like the back
        // button.
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            OnBack();
        }
    }

    private IEnumerator FadeGrayImage()
    {
        // The icon fades in over 0.8 s while the lock tweens toward transparent over 2 s.
        float time = 0.8f;
        float nowTime= 0;
        // stadiumItem is set in IntialUI only for the card whose ID equals newestStadiumId. If no stadium
        // matched, this throws.
        Image fansIsNotEnough = stadiumItem.transform.FindChildRecursive("FansIsNotEnough", false).GetComponent<Image>();
        Text needFansCount = stadiumItem.transform.FindChildRecursive("NeedFansCount", false).GetComponent<Text>();
        Image lockIcon = stadiumItem.transform.FindChildRecursive("Lock", false).GetComponent<Image>();
        Image staIcon = stadiumItem.transform.FindChildRecursive("StaIcon", false).GetComponent<Image>();
        needFansCount.gameObject.SetActive(false);
        fansIsNotEnough.gameObject.SetActive(false);
        // Alpha 20/255 leaves the lock faintly visible.
        lockIcon.DOColor(new Color(1, 1, 1, 20 / 255f), 2f);
        fansIsNotEnough.gameObject.SetActive(false);
        while (nowTime< time)
        {
            yield return null;
            nowTime += Time.deltaTime;
            // _Fade ramps from 0 toward 1; on the last frame the ratio can pass 1, e.g. 0.81 /
            // 0.8.
            staIcon.materialForRendering.SetFloat("_Fade", nowTime / time);
        } 
    }

    public void OnEndDrag(PointerEventData eventData)
    {
        // The next OnRenderUpdate with speed at or below v then starts the snap.
        autoAjust = true;
    }

    public void OnBeginDrag(PointerEventData eventData)
    {
        // Stops a running snap so it does not move the list during the drag.
        autoAjust = false;
        if(t!=null)
        t.Kill();
    }
    
    public override void OnLeave()
    {
        base.OnLeave();
        // Shows the player model again and replays its current animation.
        this.myPlayer.GetModel().gameObject.SetActive(true);
        this.myPlayer.SetAnimationClip(this.myPlayer.CurrentAnimationId, true, -1f, null, true);
        foreach (Timer timer in this.allTimers)
        {
            timer.Cancel();
        }
        // Every card popped in IntialUI goes back to the pool under the same path.
        foreach (GameObject item in stas)
        {
            Singleton<ObjectPool>.Instance.Push("UIPrefab/ViewComponet/VC_stadium", item.gameObject);
        }
    }
}
