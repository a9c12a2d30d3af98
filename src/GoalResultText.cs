/*
 * Shows one floating result banner at a time. Show destroys any previous banner, maps the result
 * to a sprite under UI/Match/, and instantiates the GameResult_Text prefab under the "Canvas"
 * object. It plays the Text_Goal animation for every result and destroys the banner after 2.5
 * seconds.
 */
using UnityEngine;
using UnityEngine.UI;

public class GoalResultText
{
    public enum GoalResult//进球特效
    {
        GreatSave,
        Goal,
        Out,
        OhNo
    }

    /// <summary>
    /// Holds the single live banner, or null once the timer has destroyed it.
    /// </summary>
    public static GameObject GameResult_Text;

    /// <summary>
    /// 显示球的文本
    /// </summary>
    public static void Show(GoalResult goalReult)
    {
        if(GameResult_Text != null)
        {
            // The old banner is destroyed before the switch, so even a result that returns early
            // clears it.
            GameObject.Destroy(GameResult_Text);
        }

        string spriteName = string.Empty;
        switch(goalReult)
        {
            case GoalResult.Goal:
                spriteName = "Text_Goal";
                break;
            case GoalResult.GreatSave:
                spriteName = "Text_Greatsave";
                break;
            case GoalResult.Out:
                spriteName = "Text_Out";
                break;
            case GoalResult.OhNo:
                spriteName = "Text_Ohno";
                break;
            default:
                return;
      }


        var canvas = GameObject.Find("Canvas");

        var prefab = ResourceManager.Instance.Load<GameObject>("UIPrefab/GlobalWidget/GameResult_Text");

        GameResult_Text = GameObject.Instantiate(prefab,canvas.transform);

        GameResult_Text.SetActive(true);
        
        var sp = GameResult_Text.GetComponent<SpriteRenderer>();
    
        sp.sprite = ResourceManager.Instance.Load<Sprite>("UI/Match/" + spriteName);

        var ani = GameResult_Text.GetComponent<Animator>();

        // Every result uses the same animation state; only the sprite differs.
        ani.Play("Text_Goal");

        Timer.Register(2.5f,()=> {
            if(GameResult_Text!=null) {
                GameObject.Destroy(GameResult_Text);
                GameResult_Text = null;
            }               
        });
    }
}
