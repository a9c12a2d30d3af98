/// <summary>
/// Four image kinds numbered 0 to 3; Max equals their count, 4.
/// </summary>
public enum ImageType
{
    boy1 = 0,
    boy2,
    girl1,
    girl2,
    Max
}
