/*
 * An entity whose type comes from the public FanType field.
 */
using SelveNo;

public class Fan : Entity
{
    public Etype FanType;
    public override Etype GetEntityType()
    {
        return FanType;
    }
}
