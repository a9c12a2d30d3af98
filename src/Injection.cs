/*
 * Serializable pair of a name and a GameObject reference.
 */
using System;
using UnityEngine;
using XLua;


[Serializable]
public class Injection
{
    public string name;
    public GameObject value;
}
