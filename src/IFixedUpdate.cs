/// <summary>
/// Fixed-step update hook that is given the elapsed time as an unsigned integer.
/// </summary>
public interface IFixedUpdate
{
	void OnFixedUpdate(uint deltaTime);
}
