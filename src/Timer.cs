using System;
using System.Collections.Generic;
using System.Diagnostics;
using UnityEngine;

/// <summary>
/// Calls onComplete once duration seconds have passed, and again every duration when looped.
/// Time is game time (Time.deltaTime) unless useRealTime is set. A hidden runner object ticks every
/// timer once a frame; onProgress gets the seconds elapsed in the current run. A timer given an
/// owner cancels itself once that owner is destroyed.
/// </summary>
public class Timer
{
    private static List<Timer> timers = new List<Timer>();
    private static Stopwatch realClock = Stopwatch.StartNew();
    private static double lastRealTime;

    private string name;
    private float duration;
    private bool isLooped;
    // Set once the timer has completed (not looped) or been cancelled; it never fires again.
    private bool isDone;
    private Action onComplete;
    private Action<float> onProgress;
    private bool useRealTime;
    private MonoBehaviour owner;
    private bool hasOwner;
    private float elapsed;

    public static Timer Register(float duration, Action onComplete = null, string name = null, Action<float> onProgress = null,
        bool isLooped = false, bool useRealTime = false, MonoBehaviour owner = null)
    {
        // Reading the runner creates it on first use.
        TimerRunner runner = TimerRunner.Instance;
        Timer timer = new Timer();
        timer.duration = duration;
        timer.onComplete = onComplete;
        timer.name = name;
        timer.onProgress = onProgress;
        timer.isLooped = isLooped;
        timer.useRealTime = useRealTime;
        timer.owner = owner;
        timer.hasOwner = owner != null;
        timers.Add(timer);
        return timer;
    }

    public static void Cancel(Timer timer)
    {
        if (timer != null)
        {
            timer.Cancel();
        }
    }

    public static bool Contains(string name)
    {
        return GetTimerByName(name) != null;
    }

    /// <summary>
    /// The first running timer registered with this name, or null.
    /// </summary>
    public static Timer GetTimerByName(string name)
    {
        return timers.Find(t => !t.isDone && t.name == name);
    }

    public void Cancel()
    {
        isDone = true;
    }

    private void Tick(float deltaTime)
    {
        if (isDone)
        {
            return;
        }
        // A destroyed owner compares equal to null.
        if (hasOwner && owner == null)
        {
            Cancel();
            return;
        }
        elapsed += deltaTime;
        if (onProgress != null)
        {
            onProgress(Mathf.Min(elapsed, duration));
        }
        if (elapsed >= duration)
        {
            // Marked done before the call, so a callback that throws does not fire every frame.
            if (isLooped)
            {
                elapsed -= duration;
            }
            else
            {
                isDone = true;
            }
            if (onComplete != null)
            {
                onComplete();
            }
        }
    }

    private static void TickAll()
    {
        double now = realClock.Elapsed.TotalSeconds;
        float realDelta = (float)(now - lastRealTime);
        lastRealTime = now;
        // A copy, so timers registered by a callback start on the next frame.
        foreach (Timer timer in timers.ToArray())
        {
            timer.Tick(timer.useRealTime ? realDelta : Time.deltaTime);
        }
        timers.RemoveAll(t => t.isDone);
    }

    private class TimerRunner : MonoSingleton<TimerRunner>
    {
        void Update()
        {
            TickAll();
        }
    }
}
