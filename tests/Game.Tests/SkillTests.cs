using SelveNo;
using UnityEngine;
using Xunit;

// Skills: learned and upgraded on the Abilities view against the server stand-in, and used in a match, where their
// mechanisms change the Lua settings of one side for the turn.
[Collection("PlayerLoop")]
public class SkillTests
{
    // A new player learns Power Shot; the next level needs 500 fans, which the player lacks, and the view keeps level 1.
    // With fans, the view opened again climbs to level 5, where it stays at the cap.
    [Fact]
    public void AbilitiesViewLearnsAndUpgradesASkillWithinFansAndTheLevelCap()
    {
        using (var session = new AppSession(true))
        {
            session.SetConfig("SkipBeginerTutorial", "true");
            string run = session.Run("wait 5", "type NameFiled Leo", "click EnsureButton", "wait 4",
                "click AbilitesButton", "click Skill1Button", "wait 0.5", "click Skill1Button", "wait 0.5", "screen",
                "click AbilitiesBackButton", "key F UpArrow", "wait 0.5", "click AbilitesButton",
                "click Skill1Button", "wait 0.5", "click Skill1Button", "wait 0.5", "click Skill1Button", "wait 0.5",
                "click Skill1Button", "wait 0.5", "click Skill1Button", "wait 0.5", "click Skill1Button", "wait 0.5",
                "screen");
            // Back on the main menu, which asks for the skills again.
            int menu = run.LastIndexOf("recieve loadskillMsg");
            Assert.True(menu > 0, run);
            string refused = run.Substring(0, menu);
            Assert.Contains("E_LEARN_SKILL_ERROR is LseNotEnoughFans", refused);
            Assert.Contains("VC_Abilites/Skill1Name  \"Power Shot\"", refused);
            Assert.Contains("VC_Abilites/Skill1Level  \"Lv.1\"", refused);
            string upgraded = run.Substring(menu);
            Assert.DoesNotContain("RESPONSE_STATES is ResponseFailed", upgraded);
            Assert.Contains("VC_Abilites/Skill1Level  \"Lv.5\"", upgraded);
            Assert.Contains("VC_Abilites/Btn1Text  \"满级\"", upgraded);
            Assert.Contains("VC_Abilites/Description1  \"Adds 30 power to your shot.\"", upgraded);
        }
    }

    // My Power Shot raises my power, and so my top shot speed, until the round animation; the robot's Pressure slows
    // my shots by its level's share and costs it its passion.
    [Fact]
    public void SkillMechanismsChangeOneSidesSettingsUntilTheRoundAnimation()
    {
        var entities = EntityManager.Instance;
        var oldMine = entities.GetEntity(Etype.MyPlayer);
        var oldOpp = entities.GetEntity(Etype.OppPlayer);
        var data = DataCenter.Instance;
        var oldStadiums = data.AllStadiumsData;
        int oldStadiumId = data.stadiumId;
        var oldOppMsg = data.OppPlayerMsg;
        var oldCameras = CameraManager.Instance;
        CameraManager.Instance = new GameObject("CameraManager").AddComponent<CameraManager>();
        var root = new GameObject("SkillTestPlayers");
        root.SetActive(false);
        var mine = Player(root, Etype.MyPlayer, false);
        var opp = Player(root, Etype.OppPlayer, true);
        try
        {
            opp.Profile = new LoadProfileMsg { BasicData = new PlayerData { IsRobot = true, Attributes = new FinalAttrAndAbility() } };
            data.OppPlayerMsg = opp.Profile;
            data.AllStadiumsData = new AllStadiums { Stadiums = { new StadiumItem { Id = 1, ReactionNeeded = 20 } } };
            data.stadiumId = 1;
            var config = GameConfigurations.Instance;
            // As the load screen does, once: the sheets are read with the players in place.
            if (!SkillManager.loaded)
            {
                SkillManager.Instance.Initial();
            }
            mine.RecalBaseAbilities();
            opp.RecalBaseAbilities();
            int power = config.GetMyConfig<int>("Stat_Power");
            float speed = config.GetMyConfig<float>("Att_BallSpeed_Max");

            SkillManager.Instance.UseAbility(1, 3);
            Assert.Equal(power + 20, config.GetMyConfig<int>("Stat_Power"));
            Assert.True(config.GetMyConfig<float>("Att_BallSpeed_Max") > speed);
            SkillManager.Instance.ReciveMessage(new ClientInnerMsg(OPCODE_GAME.MsgPlayRoundAnimation));
            Assert.Equal(power, config.GetMyConfig<int>("Stat_Power"));
            Assert.Equal(speed, config.GetMyConfig<float>("Att_BallSpeed_Max"));

            data.OppPassion = 50;
            SkillManager.Instance.ReciveMessage(new UseSkillMsg { SkillId = 6, SkillLevel = 2 });
            Assert.Equal(speed * 0.85f, config.GetMyConfig<float>("Att_BallSpeed_Max"), 4);
            Assert.Equal(30, data.OppPassion);
            SkillManager.Instance.ReciveMessage(new ClientInnerMsg(OPCODE_GAME.MsgPlayRoundAnimation));
            Assert.Equal(speed, config.GetMyConfig<float>("Att_BallSpeed_Max"));

            // A skill of two groups: once the first is over, the second gets the message that it waits for.
            var onShot = new MechanismBase { TriggerMsg = OPCODE_GAME.MsgBallShooted };
            var chained = new Skill { MechanismGroups = { new MechanismGroup(), new MechanismGroup() } };
            chained.MechanismGroups[0].AddMechanism(new MechanismBase { TriggerMsg = OPCODE_GAME.MsgUseSkill });
            chained.MechanismGroups[1].AddMechanism(onShot);
            chained.ReciveMessage(new ClientInnerMsg(OPCODE_GAME.MsgUseSkill));
            chained.ReciveMessage(new ClientInnerMsg(OPCODE_GAME.MsgBallShooted));
            Assert.True(onShot.IsOver);
        }
        finally
        {
            entities.RemoveEntity(mine);
            entities.RemoveEntity(opp);
            if (oldMine != null) entities.RegisterEntity(oldMine);
            if (oldOpp != null) entities.RegisterEntity(oldOpp);
            data.AllStadiumsData = oldStadiums;
            data.stadiumId = oldStadiumId;
            data.OppPlayerMsg = oldOppMsg;
            Object.Destroy(CameraManager.Instance.gameObject);
            CameraManager.Instance = oldCameras;
            GameConfigurations.Instance.RevertMyConfigToGlobal();
            GameConfigurations.Instance.RevertOppConfigToGlobal();
            Object.Destroy(root);
            PlayerLoop.RunFrame();
        }
    }

    // A player entity on an inactive object, registered, with no model.
    static Player Player(GameObject root, Etype type, bool keeper)
    {
        var go = new GameObject(type.ToString());
        go.transform.SetParent(root.transform);
        var player = go.AddComponent<Player>();
        player.PlayerType = type;
        player.IsKeeper = keeper;
        EntityManager.Instance.RegisterEntity(player);
        return player;
    }
}
