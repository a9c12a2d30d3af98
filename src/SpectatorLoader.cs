/*
 * Sets this object's transform as the spectator root, then starts spawning spectators.
 */
using UnityEngine;

public class SpectatorLoader:MonoBehaviour
{
	void Awake()
	{
		SpectatorManager.Instance.SetLoader(this, transform);
		Load();
	}
	
	public void Load()
	{
		StartCoroutine(SpectatorManager.Instance.CollectAllSpectatorTypes());
	}
}
