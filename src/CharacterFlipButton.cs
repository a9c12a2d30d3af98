/*
 * On click, plays the turn-around clip and disables the button. After 2.933 seconds, the timer
 * re-enables the button and sets the idle clip. Disabling the object cancels a pending timer, and
 * enabling it turns the button back on.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 商店界面按下翻转角色按钮调用
/// </summary>
public class CharacterFlipButton : MonoBehaviour
{
    Button button;
    Timer timer;
    void Awake()
    {
        button = GetComponent<Button>();
        button.onClick.AddListener(() =>
        {
            Player.GetMyPlayer().SetAnimationClip(AnimationId.ShopTurnAround);
            button.enabled = false;
            timer = Timer.Register(2.933f, () =>
            {
                button.enabled = true;
                Player.GetMyPlayer().SetAnimationClip(AnimationId.IdelMale1);
            });
        });
    }

    void OnEnable()
    {
        button.enabled = true;
    }

    void OnDisable()
    {
        if (timer != null)
        {
            timer.Cancel();
        }
    }
}
