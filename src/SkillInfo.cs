/// <summary>
/// A learned skill and its level, as VC_Abilites records it locally.
/// </summary>
public class SkillInfo
{
    public uint SkillId;
    public uint SkillLevel;
}
