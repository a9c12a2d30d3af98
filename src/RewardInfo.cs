/// <summary>
/// The chest reward for the places startPos..endPos of one league level, copied by DataCenter from
/// SelveNo.LeagueRewardData.
/// </summary>
public class RewardInfo
{
    public int leagueLevel;
    public int startPos;
    public int endPos;
    public int rewardLvId;
    public uint rewardId;
    public int rewardLv;
}
