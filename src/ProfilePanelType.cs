/// <summary>
/// The panels of PlayerShowView, in tab order: home kit, away kit, base look.
/// </summary>
public enum ProfilePanelType
{
    HomeProfilePanel,
    VisitProfilePanel,
    BaseFacadePanel,
}
