/// <summary>
/// Single method, Updata, that takes an unsigned id.
/// </summary>
public interface IUpdate
{
	void Updata(uint id);
}
