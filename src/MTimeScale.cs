/*
 * Sets the game's time scale from config and resets it to 1 on Revert.
 */
using SelveNo;
using RALVITIA;

public class MTimeScale : MechanismBase
{
    protected override void Apply()
    {
        base.Apply();
        float timeScale = GetConig<float>("TimeScale");
        Time.TimeScale = timeScale;
    }

    public override void Revert()
    {
        if (!IsOver)
            return;

        base.Revert();
        // Resets to 1, not to whatever scale was in effect before Apply.
        Time.TimeScale = 1f;
    }
}
