/// <summary>
/// Value pair of an unsigned id and rank; both default to zero.
/// </summary>
public struct EquipingData
{
    public uint id;
    public uint rank;
}
