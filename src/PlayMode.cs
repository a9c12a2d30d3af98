/*
 * Two-value mode, Normal (0) or Loop (1); Normal is the default value of an unset PlayMode field.
 */
using UnityEngine;
using DG.Tweening;

public enum PlayMode
{
    Normal,
    Loop,
}
