/*
 * Drives the background 3D camera's Animator from game messages: opening the match, equipment or
 * ranking view plays that view's camera state forward, and closing it replays the same state
 * backward. Awake publishes the instance through the static inst and caches the Animator, which
 * ReciveMessage needs.
 */
using Google.Protobuf;
using Google.Protobuf.Collections;
using SelveNo;
using UnityEngine;

public class Back3DCamera : MonoBehaviour, IGameMessageReceiver {

    private Animator back3DCamAnim;
    private static Back3DCamera _inst;

    /// <summary>
    /// When false, opening equipment plays nothing, and the next equipment close resets this to
    /// true instead of animating, so one false setting skips exactly one open/close pair.
    /// </summary>
    public bool NeedShowEquipAnimation = true;

    public static Back3DCamera inst { get { return _inst; } }

    void Awake()
    {
        _inst = this;
        back3DCamAnim = transform.GetComponent<Animator>();
    }

    public void ReciveMessage(IMessage message)
    {
        switch (message.OpCode())
        {
            case OPCODE_GAME.MsgClosedMatchView:
                {
                    // Layer -1 with normalized time 1 starts the state at its end; "speed" -1
                    // mirrors the open case, which starts at 0 with speed 1.
                    back3DCamAnim.Play("Cam_Stadium", -1, 1);
                    back3DCamAnim.SetFloat("speed", -1);
                }
                break;
            case OPCODE_GAME.MsgOpenMatchView:
                {
                    back3DCamAnim.Play("Cam_Stadium", -1, 0);
                    back3DCamAnim.SetFloat("speed", 1);
                }
                break;
            case OPCODE_GAME.MsgOpenEquipView:
                if (NeedShowEquipAnimation)
                {
                    back3DCamAnim.Play("Cam_Equipment", -1, 0);
                    back3DCamAnim.SetFloat("speed", 1);
                }
                break;
            case OPCODE_GAME.MsgClosedEquipPanel:
                if (NeedShowEquipAnimation)
                {
                    back3DCamAnim.Play("Cam_Equipment", -1, 1);
                    back3DCamAnim.SetFloat("speed", -1);
                }
                else
                    NeedShowEquipAnimation = true;
                break;
            case OPCODE_GAME.MsgOpenRankingView:
                {
                    back3DCamAnim.Play("Cam_Leaderboard", -1, 0);
                    back3DCamAnim.SetFloat("speed", 1);
                }
                break;
            case OPCODE_GAME.MsgClosedRankingView:
                {
                    back3DCamAnim.Play("Cam_Leaderboard", -1, 1);
                    back3DCamAnim.SetFloat("speed", -1);
                }
                break;
        }
    }
}
