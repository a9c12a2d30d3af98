/*
 * ShowHintText accepts a message, but its body is empty.
 */
using UnityEngine;

public class HintText
{
    public HintText()
    {
     
    }

    public static void ShowHintText(string text)
    {
    }
}
