/// <summary>
/// Extends IFixedUpdate with Generate, taking an integer level, and Clear.
/// </summary>
public interface IObstacle : IFixedUpdate
{
    void Generate(int level);
    void Clear();
}
