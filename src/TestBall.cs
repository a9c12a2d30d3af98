/*
 * A ball entity that reports its type as Ball, derives its radius from the mesh's x half-extent
 * times COORDINATE_SCALE, and on Awake takes as shooter the Player on the object named "Keeper".
 */
using UnityEngine;
using SelveNo;

public class TestBall : Entity
{
    public override Etype GetEntityType()
    {
        return Etype.Ball;
    }

    public float BallRadius
    {
        get
        {
            // The mesh bounds are read again on every access.
            return GetComponent<MeshFilter>().mesh.bounds.extents.x * Constants.COORDINATE_SCALE;
        }
    }

    public Player shooter;

    void Awake()
    {
      shooter =  GameObject.Find("Keeper").GetComponent<Player>();
    }

	void Update ()
    {

    }
}
