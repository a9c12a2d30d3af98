/// <summary>
/// Callbacks for the success of a replace and an upgrade, plus a data refresh.
/// </summary>
public interface IOperate
{
	void Replaced(bool successed);

	void Upgraded(bool successed);

	void UpdateData();
}
