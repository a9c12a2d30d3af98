/*
 * Caches the name, count and icon children of a gem gift entry in Start rather than Awake, so they
 * are not yet set right after instantiation.
 */
using SelveNo;
using UnityEngine;
using UnityEngine.UI;

public class VC_GemGiftItem : MonoBehaviour
{
    private Text name;
    private Text count;
    private Image icon;

    void Start()
    {
        name = transform.FindChildRecursive("ItemName").GetComponent<Text>();
        count = transform.FindChildRecursive("ItemCount").GetComponent<Text>();
        icon = transform.FindChildRecursive("ItemIcon").GetComponent<Image>();
    }

    public void SetParams(int equipData)
    {
    }
}
