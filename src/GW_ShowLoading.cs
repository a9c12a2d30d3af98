/*
 * Shows a spinning loading indicator while the server connection is pending. MsgLoading's "isload"
 * flag shows or hides it, and MsgGameServerConnectSucess hides it.
 */
using Google.Protobuf;
using SelveNo;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 指示loading 连接服务器的状态
/// </summary>
public class GW_ShowLoading : GlobalWidgetBase {

    public bool IsLoading { get; set; }

    private Image loadImage { get; set; }

    public override void Intial(params object[] paras) {
        base.Intial();
        loadImage = GetComponentInChildren<Image>();
    }

    public override void OnRenderUpdate() {
        if (IsLoading) {
            // Turns the image 10 degrees clockwise per render update while loading.
            loadImage.transform.Rotate(Vector3.forward, -10);
        } else {
            // Once IsLoading is false, the widget deactivates itself on the next render update.
            if(gameObject.activeSelf)
                gameObject.SetActive(false);
        }
    }

    public override void ReciveMessage(Google.Protobuf.IMessage message) {
        switch (message.OpCode()) {
            case OPCODE_GAME.MsgLoading:
                var msg = message as ClientInnerMsg;
                var isLoad = msg.Get<bool>("isload");
                if (isLoad) {
                    gameObject.SetActive(true);
                    // Brings the indicator in front of its siblings when shown.
                    transform.SetAsLastSibling();
                } else {
                    gameObject.SetActive(false);
                }
                IsLoading = isLoad;
                break;
            case OPCODE_GAME.MsgGameServerConnectSucess:
                gameObject.SetActive(false);
                IsLoading = false;
                break;
        }
    }
}
