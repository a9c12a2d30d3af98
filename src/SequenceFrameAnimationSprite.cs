/*
 * 纹理序列帧动画
 */

using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Steps a list of sprites on a SpriteRenderer by assigning renderer.sprite. Play arms it, the
/// owner's per-frame Update call advances it, and Stop fires onComplete.
/// </summary>
public class SequenceFrameAnimationSprite
{
    private  List<Sprite> mainTexs = null;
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
    private SpriteRenderer renderer;
    /// <summary>
    /// Returns 0 for a null list.
    /// </summary>
    private int mainFrameLength { get { if (mainTexs != null) { return mainTexs.Count; } else { return 0; } } }
    
    private AnimationState state = AnimationState.Stop;
    private bool haveDurtionTime = false;
    private bool toEnd = false;
    private bool isEndFrame;
    private bool isBackPlay;
    private float _perFrameTime = 0.033f;
    #endregion

    public System.Action onComplete
    {
        private get;
        set;
    }

    public SequenceFrameAnimationSprite(SpriteRenderer renderer)
    {
        this.renderer = renderer;
    }
    
    /// <summary>
    /// Tints through SpriteRenderer.color, which applies at once and is not reset when the sprite
    /// changes.
    /// </summary>
    public void SetClothColor(Color c)
    {
        renderer.color = c;
    }

    /// <summary>
    /// 开始序列帧动画播放
    /// </summary>
    /// <param name="mainTextures">贴图序列数组</param>
    /// <param name="playMode">播放模式（正常，倒放，循环）</param>
    /// <param name="durtion">动画播放时间(为-1时使用原速播放)</param>
    /// <param name="toEnd">是否到达终止帧停止播放(true:到达终止帧停止播放  false:到达持续时间停止播放只有loop时候为true)</param>
    /// <param name="isBackPlay">反方向播放动画</param>
    public SequenceFrameAnimationSprite Play(List<Sprite> mainTextures, PlayMode mode = PlayMode.Normal, float durtion = -1, bool toEnd = false, bool isBackPlay = false, int offset = 0, List<Texture2D> secTextures = null)
    {
        // Clearing the old callback first keeps it from firing for this clip; assign the new one
        // on the returned object.
        this.onComplete = null;
        this.mainTexs = mainTextures;
        this.playMode = mode;
        this.toEnd = toEnd;
        this.isBackPlay = isBackPlay;
        this.durtionTime = durtion;
        
        // Forcing Stop makes the overload below rewind to offset instead of resuming.
        this.state = AnimationState.Stop;
        Play(offset);
        return this;
    }
    public void Play(int offset)
    {
        // A null or empty list returns here and leaves the clip stopped, with no onComplete call.
        if (mainTexs == null || mainTexs.Count <= 0)
        {
            Debug.Log("anitmtion is null");
            return;
        }
        // Only a stopped clip is rewound; after Pause, Play(offset) resumes where it was.
        if (state == AnimationState.Stop)
        {
            if (isBackPlay == false)
            {
                // One below offset because NextFrame steps before it draws: offset 3 gives 2, and
                // the first step shows sprite 3.
                currentMainFrame = offset - 1;
            }
            else
            {
                currentMainFrame = mainFrameLength - (offset + 1);
            }
            currentFrameTime = 0f;
        }
        state = AnimationState.Run;
        // Only Loop with durtion > 0 is timed; -1 loops forever, and Normal ends at its last
        // sprite.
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
        if(onComplete != null)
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
            // True on the step that lands on the final sprite; a timed loop with toEnd waits for
            // it before stopping.
            isEndFrame = (currentMainFrame == mainFrameLength - 2);
        }
        else
        {
            isEndFrame = (currentMainFrame == 1);
        }
        if ((currentMainFrame >= mainFrameLength - 1 && isBackPlay == false) || (isBackPlay == true && currentMainFrame == 0f))
        {
            // Normal stops without drawing, so the last sprite stays; Loop wraps, so 4 sprites
            // going forward go from 3 to 0.
            if (playMode == PlayMode.Normal)
            {
                Stop();
                return;
            }
            else if (playMode == PlayMode.Loop)
            {
                if (isBackPlay == true)
                {
                    currentMainFrame = mainFrameLength - 1;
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
        renderer.sprite = mainTexs[currentMainFrame];
        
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
            // Without toEnd the loop stops when time runs out; with toEnd it waits for the end
            // sprite.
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
            // Leftover time is dropped, so each Update advances at most one sprite.
            currentFrameTime = 0;
            NextFrame();
        }
        #endregion
    }
    #endregion
}
