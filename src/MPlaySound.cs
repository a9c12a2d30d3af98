/*
 * Plays one sound named in config and has no Revert of its own.
 */
using SelveNo;

public class MPlaySound : MechanismBase
{
    protected override void Apply()
    {
        base.Apply();

        string soundName = GetConig<string>("soundName");
        // An empty name logs an error and plays nothing, although IsOver is already true from
        // base.Apply.
        if(string.IsNullOrEmpty(soundName))
        {
            UnityEngine.Debug.LogError("sound name is empty");
            return;
        }

        SoundID sound =
            (SoundID)System.Enum.Parse(typeof(SoundID), soundName, true);
        Singleton<SoundsManger>.Instance.Play(sound);
    }
}
