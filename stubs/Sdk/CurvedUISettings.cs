// Stand-in for the CurvedUI package (CurvedUISettings): bends a canvas; renders nothing here.
using UnityEngine;

public class CurvedUISettings : MonoBehaviour
{
    public int Angle { get; set; }
}
