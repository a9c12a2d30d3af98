/*
 * While the first touch is held, moves this object each frame to the touch point projected 5 units
 * in front of the main camera, so the object follows the finger.
 */
using UnityEngine;

public class TestTrail : MonoBehaviour
{

    private TrailRenderer trailRenderer;
	void Start ()
    {
	    
	}
    bool slide;
	void Update ()
    {
        if (Input.touchCount == 0)
        {
            return;
        }
        if (Input.GetTouch(0).phase == TouchPhase.Began)
        {
            // slide is set on Began and cleared on Ended; a Canceled phase leaves it set.
            slide = true;
        }
        if (Input.GetTouch(0).phase == TouchPhase.Ended)
        {
            slide = false;
        }
	    if (slide)
        {
            ShowFingerTrail();
        }
	}

    private void ShowFingerTrail()
    {
        var v = Vector3.zero;

        // The z value of 5 is the distance from the camera at which the screen point is placed.
        v = Camera.main.ScreenToWorldPoint(new Vector3(Input.GetTouch(0).position.x, Input.GetTouch(0).position.y, 5));
        transform.position = v;
    }

}
