/*
 * Builds account and player-data requests and sends each through Game.SendExternalMsg; login uses
 * the guest type with this device's ID.
 */
using System.Collections;
using System.Collections.Generic;
using SelveNo;
using UnityEngine;

public class ProfilerManager : Singleton<ProfilerManager>
{ 
    public void RequestMyLoginMsg()
    {
        var loginMsg = new LoginMsg();
        loginMsg.Type = "guest";
		loginMsg.DeviceToken = Tool.GetDeviceID();
		Debug.Log("send login msg");
        Singleton<Game>.Instance.SendExternalMsg(loginMsg);
    }

    public void RequestMyProfile()
    {
		var msg = new LoadProfileMsg();
		Debug.Log(" send LoadProfileMsg");
		Singleton<Game>.Instance.SendExternalMsg(msg);
    }

    public void RequestPlayerData(IEnumerable<uint> ids, params PLAYER_DATA[] playdata)
    {
        var playerData = new RequestPlayerDataMsg();
        uint mask = 0;

        // Each requested PLAYER_DATA is folded into one mask by GenPPBitMask; with no arguments
        // the mask stays 0.
        foreach(var pd in playdata)
        { 
            LoadProfileMsg.GenPPBitMask(ref mask, pd);
        }

        playerData.Ids.AddRange(ids);
        playerData.RequestMask = mask;

        Singleton<Game>.Instance.SendExternalMsg(playerData);
    }

	public void RequestMyPlayerData(params PLAYER_DATA[] playdata)
	{
		// Until a login message is stored in DataCenter this does nothing, since the local
		// player's ID comes from it.
		if (Singleton<DataCenter>.Instance.MyLoginMsg == null)
			return;

		var ids = new uint[] { Singleton<DataCenter>.Instance.MyLoginMsg.Id };
		RequestPlayerData(ids, playdata);
	}
}
