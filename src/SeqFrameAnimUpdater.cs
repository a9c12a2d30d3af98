/*
 * Each frame, accumulates elapsed time and forwards the frame delta and running total to
 * SpectatorManager.
 */
using UnityEngine;

public class SeqFrameAnimUpdater : MonoBehaviour
{
    float totalTime;

    private void Update()
    {
        totalTime += Time.deltaTime;
        SpectatorManager.Instance.Update(Time.deltaTime, totalTime);
    }
}
