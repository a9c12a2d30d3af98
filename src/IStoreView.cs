/// <summary>
/// Store view contract that is handed a StorePart through OnOtherShow.
/// </summary>
public interface IStoreView
{
    void OnOtherShow(StorePart part);
}
