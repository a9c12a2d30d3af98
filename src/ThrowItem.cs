/*
 * Moves a thrown entity toward a target and reports when it hits an entity of the chosen type.
 * Steup stores the target, flight time and target type. Throw must follow to compute the launch
 * and start the flight, and Destroy stops the item and removes it from EntityManager and the
 * scene.
 */
using UnityEngine;
using SelveNo;


public class ThrowItem : Entity {
    public float ThrowItemFlyTime{ get; set; }
    public float Radius{ get; set; }
	public override Etype GetEntityType()
    {
        return Etype.ThrowItem;
	}

    public Vector3 target;
    SelveNo.Etype targetEtype;
    bool startFly = false;
    bool needCollideTest = false;

    public bool NeedStop {get;set;}

    public void Steup(Vector3 targetPos, float flyTime, Etype targetEntitytype)
    {
		target = targetPos;
		ThrowItemFlyTime = flyTime;
		targetEtype = targetEntitytype;
    }

	public void Throw()
    {
        var timeLimit = 0.001f;
        var targetPos = target;
		// A target of exactly zero is replaced by a goal position picked from a random value
		// between 0 and 1.
		if(targetPos == Vector3.zero)
		{
            targetPos = AITool.GenerateGoalInnerPos(UnityEngine.Random.Range(0.0f, 1.0f));
		}
		Vector3 destSpeed = (targetPos - GetPosition());

        // The w component of the result becomes the z acceleration, and the result itself is
        // assigned as Speed.
        Vector4 speedAndAcc = AITool.CalSpeedByTimeAndHeight(destSpeed, ThrowItemFlyTime, 1000, 0);
		Acceleration = new Vector3(0, 0, speedAndAcc.w);
		Speed = speedAndAcc;
        needCollideTest = true;
		startFly = true;
    }

    public override void OnFixedUpdate(uint deltaTime)
    {
		if(!startFly)
		{
			return;
		}
		// While NeedStop is set, the item neither moves nor tests collisions, but the flight is
		// not ended.
		if(NeedStop)
		{
			return;
		}

		base.OnFixedUpdate(deltaTime);
        UpdateEntity(deltaTime);

        if(!needCollideTest)
        {
            return;
		}
        var itr = EntityManager.Instance.GetEntityEnumerator();
        while(itr.MoveNext())
        {
            // The ball entity is skipped in collision tests.
            if(itr.Current.Key == Etype.Ball)
            {
                continue;
            }
            var type = itr.Current.Key;
            var polys = itr.Current.Value.GetAllPolygonColliders();
			foreach (var poly in polys) 
            {
                bool deg90 = false;
                Vector3 coll = Vector3.zero;
                Vector3 speedAfterColl;
                var collided = Collide(poly, Radius, ref deg90, ref coll, out speedAfterColl);
				if(collided)
				{
					Debug.Log("collide");
				}


                // Hits on entities of other types are only logged. The first hit on targetEtype
                // dispatches MsgThrowItemHit once and turns off further tests, while the item
                // keeps flying.
                if(collided && type == targetEtype)
                {
					var hitMsg = new ClientInnerMsg(OPCODE_GAME.MsgThrowItemHit);
					Singleton<MessageDispatcher>.Instance.DispatchMessage(hitMsg);
					needCollideTest = false;
					return;
				}
            }
        }
    }

    public void Destroy()
    {
        startFly = false;
        needCollideTest = false;
        EntityManager.Instance.RemoveEntity(this);
        GameObject.Destroy(this.gameObject);     
    }
}
