/*
 * A MonoBehaviour whose Start and Update hooks are both empty.
 */
using UnityEngine;

public class VC_LeagueResultView : MonoBehaviour
{

	void Start ()
	{
	}
	
	void Update ()
	{
		
	}
}
