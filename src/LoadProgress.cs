/*
 * Counts loading steps in a static counter clamped to 0..17 and reports it scaled: after 9 steps,
 * 9 / 17 / 0.9 ≈ 0.59.
 */
using UnityEngine;

public class LoadProgress:Singleton<LoadProgress>
{
    static float AllProgress = 17;
    static float currentProgrss;

    public void MoveForward()
    {
        currentProgrss++;

        currentProgrss = Mathf.Clamp(currentProgrss, 0, AllProgress);
    }

    public float GetNormalizedProgress()
    {
        return currentProgrss / AllProgress / 0.9f;
    }
}
