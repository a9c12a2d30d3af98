/*
 * Tracks whether any camera currently renders this object, using Unity's visibility callbacks.
 */
using UnityEngine;

public class CheckVisible : MonoBehaviour
{
    public bool Visible { get; set; }

    void OnBecameInvisible()
    {
        Visible = false;
    }

    void OnBecameVisible()
    {
        Visible = true;
    }

}
