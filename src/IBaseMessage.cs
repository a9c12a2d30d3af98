/// <summary>
/// A message handed to an IDelegateHandle.
/// </summary>
public interface IBaseMessage
{
}
