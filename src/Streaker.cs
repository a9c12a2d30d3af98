/*
 * Generate and Clear have empty bodies, so this obstacle places and removes nothing.
 */
using SelveNo;
using RALVITIA;

public class Streaker : MonoBase, IObstacle, IFixedUpdate
{
    public void Generate(int level)
    {
    }

    public void Clear()
    {
    }
}
