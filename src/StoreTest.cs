/*
 * A test panel with one wired button, CoSButtonShop. Start finds it by name, and each click sends
 * the server a coin-pack purchase for pack 1, quantity 1. Start assigns none of the other button
 * fields, and Update does nothing.
 */
using SelveNo;
using UnityEngine;
using UnityEngine.UI;

public class StoreTest : MonoBehaviour
{

    Button ASButton;
    Button DSButton;
    Button ISButton;
    Button ChSButton;
    Button CoSButton;
    Button DiSButton;

    Button ASButtonShop;
    Button DSButtonShop;
    Button ISButtonShop;
    Button ChSButtonShop;
    Button CoSButtonShop;
    Button DiSButtonShop;

    // Use this for initialization
    void Start()
    {
        CoSButtonShop = transform.FindChildRecursive("CoSButtonShop").GetComponent<Button>();
        CoSButtonShop.onClick.AddListener(() => 
        {
            // A fresh message is built on every click, so no state carries over from one send to
            // the next.
            CoSShopCoinPackMsg o = new CoSShopCoinPackMsg();
            o.CoinPackId = 1;
            o.Count = 1;
            Singleton<Game>.Instance.SendExternalMsg(o);
        });
    }

    // Update is called once per frame
    void Update()
    {

    }
}
