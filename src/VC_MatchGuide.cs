/// <summary>
/// A guide view component that reports its type as the match guide.
/// </summary>
public class VC_MatchGuide : ViewComponetGuideBase
{
    public override void Intial(params object[] paras)
    {
        base.Intial();
    }

    protected override GuideType GetGuideType()
    {
        return GuideType.MatchGuide;
    }
}
