/*
 * Provides handlers that switch fog on or off, enable or disable crowd animators, choose how many
 * crowd groups are shown and set the quality level. The crowd handlers act on children of
 * _crowdRoot named "Crowd (0)", "Crowd (1)" and so on.
 */
using UnityEngine;
using UnityEngine.UI;

public class PerformanceTestUI : MonoBehaviour
{
    [SerializeField]
    GameObject _crowdRoot;

	// Use this for initialization
	void Start ()
	{  
	}

	// Update is called once per frame
	void Update () {
	}

    public void OnFogEnable(bool value)
    {

        RenderSettings.fog = value;
    }
    
    public void OnAnimEnable(bool value)
    {
        // Groups are found by counting up from "Crowd (0)" until a name is missing, so a gap in
        // the numbering ends the loop.
        int crowd_cnt = 0;
        while (true)
        {
            var name = string.Format("Crowd ({0})", crowd_cnt++);
            var t = _crowdRoot.transform.Find(name);
            if (t == null)
                break;
            for (int i = 0; i < t.childCount; i++)
            {
                // Every child of a group must carry an Animator.
                var animator = t.GetChild(i).gameObject.GetComponent<Animator>();
                animator.enabled = value;
            }
        }
    }

    public void onCrowdCount(float count)
    {
        int crowd_cnt = 0;
        while (true)
        {
            var name = string.Format("Crowd ({0})", crowd_cnt++);
            var t = _crowdRoot.transform.Find(name);
            if (t == null)
                break;
            // crowd_cnt has already been incremented, so group k stays active when k+1 <= count; a
            // count of 2 shows groups 0 and 1.
            t.gameObject.SetActive(crowd_cnt <= count);
        }
    }

    public void OnGraphicQualityChanged(float value)
    {
        // The float is truncated, so 2.7 selects quality level 2.
        QualitySettings.SetQualityLevel((int)value);
    }
}
