/*
 * Base for skill mechanisms that react to game messages: a message matching TriggerMsg runs Apply,
 * and MsgPlayRoundAnimation runs Revert. Apply turns the skill's growth data and Expression into
 * config lines and writes them to the skill user's configuration; subclasses call it first and
 * then do their own work. IsOver records that Apply has run and Revert has not yet run.
 */
using System.Text;
using Google.Protobuf;
using SelveNo;
using UnityEngine;

public class MechanismBase : IFixedUpdate, IGameMessageReceiver
{
    public Skill belongedSkill;
    public int Id;
    public Ball ball;
    public string Expression;

    protected Player myPlayer;
    protected Player oppPlayer;

    public OPCODE_GAME TriggerMsg;

    /// <summary>
    /// Set true at the end of base Apply and false by Revert; subclass Reverts return early while
    /// it is false.
    /// </summary>
    public bool IsOver;

    public MechanismBase()
    {
        // The ball and both players are fetched once, at construction, and every copy made with
        // DeepCopy shares them.
        ball = EntityManager.Instance.GetEntity(SelveNo.Etype.Ball) as Ball;
        myPlayer = Player.GetMyPlayer();
        oppPlayer = Player.GetOppPlayer();
    }

    public MechanismType MechiaismType { get; set; }

    public T GetConig<T>(string key)
    {
        // Reads the skill user's own configuration: a MyPlayer skill reads the MyPlayer config,
        // and any other user reads the opponent's.
        if (belongedSkill.SkillUser == SkillUser.MyPlayer)
            return GameConfigurations.Instance.GetMyConfig<T>(key);
        else
            return GameConfigurations.Instance.GetOppConfig<T>(key);
    }

    protected virtual void ChangeConfig(string expression)
    {
        if (belongedSkill.SkillUser == SkillUser.MyPlayer)
            GameConfigurations.Instance.ChangeMyConfig(expression, nameof(GameConfigurations.GetGameConfigurations));
        else
            GameConfigurations.Instance.ChangeOppConfig(expression, nameof(GameConfigurations.GetGameConfigurations));
    }

    protected string FixSkillPrefix(string str)
    {
        // Always lowercases, even for the local player's skills; a null string throws here.
        str = str.ToLower();
        if (belongedSkill.SkillUser == SkillUser.OppPlayer)
        {
            if (str.StartsWith("myplayer"))
            {
                // For an opponent's skill, "myplayer.foot" becomes "oppplayer.foot" and the
                // reverse; Replace changes every occurrence in the string.
                str = str.Replace("myplayer", "oppplayer");
            }
            else if (str.StartsWith("oppplayer"))
            {
                str = str.Replace("oppplayer", "myplayer");
            }
        }

        return str;
    }

    public virtual MechanismBase DeepCopy()
    {
        // MemberwiseClone already copies every field shallowly, so the copy shares the same skill,
        // ball and players; subclasses then clear their own per-run fields.
        var me = this.MemberwiseClone() as MechanismBase;
        me.ball = this.ball;
        me.myPlayer = this.myPlayer;
        me.oppPlayer = this.oppPlayer;
        me.Expression = this.Expression;
        me.Id = this.Id;
        me.TriggerMsg = this.TriggerMsg;
        me.belongedSkill = this.belongedSkill;
        me.MechiaismType = this.MechiaismType;
        return me;
    }

    /// <summary>
    /// Copies characters up to the first '%'. When a '%' is found the number is divided by 100, so
    /// "15%" gives "0.15" and "12%x" gives "0.12", while "3" stays "3". A lone "%" makes
    /// float.Parse fail on empty text.
    /// </summary>
    public string FiltPercent(string s)
    {
        StringBuilder sb = new StringBuilder();
        bool find = false;
        for (int i = 0; i < s.Length; i++)
        {
            if (s.ToCharArray()[i] == '%')
            {
                find = true;
                break;
            }
            sb.Append(s.ToCharArray()[i].ToString());
        }
        if (find)
        {
            return (float.Parse(sb.ToString()) / 100f).ToString();
        }
        else
            return sb.ToString();
    }

    protected virtual void Apply()
    {
        // Both players' mechanism parameter sections are emptied on every Apply, even when
        // Expression is empty.
        GameConfigurations.Instance.ClearMySection("Skill Mechanism Paras");
        GameConfigurations.Instance.ClearOppSection("Skill Mechanism Paras");
        if (!string.IsNullOrEmpty(Expression))
        {
            //添加预定义参数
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

            // Growth parameters go first, and the Expression lines follow them, so the expression
            // entries are written after the defaults.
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
            foreach (var s in ex)
                sb.AppendLine("\t" + s.Trim());

            ChangeConfig(sb.ToString());
            if (belongedSkill.SkillUser == SkillUser.MyPlayer)
                myPlayer.RecalEnhancedAbiliteis();
            else
                oppPlayer.RecalEnhancedAbiliteis();
        }
        // Set even when Expression is empty, so subclasses that call base.Apply first are marked
        // done before their own work runs.
        IsOver = true;
    }

    public virtual void Revert()
    {
        IsOver = false;
    }

    public virtual void OnFixedUpdate(uint deltaTime)
    {

    }

    public virtual void ReciveMessage(IMessage message)
    {
        var msgType = message.OpCode();
        // Apply is checked before Revert, so if TriggerMsg equals MsgPlayRoundAnimation, one
        // message runs both, in that order.
        if (msgType == TriggerMsg)
            Apply();  

        if(msgType == OPCODE_GAME.MsgPlayRoundAnimation)
        {
            Revert();
        }
    }
}
