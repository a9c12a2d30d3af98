/*
 * 纹理序列帧动画
 */


using System;
using UnityEngine;

/// <summary>
/// A frame range inside one texture: startFrameIndex is its first frame and length its frame count,
/// as passed to SequenceFrameAnimEx.Play by Spectator.
/// </summary>
public class AnimEx
{
    public Texture2D tex;
    public int startFrameIndex;
    public int length;
}

/// <summary>
/// Steps a frame counter over a range and writes the absolute frame number to the material property
/// _Index, rather than swapping textures. Play arms it, the owner's per-frame Update call advances
/// it, and Stop fires onComplete.
/// </summary>
public class SequenceFrameAnimEx
{
    private  int currentMainFrame = 0;
    private  float currentFrameTime = 0f;
    private  float durtionTime = 0f;
    #region PublicAttr
    public float perFrameTime
    {
        get
        {
            return _perFrameTime;
        }
        set
        {
            _perFrameTime = value;
        }
    }
    public PlayMode playMode = PlayMode.Normal;
    #endregion
    #region PrivateAttr
    private Texture2D mainTex;
    private int _mainFrameLength = -1;
    public int mainTexLength
    {
        get
        {
            return _mainFrameLength;
        }
        set
        {
            _mainFrameLength = value;
        }
    }
    private Renderer renderer;

    private AnimationState state = AnimationState.Stop;
    private bool haveDurtionTime = false;
    private bool toEnd = false;
    private bool isEndFrame;
    private bool isBackPlay;
    private MaterialPropertyBlock propBlock = new MaterialPropertyBlock();
    private float _perFrameTime = 0.033f;
    private int startFrameIndex;
    private int animLength;
    #endregion

    /// <summary>
    /// The setter is public and the getter private. Play clears the callback, so assign it on the
    /// object Play returns, as in x.Play(...).onComplete = ...
    /// </summary>
    public System.Action onComplete
    {
        private get;
        set;
    }

    public SequenceFrameAnimEx(Renderer renderer, Texture2D mainTexture)
    {
        this.renderer = renderer;
    }

    /// <summary>
    /// The color only reaches the renderer when SetCurrentFrame next calls SetPropertyBlock, that
    /// is, on the next frame step.
    /// </summary>
    public void SetClothColor(Color c)
    {
        propBlock.SetColor("_Color", c);
    }

    /// <summary>
    /// 开始序列帧动画播放
    /// </summary>
    /// <param name="playMode">播放模式（正常，倒放，循环）</param>
    /// <param name="durtion">动画播放时间(为-1时使用原速播放)</param>
    /// <param name="toEnd">是否到达终止帧停止播放(true:到达终止帧停止播放  false:到达持续时间停止播放只有loop时候为true)</param>
    /// <param name="isBackPlay">反方向播放动画</param>
    public SequenceFrameAnimEx Play(int startFrameIndex,int length, PlayMode mode = PlayMode.Normal, float durtion = -1, bool toEnd = false, bool isBackPlay = false, int offset = 0)
    {
        // Clearing the callback first stops the previous clip's onComplete from firing when this
        // clip ends.
        this.onComplete = null;
        this.startFrameIndex = startFrameIndex;
        this.animLength = length;
        this.playMode = mode;
        this.toEnd = toEnd;
        this.isBackPlay = isBackPlay;
        this.durtionTime = durtion;
        // Forcing Stop makes Play(offset) rewind to offset even when a clip is running or paused.
        this.state = AnimationState.Stop;
        Play(offset);
        return this;
    }
    public void Play(int offset)
    {
        // Only a stopped clip is rewound. After Pause, Play(offset) resumes from the current frame
        // and ignores offset.
        if (state == AnimationState.Stop)
        {
            if (isBackPlay == false)
            {
                // Starts one frame before offset because NextFrame steps before it draws; offset 0
                // gives -1, and the first step shows frame 0.
                currentMainFrame = offset - 1;
            }
            else
            {
                currentMainFrame = animLength - (offset + 1);
            }
            currentFrameTime = 0f;
        }
        state = AnimationState.Run;
        // A duration only counts in Loop mode with durtion > 0. Normal clips end at their last
        // frame, and a durtion of -1 loops forever.
        if (playMode == PlayMode.Loop)
        {
            if (durtionTime > 0)
            {
                haveDurtionTime = true;
            }
            else
            {
                haveDurtionTime = false;
            }
        }
        else
        {
            haveDurtionTime = false;
        }

    }

    public void Pause()
    {
        state = AnimationState.Pause;
    }

    public void Stop()
    {
        state = AnimationState.Stop;
        if (onComplete != null)
        {
            onComplete();
        }
    }

    /// <summary>
    /// 开始动画的下一帧
    /// </summary>
    private void NextFrame()
    {
        if (state != AnimationState.Run)
        {
            return;
        }
        if (isBackPlay == false)
        {
            // isEndFrame is true on the step that lands on the final frame: animLength - 1 going
            // forward, 0 going backward. Update reads it when toEnd delays a timed stop.
            isEndFrame = (currentMainFrame == animLength - 2);
        }
        else
        {
            isEndFrame = (currentMainFrame == 1);
        }
        if ((currentMainFrame >= animLength - 1 && isBackPlay == false) || (isBackPlay == true && currentMainFrame == 0f))
        {
            // Normal stops without drawing, so the last frame stays on screen. Loop wraps, so
            // length 8 going forward goes from 7 to 0. Any other mode redraws the same frame.
            if (playMode == PlayMode.Normal)
            {
                Stop();
                return;
            }
            else if (playMode == PlayMode.Loop)
            {
                if (isBackPlay == true)
                {
                    currentMainFrame = animLength - 1;
                }
                else
                {
                    currentMainFrame = 0;
                }
            }
        }
        else
        {
            if (isBackPlay == true)
            {
                currentMainFrame--;
            }
            else
            {
                currentMainFrame = currentMainFrame + 1;
            }
        }
        SetCurrentFrame();
    }

    /// <summary>
    /// 开始渲染序列帧
    /// </summary>
    private void SetCurrentFrame()
    {
        // Adds the range start to the frame: startFrameIndex 20 at frame 3 gives _Index 23.
        propBlock.SetFloat("_Index", currentMainFrame + startFrameIndex);
        renderer.SetPropertyBlock(propBlock);
    }
    #region MonoMethod

    public void Update(float deltatime, float totalTime)
    {
        #region update Animation State
        if (state != AnimationState.Run)
        {
            return;
        }
        #endregion
        #region Count Durtion Time and CuttentFrameTime
        currentFrameTime += deltatime;
        if (haveDurtionTime == true)
        {
            durtionTime -= deltatime;
            // Without toEnd the clip stops as soon as the time runs out. With toEnd it keeps
            // looping until the step that showed the end frame.
            if ((durtionTime <= 0 && toEnd == false) || (durtionTime <= 0 && toEnd == true && isEndFrame == true))
            {
                Stop();
                return;
            }
        }
        #endregion
        #region Count CurrentFrame
        if (currentFrameTime >= perFrameTime)
        {
            // Resetting to 0 drops the leftover time, so each call advances at most one frame;
            // with 0.02 s updates and perFrameTime 0.033, each frame shows for 0.04 s.
            currentFrameTime = 0;
            NextFrame();
        }
        #endregion
    }
    #endregion
}
