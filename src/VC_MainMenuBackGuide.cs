/*
 * Ends the back-to-main-menu guide as soon as it is initialised: it marks the guide finished,
 * stops the beginner tutorial and hides itself. A second path highlights the fans panel and then
 * the ranking button with a click-hint particle. Each highlight re-attaches that particle every
 * half second while its flag stays set. Confirming the ranking prompt clears the flag, stops the
 * last particle and finishes the guide the same way Intial does.
 */
using UnityEngine;

public class VC_MainMenuBackGuide : ViewComponetGuideBase {
    private VC_MainMenu mainMenu;

    private bool highLightFans;
    private bool highLightLeaderboard;

    /// <summary>
    /// Each of these holds only the particle from the latest attach, because every loop pass
    /// overwrites it.
    /// </summary>
    private ParticleSystem hintLeaderBoardPar;
    private ParticleSystem hintFansPar;

    public override void Intial(params object[] paras) {
        base.Intial();
        GuideOver = true;
        Game.Instance.StopBeginerTutorial();
        gameObject.SetActive(false);
    }

    private void OnExitHintFans() {
        StartCoroutine(HighLightLeaderboard());
    }

    private System.Collections.IEnumerator HighLightLeaderboard() {
        // Clearing the fans flag lets the HighLightFans loop exit after its current half-second
        // wait.
        highLightFans = false;
        if (hintFansPar != null) {
            hintFansPar.Stop();
        }
        // Waits one frame before the leaderboard hint and prompt start.
        yield return null;
        highLightLeaderboard = true;
        var rankingButton = mainMenu.transform.FindChildRecursive("RankingButton");
        PromptBox.Show(TextManager.Instance["TXT_00011"][0], TextManager.Instance["TXT_00012"], OnExitHintRaning);
        while (highLightLeaderboard) {
            yield return new WaitForSeconds(0.5f);
            hintLeaderBoardPar = Effects.Instance.AttachParticle(EffectID.UIClickHint, rankingButton.gameObject);
        }
    }

    private void OnExitHintRaning() {
        highLightLeaderboard = false;
        if (hintLeaderBoardPar != null) {
            hintLeaderBoardPar.Stop();
        }
        GuideOver = true;
        Game.Instance.StopBeginerTutorial();
        gameObject.SetActive(false);
    }

    private System.Collections.IEnumerator HighLightFans() {
        highLightFans = true;
        var fansBg = mainMenu.transform.FindChildRecursive("Fans").Find("bg");

        while (highLightFans) {
            yield return new WaitForSeconds(0.5f);
            hintFansPar = Effects.Instance.AttachParticle(EffectID.UIClickHint, fansBg.gameObject);
        }
    }

    public override bool NeedInitial {
        get {
            base.Intial();
            // True only once Game.Instance.HavePlayOnce is set.
            if (Game.Instance.HavePlayOnce)
                return true;
            return false;
        }
    }

    protected override GuideType GetGuideType() {
        return GuideType.MainMenuBackGuide;
    }
}
