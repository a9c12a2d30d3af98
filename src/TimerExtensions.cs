/*
 * Lets a MonoBehaviour register a Timer, passing itself as the final argument to Timer.Register.
 */
using System;
using UnityEngine;

public static class TimerExtensions
{
    public static void AttachTimer(this MonoBehaviour behaviour, float duration, Action onComplete, string name = null, Action<float> onUpdate = null, bool isLooped = false, bool useRealTime = false)
    {
        Timer.Register(duration, onComplete, name, onUpdate, isLooped, useRealTime, behaviour);
    }
}
