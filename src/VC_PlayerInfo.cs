/*
 * Fills one leaderboard row with a player's rank, avatar, country flag, name and fan count. It
 * also switches the row's background to show whether the row is the local player. Intial finds the
 * child widgets by name and loads both background sprites. It must run before IsMyPlayer or
 * SetPlayerInfo, which use those cached references.
 */
using SelveNo;
using UnityEngine;
using UnityEngine.UI;

public class VC_PlayerInfo : ViewComponetBase
{
    VC_HeadSculpture headSculpture;
    Text rankIndex;
    Text name;
    Image country;
    Text club;
    Text fans;
    Image Bg;

    Sprite otherPlayerBg;
    Sprite myPlayerBg;

    public override void Intial(params object[] paras)
    {
        base.Intial();
        // Passing true lets the search also find an avatar component on an inactive child.
        headSculpture = GetComponentInChildren<VC_HeadSculpture>(true);
        rankIndex = transform.FindChildRecursive("RankIndex").GetComponent<Text>();
        country = transform.FindChildRecursive("Country").GetComponent<Image>();
        club = transform.FindChildRecursive("Club").GetComponent<Text>();
        fans = transform.FindChildRecursive("Fans").GetComponent<Text>();
        name = transform.FindChildRecursive("Name").GetComponent<Text>();
        Bg = GetComponent<Image>();

        myPlayerBg = Singleton<SpritePool>.Instance.GetSprite("UI/Leaderboard/Board_LeaderboardPlayer");
        otherPlayerBg = Singleton<SpritePool>.Instance.GetSprite("UI/Leaderboard/Board_LeaderboardCommon");
    }

    public bool IsMyPlayer
    {
        set
        {
            // True swaps to the highlighted background and turns the name and club text white.
            // False only swaps the background and leaves the text colours as they are.
            if (value)
            {
                Bg.sprite = myPlayerBg;
                name.color = Color.white;
                club.color = Color.white;
            }
            else
            {
                Bg.sprite = otherPlayerBg;
            }
        }
    }

    public void SetPlayerInfo(uint rank, LeaderBoardCell cellMsg)
    {
        rankIndex.text = rank.ToString();

        headSculpture.SetHeadSculpture(Singleton<SpritePool>.Instance.GetSprite("UI/Icons/" + cellMsg.HeadIcon));

        string countryName = CountryInfo.Instance().GetCountry(cellMsg.Nation);
        // A nation code that CountryInfo cannot map gives null. The row then shows the generic
        // "other" flag instead of building a sprite path from a missing name.
        if (countryName == null)
        {
            country.sprite = Singleton<SpritePool>.Instance.GetSprite("UI/Common/Country/other");
        }
        else
        {
            country.sprite = Singleton<SpritePool>.Instance.GetSprite("UI/Common/Country/" + countryName);
        }

        name.text = cellMsg.Name;

        fans.text = cellMsg.Fans.ToString();

    }

}
