/*
 * Declares a parameterless callback type with no return value, usable as an event or multicast
 * delegate.
 */
using UnityEngine;

namespace SGF.Unity
{
    public delegate void MonoUpdaterEvent();
}
