/*
 * Writes skill parameters into the other side's configuration: a local player's skill changes the
 * opponent's settings, and the reverse. Apply builds the same parameter text as the base class but
 * skips the base step that clears the mechanism parameter sections. Revert only clears IsOver and
 * leaves the written settings in place.
 */
using System.Text;
using SelveNo;

public class MUpdateOPPData : MechanismBase
{
    protected override void ChangeConfig(string expression)
    {
        // The routing is the reverse of the base class: a MyPlayer skill edits the opponent's
        // config.
        if (belongedSkill.SkillUser == SkillUser.MyPlayer)
            GameConfigurations.Instance.ChangeOppConfig(expression, nameof(GameConfigurations.GetGameConfigurations));
        else
            GameConfigurations.Instance.ChangeMyConfig(expression, nameof(GameConfigurations.GetGameConfigurations));
    }

    protected override void Apply()
    {
        if (!string.IsNullOrEmpty(Expression))
        {
            var id = belongedSkill.SkillID;
            var level = belongedSkill.SkillLevel;

            var gd = Singleton<SkillManager>.Instance.GetGrowthData(id, level);

            StringBuilder sb = new StringBuilder();

            //添加默认参数
            string p1p = FiltPercent(gd.param1);
            string p2p = FiltPercent(gd.param2);
            string p3p = FiltPercent(gd.param3);
            string p4p = FiltPercent(gd.param4);
            string p5p = FiltPercent(gd.param5);
            string p6p = FiltPercent(gd.param6);
            string p7p = FiltPercent(gd.param7);
            string p8p = FiltPercent(gd.param8);
            string p9p = FiltPercent(gd.param9);

            // Params 1 to 5 are re-parsed as floats, so "20%" becomes "0.2" and is written as the
            // tab-indented line Param1=0.2; params 6 to 9 are written as plain text.
            if (!string.IsNullOrEmpty(p1p))
                sb.AppendLine("\tParam1=" + float.Parse(p1p));

            if (!string.IsNullOrEmpty(p2p))
                sb.AppendLine("\tParam2=" + float.Parse(p2p));

            if (!string.IsNullOrEmpty(p3p))
                sb.AppendLine("\tParam3=" + float.Parse(p3p));

            if (!string.IsNullOrEmpty(p4p))
                sb.AppendLine("\tParam4=" + float.Parse(p4p));

            if (!string.IsNullOrEmpty(p5p))
                sb.AppendLine("\tParam5=" + float.Parse(p5p));

            if (!string.IsNullOrEmpty(p6p))
                sb.AppendLine("\tParam6=" + p6p);

            if (!string.IsNullOrEmpty(p7p))
                sb.AppendLine("\tParam7=" + p7p);

            if (!string.IsNullOrEmpty(p8p))
                sb.AppendLine("\tParam8=" + p8p);

            if (!string.IsNullOrEmpty(p9p))
                sb.AppendLine("\tParam9=" + p9p);

            //添加新参数
            var ex = Expression.Split(new string[] { "\n" }, System.StringSplitOptions.RemoveEmptyEntries);
            // Each expression line is trimmed and tab-indented. Zero-length pieces from the
            // newline split are dropped, while whitespace-only lines become a bare tab.
            foreach (var s in ex)
                sb.AppendLine("\t" + s.Trim());

            ChangeConfig(sb.ToString());

            // Abilities are recalculated for the skill's own user, not for the side whose config
            // was just changed.
            if (belongedSkill.SkillUser == SkillUser.MyPlayer)
                myPlayer.RecalEnhancedAbiliteis();
            else
                oppPlayer.RecalEnhancedAbiliteis();
        }

        IsOver = true;
    }

    public override void Revert()
    {
        if (!IsOver)
            return;

        // Only IsOver is cleared; the written settings stay.
        IsOver = false;
    }
}
