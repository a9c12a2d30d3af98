using SelveNo;

/// <summary>
/// The pitch. VC_Load puts it on the DummyCourt dummy and registers it.
/// </summary>
public class Court : Entity
{
    public override Etype GetEntityType()
    {
        return Etype.Court;
    }
}
