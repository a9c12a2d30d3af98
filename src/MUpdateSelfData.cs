/// <summary>
/// Keeps the base routing, so expressions are written into the skill user's own configuration.
/// </summary>
public class MUpdateSelfData : MechanismBase
{
    protected override void ChangeConfig(string expression)
    {
        base.ChangeConfig(expression);
    }
}
