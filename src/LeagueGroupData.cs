/// <summary>
/// A player of my league group, copied by DataCenter from SelveNo.LeagueSameOfGroupPlayerData.
/// </summary>
public class LeagueGroupData
{
    public int rank;
    public int fans;
    public string head_icon;
    public string nickname;
    public string club;
    public string nation;
}
