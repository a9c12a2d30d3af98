/*
 * Logs the string of each animation event it receives. At start it logs a vector reflected off a
 * normal that has been rotated part of the way from -X toward -Y.
 */
using UnityEngine;

public class Test : MonoBehaviour
{
    public AnimationCurve curve;
    public Player player;

    Quaternion start;
    Quaternion end;

	void Start ()
    {
        var vin = new Vector3(1.0f,-1.0f,0);

        float t = 0.3f;

        float T = 0.5f;

        var unit = new Vector3(-1.0f, 0.0f, 0);
        var ggs = new Vector3(0, -1.0f, 0);
        var quat = Quaternion.FromToRotation(unit,ggs);
        // The fraction is 0.3*0.25/0.5 = 0.15, so the normal turns 15% of the 90° from -X toward
        // -Y, which is 13.5°.
        quat =Quaternion.Slerp(Quaternion.identity, quat, t*0.25f/T);
        var n = quat * unit;
        n = n.normalized;
        vin = Vector3.Reflect(vin, n);
        Debug.Log(vin);
    }

    void OnLaLa()
    {
    }

    void OnAnimationEvent(string pa)
    {
        Debug.Log(pa);
    }
    
	void Update ()
    {
    }
}
