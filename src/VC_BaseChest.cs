/*
 * Empty virtual hooks that chest widgets override for setup, per-second ticks and state changes.
 */
using UnityEngine;
using SelveNo;

public class VC_BaseChest : MonoBehaviour
{

	public const string SHOW_PARENT = "ChestsInfoShow";

	public virtual void Init()
	{
	}

	public virtual void onSecondTick(long now)
	{
	}

	public virtual void onStateUpdate(uint id, long now)
	{
	}

}
