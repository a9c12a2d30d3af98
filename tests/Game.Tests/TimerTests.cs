/*
 * Drives Timer through PlayerLoop, which advances time by the given seconds, and checks one-shot
 * firing, looping, cancelling by handle or name, and cancelling on owner destruction.
 */
using UnityEngine;
using Xunit;

[Collection("PlayerLoop")]
public class TimerTests
{
    /// <summary>
    /// An empty component, needed only as a MonoBehaviour owner for a timer.
    /// </summary>
    class Owner : MonoBehaviour
    {
    }

    [Fact]
    public void FiresOnceAfterItsDurationOfGameTime()
    {
        int fired = 0;
        Timer.Register(0.5f, () => fired++);
        // 0.45 s is short of the 0.5 s duration; the next 0.1 s brings the total to 0.55 s, past
        // it.
        PlayerLoop.RunSeconds(0.45f);
        Assert.Equal(0, fired);
        PlayerLoop.RunSeconds(0.1f);
        Assert.Equal(1, fired);
        PlayerLoop.RunSeconds(1f);
        Assert.Equal(1, fired);
    }

    [Fact]
    public void LoopedTimerFiresEveryDurationUntilCancelled()
    {
        int fired = 0;
        Timer timer = Timer.Register(0.2f, () => fired++, "Loop", null, true);
        // 0.7 s holds three whole 0.2 s periods, ending at 0.2, 0.4 and 0.6 s.
        PlayerLoop.RunSeconds(0.7f);
        Assert.Equal(3, fired);
        Timer.Cancel(timer);
        PlayerLoop.RunSeconds(1f);
        Assert.Equal(3, fired);
    }

    [Fact]
    public void CancelledByNameDoesNotFire()
    {
        bool fired = false;
        Timer.Register(0.2f, () => fired = true, "Chant");
        Assert.True(Timer.Contains("Chant"));
        Timer.Cancel(Timer.GetTimerByName("Chant"));
        Assert.False(Timer.Contains("Chant"));
        PlayerLoop.RunSeconds(0.5f);
        Assert.False(fired);
    }

    [Fact]
    public void DestroyedOwnerCancelsTheTimer()
    {
        bool fired = false;
        GameObject go = new GameObject("TimerOwner");
        Timer.Register(0.2f, () => fired = true, null, null, false, false, go.AddComponent<Owner>());
        Object.Destroy(go);
        PlayerLoop.RunSeconds(0.5f);
        Assert.False(fired);
    }
}
