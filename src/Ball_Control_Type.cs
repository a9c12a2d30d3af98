/// <summary>
/// A skill's TurnType: 0 works in either role, 1 when I shoot (the ball is mine), 2 when I keep.
/// Skill.SkillType reads the same numbers as common, shoot and keep skills.
/// </summary>
public enum Ball_Control_Type
{
    RoleToMe = 0,
    BallToMe = 1,
    RoleToTheOtherRole = 2,
}
