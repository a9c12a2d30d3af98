/*
 * Plays audio clips loaded from Audio/ plus the lowercased SoundID name. It uses one background
 * AudioSource and a growing pool of hint sources, all under a "Sounds" object built on the first
 * Play. Clips are cached in allAudioClips, filled by Initial for every SoundID and by Play when an
 * id is missing. A sound counts as playing when a playing source's clip name equals the lowercased
 * id, so asset names must match the enum names in lower case.
 */
using System.Collections.Generic;
using System;
using UnityEngine;


public class SoundsManger : Singleton<SoundsManger>
{
    private Dictionary<SoundID, AudioClip> allAudioClips = new Dictionary<SoundID, AudioClip>();
    private GameObject audioSourceObj;
    // 基础路径
    private const string SoundBasePath = "Audio/";
    //背景AudioSource
    private AudioSource bgAudioSource;
    //提示AudioSource
    private List<AudioSource> hintAudioSources = new List<AudioSource>();
    /// <summary>
    /// Set whenever a background clip starts; stopping the music does not clear it.
    /// </summary>
    public SoundID CurrentBgSound { get; set; }

    public void Initial()
    {
        foreach (var item in Enum.GetValues(typeof(SoundID)))
        {
            SoundID id = (SoundID)item;
            AudioClip clip = ResourceManager.Instance.Load<AudioClip>(SoundBasePath + id.ToString().ToLower());
            // Calling Initial twice throws here on the duplicate key.
            allAudioClips.Add(id, clip);
        }
    }

    /// <summary>
    /// 播放音效
    /// </summary>
    public void Play(SoundID soundId, bool loop = false, bool isBg = false)
    {
        if (!allAudioClips.ContainsKey(soundId))
        {
            AudioClip clip = ResourceManager.Instance.Load<AudioClip>(SoundBasePath + soundId.ToString().ToLower());
            if (clip == null)
            {
                Debug.LogError("clip:" + soundId + " doesnt exist");
            }
            // A clip that failed to load is still cached as null, so later calls do not retry
            // loading it.
            allAudioClips.Add(soundId, clip);
        }

        // Only the first hint source is created here; GetIdelAudioSource adds more when all are
        // busy.
        if (audioSourceObj == null)
        {
            audioSourceObj = new GameObject("Sounds");
            GameObject hintObj = new GameObject("HintSoundSource");
            hintObj.transform.SetParent(audioSourceObj.transform);
            GameObject bgObj = new GameObject("BgSound");
            bgObj.transform.SetParent(audioSourceObj.transform);
            hintAudioSources.Add(hintObj.AddComponent<AudioSource>());
            bgAudioSource = bgObj.AddComponent<AudioSource>();
        }
        bool isMusicBg;
        // Music already playing on the background source is left running, even when isBg is false.
        // A hint sound already playing is stopped on every hint source and restarted from the
        // beginning.
        if (IsSoundPlaying(soundId, out isMusicBg))
        {
            if (isMusicBg)
            {
                return;
            }
            else //is hint sound
            {
                Stop(soundId);
            }
        }
        if (isBg)
        {
            // Replaces whatever the background source was playing.
            bgAudioSource.clip = allAudioClips[soundId];
            bgAudioSource.loop = loop;
            bgAudioSource.Play();
            CurrentBgSound = soundId;
        }
        else
        {
            AudioSource source = GetIdelAudioSource();
            source.clip = allAudioClips[soundId];
            source.loop = loop;
            source.Play();
        }
    }

    /// <summary>
    /// Returns the first idle hint source. When all are busy it adds another AudioSource to the
    /// same GameObject, so the pool grows to match peak overlap and never shrinks.
    /// </summary>
    private AudioSource GetIdelAudioSource()
    {
        bool createNew = false;
        for (int i = 0; i < hintAudioSources.Count; i++)
        {
            if (!hintAudioSources[i].isPlaying)
            {
                createNew = true;
                return hintAudioSources[i];
            }
        }
        if (!createNew)
        {
            AudioSource source = hintAudioSources[0].transform.gameObject.AddComponent<AudioSource>();
            hintAudioSources.Add(source);
            return source;
        }
        Debug.LogError("code shoudnt reach  this point");
        return null;

    }

    /// <summary>
    /// Scans every hint source and then the background source, so isBg ends up true whenever the
    /// background source is playing the sound, even if a hint source also is.
    /// </summary>
    public bool IsSoundPlaying(SoundID soundid, out bool isBg)
    {
        bool playing = false;
        isBg = false;
        foreach (var item in hintAudioSources)
        {
            if (item.clip != null && item.clip.name.Equals(soundid.ToString().ToLower()) && item.isPlaying)
            {
                playing = true;
                isBg = false;
            }
        }
        if (bgAudioSource != null && bgAudioSource.clip != null && bgAudioSource.clip.name.Equals(soundid.ToString().ToLower()) && bgAudioSource.isPlaying)
        {
            playing = true;
            isBg = true;
        }
        return playing;
    }

    /// <summary>
    /// Same test without reporting which source is playing the sound.
    /// </summary>
    public bool IsSoundPlaying(SoundID soundid)
    {
        bool playing = false;
        foreach (var item in hintAudioSources)
        {
            if (item.clip != null && item.clip.name.Equals(soundid.ToString().ToLower()) && item.isPlaying)
            {
                playing = true;
            }
        }
        if (bgAudioSource != null && bgAudioSource.clip != null && bgAudioSource.clip.name.Equals(soundid.ToString().ToLower()) && bgAudioSource.isPlaying)
        {
            playing = true;
        }
        return playing;
    }
    /// <summary>
    /// 停止某个音效
    /// </summary>
    public void Stop(SoundID soundid)
    {
        foreach (var item in hintAudioSources)
        {
            if (item.clip != null && item.clip.name.Equals(soundid.ToString().ToLower()) && item.isPlaying)
            {
                item.Stop();
            }
        }
    }

    /// <summary>
    /// 停止所有音效，包括背景音乐
    /// </summary>
    public void StopAllSounds()
    {
        // Every hint source is stopped whether or not it is playing.
        foreach (var item in hintAudioSources)
        {
            item.Stop();
        }
        if (bgAudioSource != null && bgAudioSource.isPlaying)
        {
            bgAudioSource.Stop();
        }
    }

    /// <summary>
    /// 停止当前背景音乐
    /// </summary>
    public void StopBgSound()
    {
        if (bgAudioSource != null && bgAudioSource.isPlaying)
        {
            bgAudioSource.Stop();
        }
    }
}
