/*
 * Shows the local player's coin and diamond totals in two Text labels, reading them from
 * DataCenter.Instance.MyPlayerMsg.BasicData. The labels are filled in Awake, refreshed each time
 * the object is enabled, and refreshed again when ReciveMessage gets a MsgMyPlayerDateChanged
 * message. The two plus buttons are found and hidden.
 */
using UnityEngine;
using UnityEngine.UI;
using Google.Protobuf;
using Helper;
public class CoinAndDiamondPanel : MonoBehaviour
{
    public Text coinCount;
    public Text diamondCount;
    public Button plusCoinBtn;
    public Button plusDiamonBtn;
    void Awake()
    {
        // The public fields are overwritten by recursive name lookups, so any Inspector assignment
        // is replaced and the named children must exist under this transform.
        coinCount = this.transform.FindChildRecursive("CoinCount").GetComponent<Text>();
        coinCount.text = DataCenter.Instance.MyPlayerMsg.BasicData.CoinCount.ToString();
        diamondCount = this.transform.FindChildRecursive("DiamondCount").GetComponent<Text>();
        diamondCount.text = DataCenter.Instance.MyPlayerMsg.BasicData.Diamond.ToString();

        plusCoinBtn = this.transform.FindChildRecursive("PlusCoin").GetComponent<Button>();
        plusDiamonBtn = this.transform.FindChildRecursive("PlusDiamond").GetComponent<Button>();
        plusCoinBtn.gameObject.SetActive(false);
        plusDiamonBtn.gameObject.SetActive(false);
        plusCoinBtn.onClick.AddListener(() =>
        {

        });
        plusDiamonBtn.onClick.AddListener(() =>
        {

        });

    }
    public void OnEnable()
    {
        coinCount.text = DataCenter.Instance.MyPlayerMsg.BasicData.CoinCount.ToString();
        diamondCount.text = DataCenter.Instance.MyPlayerMsg.BasicData.Diamond.ToString();
    }
    /// <summary>
    /// The message body is not read; both counts are reread from DataCenter, and every other opcode
    /// does nothing.
    /// </summary>
    public void ReciveMessage( IMessage message )
    {
        switch (message.OpCode())
        {
            case OPCODE_GAME.MsgMyPlayerDateChanged:
                {
                    coinCount.text = DataCenter.Instance.MyPlayerMsg.BasicData.CoinCount.ToString();
                    diamondCount.text = DataCenter.Instance.MyPlayerMsg.BasicData.Diamond.ToString();
                }
                break;

            default:
                break;
        }
    }
}
