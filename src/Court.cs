using SelveNo;

/// <summary>
/// The pitch. VC_Load puts it on the DummyCourt dummy; its ground is the plane z = 0 that the ball
/// bounces on.
/// </summary>
public class Court : Entity
{
    public override Etype GetEntityType()
    {
        return Etype.Court;
    }
}
