/*
 * Plays the "play" state whenever the object is enabled, and turns off the Animator while it is
 * disabled.
 */
using UnityEngine;

public class CanUpgradeAnimation : MonoBehaviour
{

    Animator ani;

    string name;

    void Awake()
    {
        ani = GetComponent<Animator>();
    }

    void OnEnable()
    {
        ani.enabled = true;
        ani.Play("play");
    }

    void OnDisable()
    {
        ani.enabled = false;
    }
}
