/*
 * Seat marker: SpectatorManager sets imageType, and spectators read it.
 */
using UnityEngine;

public class VC_SpectatorType:MonoBehaviour
{
	public ImageType imageType;
}
