/// <summary>
/// Collider contract exposing a settable name and a settable trigger flag.
/// </summary>
public interface ICollider
{
    string Name { get; set; }
    bool IsTrigger { get; set; }
}
