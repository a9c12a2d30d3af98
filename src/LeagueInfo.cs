/// <summary>
/// One league level's settings, copied by DataCenter from SelveNo.LeagueData.
/// </summary>
public class LeagueInfo
{
    public int leagueLevel;
    public int perGroupMaxCount;
    public int upPos;
    public int downPos;
    public float rewardBenefit;
    public string leagueName;
    public int settleTime;
}
