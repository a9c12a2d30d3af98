/// <summary>
/// Identifiers for views, app states, rarity, sounds, store sections and skill owners. Most number
/// implicitly from 0; Rarity and SoundID.None set explicit values, and two enums give one value a
/// second name.
/// </summary>
public enum ViewID
{
    LoadView,
    LoginView,
    MainView,
    AbilitiesView,
    MatchView,
    RoundPreviewView,
    RoundResultView,
    ResultView,
    LocalLoopGameView,
    LocalLoopGameView2,
    LocalLoopGameView3
    , GameView,
    GameView2,
    SkillView,
    RobotGameView,
    RankingView,
    RankingView1,
    StadiumsView,
    PlayerShowView,
    EmailView,
    HeadBgView,
    StoreView,
    CourtPreview,
    LeagueResultView,
    PlayerInfoView,
    WeekLeagueResultView1,
    WeekLeagueResultView2,
    WeekLeagueResultView3,
    WeekLeagueResultView4,
}

namespace RALVITIA
{
    public enum ApplicationState
    {
        Pause,
        Running,
        // Never set: Game.OnRenderUpdate skips the frame when it is.
        AS_NONE,
        // Stop is the other name for Pause: Application.Update skips the game while paused.
        Stop = Pause,
    }
}

/// <summary>
/// Values are not in declaration order: sorted numerically they run BASIC 1, EPIC 7, RARE 8, COMMON
/// 10. They equal EquipRarity's numbers, so a cast between the two enums keeps the name.
/// </summary>
public enum Rarity
{
    BASIC = 1,
    COMMON = 10,
    RARE = 8,
    EPIC = 7,
}

public enum SpectatorType
{
    UtilityMan,
    Actor
}

public enum SoundID
{
    None = 0,
    Ball_Hit_Bar,
    Ball_Hit_Net,
    Bg_Chant1,
    Bg_Chant2,
    Bg_Menu,
    Bg_Stadium,
    Button_In,
    Fail1,
    Fail2,
    Gk_Jump,
    Gk_Save_Ball1,
    Gk_Save_Ball2,
    Hint,
    Hit_Fireball,
    Kick_Ball,
    Match_Over,
    Matched,
    Matching,
    Staminadown,
    Staminaup,
    Success1,
    Success2,
    Tomato_Crack,
    Unlockability,
    UseAbility,
    Whistle,
    trophy_open
}


public enum StorePart
{
    ActiveStore,
    DailyStore,
    TreasureBox,
    BallStore,
    GlovesStore,
    GemStore,
    GoldStore,
}

/// <summary>
/// The seven members are in the same order as StorePart, so casting by number pairs ActiveStore
/// with ACTIVITY, on through GoldStore with GOLD.
/// </summary>
public enum StoreItem
{
    ACTIVITY,
    DAILYSTORE,
    CHEST,
    BALL,
    GLOVES,
    GEM,
    GOLD,
}

public enum TipType
{
    GoBuyGem,
    Refresh,
    Consumables
}

public enum SkillUser
{
    MyPlayer,
    OppPlayer,
    /// <summary>
    /// My shares 0 with MyPlayer, so a switch cannot list both as separate cases.
    /// </summary>
    My = MyPlayer
}
