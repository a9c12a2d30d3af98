// Stand-in for the RapidBlurEffect camera image effect: blurs the camera image; renders nothing here.
using UnityEngine;

public class RapidBlurEffect : MonoBehaviour
{
}
