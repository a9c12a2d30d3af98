/*
 * On every frame, advances the spectator and chest managers by Time.deltaTime.
 */
using UnityEngine;

public class Updater:MonoBehaviour
{
	float totalTime = 0;
	void Update()
	{
		totalTime += Time.deltaTime;
		SpectatorManager.Instance.Update(Time.deltaTime, totalTime);
		ChestManager.Instance.Update(Time.deltaTime);
	}
}
