/*
 * Starts a match against a robot. It sets shooting mode, makes my player the shooter and the
 * opponent the keeper, and dispatches the start message for that mode. It then gives the opponent
 * a fresh profile flagged as a robot.
 */
using SelveNo;
using UnityEngine;
using UnityEngine.UI;

public class VC_Robot : ViewComponetBase
{
    public override void Intial(params object[] paras)
    {
        base.Intial();
        Game.Instance.GameMode = E_GAME_MODE.EGM_SHOOTING;
        // GameMode is set to shooting on the line above, so the shooting branches are the ones
        // taken here.
        if (Game.Instance.GameMode == E_GAME_MODE.EGM_SHOOTING)
        {
            Player.GetMyPlayer().IsKeeper = false;
            Player.GetOppPlayer().IsKeeper = true;
        }
        else
        {
            Player.GetMyPlayer().IsKeeper = true;
            Player.GetOppPlayer().IsKeeper = false;
        }
        if (Game.Instance.GameMode == E_GAME_MODE.EGM_SHOOTING)
        {
            MessageDispatcher.Instance.DispatchMessage(new StartShootingMsg());
        }
        else
        {
            MessageDispatcher.Instance.DispatchMessage(new StartKeepingMsg());
        }
        Player.GetOppPlayer().Profile = new LoadProfileMsg();
        Player.GetOppPlayer().Profile.BasicData = new PlayerData();
        Player.GetOppPlayer().Profile.BasicData.IsRobot = true;
    }

    /// <summary>
    /// Pressing R switches to the robot game view again.
    /// </summary>
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.R))
        {
            ViewManager.Instance.SwitchView(ViewID.RobotGameView);
        }
    }
}
