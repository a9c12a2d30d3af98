/// <summary>
/// Shared string names for tags and a head mesh; the fields are static but assignable.
/// </summary>
public class Tags
{
    public static string NeedSearch = "NeedSearch";

    public static string PlayerModel = "PlayerModel";

    public static string BallModel = "BallModel";

    public static string MeshHead = "head";
}
