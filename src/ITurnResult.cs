/// <summary>
/// Single callback that receives a boolean result.
/// </summary>
public interface ITurnResult
{
	void TurnResult(bool result);
}
