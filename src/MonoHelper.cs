using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Runs coroutines for code that is not a MonoBehaviour, on a hidden runner object made on first
/// use.
/// </summary>
public static class MonoHelper
{
    public static Coroutine StartCoroutine(IEnumerator routine)
    {
        return CoroutineRunner.Instance.StartCoroutine(routine);
    }

    public static void StopCoroutine(Coroutine routine)
    {
        CoroutineRunner.Instance.StopCoroutine(routine);
    }

    public static void StopCoroutine(List<Coroutine> routines)
    {
        foreach (Coroutine routine in routines)
        {
            if (routine != null)
            {
                StopCoroutine(routine);
            }
        }
    }

    private class CoroutineRunner : MonoSingleton<CoroutineRunner>
    {
    }
}
