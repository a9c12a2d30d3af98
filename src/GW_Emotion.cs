/*
 * Drives the in-match emoji chat panel. It wires a toggle button and sixteen reaction buttons,
 * found by child name, and sends the chosen reaction as a SelveNo.EmojiMsg through Game. The pick
 * is shown in the player's own bubble, while incoming OpSendemoji messages fill the opponent's
 * bubble. Each bubble is hidden by a two-second Timer, and the toggle button is locked for five
 * seconds after each send. The grid's open state is read from and written to
 * DataCenter.isOpenEmotion. EmotionFun must run, via Intial, before any click or message, because
 * every field is assigned there.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class GW_Emotion : GlobalWidgetBase {
    public Button emotionBtn;
    public GameObject emotionGrid;

    public GameObject myExpEmoji;
    public GameObject oppExpEmoji; 

    public GameObject myExpEmoText;
    public GameObject oppExpEmoText;  

    public Image myExpEmojiImg;
    public Image oppExpEmojiImg;

    public Image myExpEmoTextImg;
    public Image oppExpEmoTextImg;

    /// <summary>
    /// Ignores paras and passes an empty array to the base, then binds all child references and
    /// listeners.
    /// </summary>
    public override void Intial(params object[] paras) {
        base.Intial(new object[0]);
        EmotionFun();
    }

    public void EmotionFun() {
        myExpEmoji = CoordinateSysExt.FindChildRecursive(transform, "MyExpressEmotionjiBG",false).gameObject;
        oppExpEmoji = CoordinateSysExt.FindChildRecursive(transform, "OppExpressEmotionjiBG",false).gameObject;
        myExpEmoText = CoordinateSysExt.FindChildRecursive(transform, "MyExpressEmoTextBG",false).gameObject;
        oppExpEmoText = CoordinateSysExt.FindChildRecursive(transform, "OppExpressEmoTextBG",false).gameObject;
        // All four bubbles start hidden; only Emotion or an incoming OpSendemoji shows them.
        myExpEmoji.SetActive(false);
        oppExpEmoji.SetActive(false);
        myExpEmoText.SetActive(false);
        oppExpEmoText.SetActive(false);

        myExpEmojiImg = CoordinateSysExt.FindChildRecursive(transform,"MyExpressEmotionji",false).GetComponent<Image>();
        oppExpEmojiImg = CoordinateSysExt.FindChildRecursive(transform, "OppExpressEmotionji",false).GetComponent<Image>();

        myExpEmoTextImg = CoordinateSysExt.FindChildRecursive(transform,"MyExpressEmoText",false).GetComponent<Image>();
        oppExpEmoTextImg = CoordinateSysExt.FindChildRecursive(transform,"OppExpressEmoText",false).GetComponent<Image>();
        
        emotionGrid = CoordinateSysExt.FindChildRecursive(transform, "Grid",false).gameObject;
        // Restores the grid to the open or closed state last stored in DataCenter.
        if(Singleton<DataCenter>.Instance.isOpenEmotion) { 
            emotionGrid.SetActive(true);
        }else {            
            emotionGrid.SetActive(false);
        } 
        emotionBtn = CoordinateSysExt.FindChildRecursive(transform, "EmotionBtn",false).GetComponent<Button>();
        // The click flips the grid and writes the new state back, so the stored flag matches the
        // grid after each toggle click.
        emotionBtn.onClick.AddListener(() => {            
            emotionGrid.SetActive(!emotionGrid.activeSelf);
            Singleton<DataCenter>.Instance.isOpenEmotion = emotionGrid.activeSelf;
        });
        // 表情 1-10 
        for(int i = 1;i <= 10; i++) {
            // The button's object name is parsed as a SelveNo.EmojiType member and also used as
            // the sprite name under UI/Emoji/, so every Emoji1 to Emoji10 and Emotext1 to Emotext6
            // name must match an enum member exactly, or Enum.Parse throws.
            var emoBtn = CoordinateSysExt.FindChildRecursive(transform, "Emoji" + i,false).GetComponent<Button>();
            // emoBtn is declared inside the loop body, so each lambda captures its own button and
            // sends that button's name rather than the last one found.
            emoBtn.onClick.AddListener(() => {
                Emotion(emoBtn.name);
            });
        }

        // 文字
        for(int i = 1; i <= 6;i++) {
            var emoTextBtn = CoordinateSysExt.FindChildRecursive(transform, "Emotext" + i,false).GetComponent<Button>();    
            emoTextBtn.onClick.AddListener(() => {
                Emotion(emoTextBtn.name);
            });
        }
    }

    /// <summary>
    /// Receives a button name such as Emotext3; names containing Emotext go to the text bubble, all
    /// others to the emoji bubble.
    /// </summary>
    public void Emotion(string emotionName) {
        Singleton<DataCenter>.Instance.isOpenEmotion = false;
        // Locks the panel toggle for 5 seconds; the null check in the callback covers the button
        // being destroyed before the timer fires.
        emotionBtn.interactable = false;
        Timer.Register(5f, () => {
            if (emotionBtn != null) {
                emotionBtn.interactable = true;
            }
        });
        // The reaction is sent before the local bubble is drawn, and the grid closes after each
        // pick.
        SelveNo.EmojiMsg emojiMsg = new SelveNo.EmojiMsg();
        emojiMsg.Emoji =(SelveNo.EmojiType)Enum.Parse(typeof(SelveNo.EmojiType), emotionName);
        Singleton<Game>.Instance.SendExternalMsg(emojiMsg);
        emotionGrid.SetActive(false);
        // 显示表情
        if (emotionName.Contains("Emotext")) {
            myExpEmoText.SetActive(true);
            // The sprite path is UI/Emoji/ plus the name, e.g. UI/Emoji/Emotext3; SetNativeSize
            // then resizes the image to that sprite.
            myExpEmoTextImg.sprite = ResourceManager.Instance.Load<Sprite>("UI/Emoji/" + emotionName);
            myExpEmoTextImg.SetNativeSize();
            Timer.Register(2,()=> {
                if(myExpEmoText!=null) {
                    myExpEmoText.SetActive(false);
                }
            });
        } else {
            myExpEmoji.SetActive(true);
            myExpEmojiImg.sprite = ResourceManager.Instance.Load<Sprite>("UI/Emoji/" + emotionName);
            myExpEmojiImg.SetNativeSize();
            Timer.Register(2, () => {
                if (myExpEmoji != null) {
                    myExpEmoji.SetActive(false);
                }
            });
        }
    }

    /// <summary>
    /// Base handling runs first. The widget then becomes active at the start of a shooting or
    /// goalkeeping turn, closes the grid on a tap outside the UI, and shows received reactions.
    /// </summary>
    public override void ReciveMessage(Google.Protobuf.IMessage message) {
        base.ReciveMessage(message);
        switch (message.OpCode()) {
            case OPCODE_GAME.OpStartShooting:
            case OPCODE_GAME.OpStartGoalkeeping:
                Actived = true;
                break;
            case OPCODE_GAME.MsgClickNoUiarea:
                emotionGrid.SetActive(false);
                break;

            case OPCODE_GAME.OpSendemoji:

                // Reactions that arrive while the widget is inactive are dropped.
                if(!Actived)
                    return;

                // 显示头像信息
                var sculptures = this.GetComponetsInView<VC_HeadSculpture>();
                // Only sculptures other than my own trigger the bubble; with none in view, the
                // reaction is not shown.
                foreach(var s in sculptures) {
                    if(s.headSculptureType == VC_HeadSculpture.HeadSculptureTye.MySculpture) {
                        continue;
                    }
                    // The cast runs inside the loop, so the bubble is shown once per non-own
                    // sculpture, and each showing registers its own two-second hide.
                    var emojiMsg = message as SelveNo.EmojiMsg;
                    var emotion = emojiMsg.Emoji;
                    if (emotion.ToString().Contains("Emotext")) {
                        oppExpEmoText.SetActive(true);                       
                        oppExpEmoTextImg.sprite = ResourceManager.Instance.Load<Sprite>("UI/Emoji/" + emotion.ToString());
                        oppExpEmoTextImg.SetNativeSize();
                        Timer.Register(2, () =>
                        {
                            if (oppExpEmoText != null) {
                                oppExpEmoText.SetActive(false);
                            }
                        });
                    } else {
                        oppExpEmoji.SetActive(true);
                        oppExpEmojiImg.sprite = ResourceManager.Instance.Load<Sprite>("UI/Emoji/" + emotion.ToString());
                        oppExpEmojiImg.SetNativeSize();
                        Timer.Register(2,()=> {
                            if (oppExpEmoji != null) {
                                oppExpEmoji.SetActive(false);
                            }
                        });
                    }
                }                                
                break;
        }
    }

    /// <summary>
    /// Hides the opponent text bubble, the same effect as the timer callback in ReciveMessage.
    /// </summary>
    void TextHideRoutine() {
        if (oppExpEmoText != null) {
            oppExpEmoText.SetActive(false);
        }
    }

    /// <summary>
    /// Hides the opponent emoji bubble, the same effect as the timer callback in ReciveMessage.
    /// </summary>
    void EmojiHideRoutine() {
        if (oppExpEmoji != null) {
            oppExpEmoji.SetActive(false);
        }
    }
}
