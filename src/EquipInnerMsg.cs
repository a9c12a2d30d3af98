/// <summary>
/// Five id keys numbered 0 to 4, from EquipId to FacadeId.
/// </summary>
public enum EquipInnerMsg
{
    EquipId,
    SourceId,
    ReplacedId,
    ItemId,
    FacadeId
}
