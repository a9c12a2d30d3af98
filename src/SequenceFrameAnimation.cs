/*
 * 纹理序列帧动画
 */

using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Plays a list of textures as a flipbook by setting _MainTex in the renderer's property block on
/// each step, and can step a second texture list in proportion. The owner drives it by calling
/// Update with the frame delta, and Stop fires onComplete.
/// </summary>
public class SequenceFrameAnimation
{
    private  List<Texture2D> mainTexs = null;
    private List<Texture2D> secondTexs = null;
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
    private Renderer renderer;
    /// <summary>
    /// Null-safe count that returns 0 when no clip has been set.
    /// </summary>
    private int mainFrameLength { get { if (mainTexs != null) { return mainTexs.Count; } else { return 0; } } }
    private int secondFrameLength { get { return secondTexs.Count; } }
    
    /// <summary>
    /// Maps the main frame onto the second list by proportion: with 10 main and 5 second frames,
    /// main frame 4 gives round(0.4 × 5) = 2, and frame 0 maps to 0.
    /// </summary>
    private int currentSecondFrame
    {
        get
        {
            if (mainTexs == null)
            {
                return -1;
            }
            else if (mainFrameLength == 0)
            {
                return 0;
            }
            else if (currentMainFrame == 0)
            {
                return 0;
            }
            else if (currentMainFrame == mainFrameLength)
            {
                return secondFrameLength;
            }
            else
            {
                return Mathf.RoundToInt(((float)currentMainFrame / mainFrameLength) * secondFrameLength);
            }
        }
    }
    private AnimationState state = AnimationState.Stop;
    private bool haveDurtionTime = false;
    private bool toEnd = false;
    private bool isEndFrame;
    private bool isBackPlay;
    /// <summary>
    /// One block is reused for every frame and for SetClothColor, so the tint and the current
    /// texture are set together.
    /// </summary>
    private MaterialPropertyBlock propBlock = new MaterialPropertyBlock();
    private float _perFrameTime = 0.033f;
    #endregion

    public System.Action onComplete
    {
        private get;
        set;
    }

    public SequenceFrameAnimation(Renderer renderer)
    {
        this.renderer = renderer;
    }
    /// <summary>
    /// Property name for the second texture; SetCurrentFrame skips the second list while this is
    /// empty.
    /// </summary>
    string secondPropStr = string.Empty;
    
    /// <summary>
    /// Pushes the block at once, so the tint shows even before the first frame step.
    /// </summary>
    public void SetClothColor(Color c)
    {
        propBlock.SetColor("_Color", c);
        renderer.SetPropertyBlock(propBlock);
    }

    /// <summary>
    /// 开始序列帧动画播放
    /// </summary>
    /// <param name="mainTextures">贴图序列数组</param>
    /// <param name="playMode">播放模式（正常，倒放，循环）</param>
    /// <param name="durtion">动画播放时间(为-1时使用原速播放)</param>
    /// <param name="toEnd">是否到达终止帧停止播放(true:到达终止帧停止播放  false:到达持续时间停止播放只有loop时候为true)</param>
    /// <param name="isBackPlay">反方向播放动画</param>
    public SequenceFrameAnimation Play(List<Texture2D> mainTextures, PlayMode mode = PlayMode.Normal, float durtion = -1, bool toEnd = false, bool isBackPlay = false, int offset = 0, List<Texture2D> secTextures = null)
    {
        // Dropping the old callback first means the previous clip's onComplete cannot fire for
        // this clip; set a new one on the returned object.
        this.onComplete = null;
        this.mainTexs = mainTextures;
        this.playMode = mode;
        this.toEnd = toEnd;
        this.isBackPlay = isBackPlay;
        this.durtionTime = durtion;
        this.secondTexs = secTextures;
        
        // Forcing Stop makes the overload below rewind to offset.
        this.state = AnimationState.Stop;
        Play(offset);
        return this;
    }
    public void Play(int offset)
    {
        // A null or empty list leaves the clip stopped, because the overload above has already set
        // Stop; onComplete is not called.
        if (mainTexs == null || mainTexs.Count <= 0)
        {
            Debug.Log("anitmtion is null");
            return;
        }
        if (state == AnimationState.Stop)
        {
            if (isBackPlay == false)
            {
                // One below offset because NextFrame steps before it draws; offset 0 gives -1, and
                // the first step shows mainTexs[0].
                currentMainFrame = offset - 1;
            }
            else
            {
                currentMainFrame = mainFrameLength - (offset + 1);
            }
            currentFrameTime = 0f;
        }
        state = AnimationState.Run;
        // Only a Loop with durtion > 0 is timed. A durtion of -1 loops forever, and Normal ends at
        // its last frame.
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
            // Marks the step that lands on the final frame, the last index going forward or 0
            // going backward; a timed loop with toEnd waits for it before stopping.
            isEndFrame = (currentMainFrame == mainFrameLength - 2);
        }
        else
        {
            isEndFrame = (currentMainFrame == 1);
        }
        if ((currentMainFrame >= mainFrameLength - 1 && isBackPlay == false) || (isBackPlay == true && currentMainFrame == 0f))
        {
            // Normal stops without drawing, so the last texture stays on screen. Loop wraps to the
            // other end, so 6 textures going forward go from 5 to 0.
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
        //精灵动画
        propBlock.SetTexture("_MainTex", mainTexs[currentMainFrame]);
        renderer.SetPropertyBlock(propBlock);

        //第二纹理动画
        if (!string.IsNullOrEmpty(secondPropStr) && secondTexs != null)
        {
            // Runs only when a property name and a second list are both set.
            propBlock.SetTexture(secondPropStr, secondTexs[currentSecondFrame]);
            renderer.SetPropertyBlock(propBlock);
        }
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
            // Without toEnd a timeout stops the clip at once; with toEnd it waits for isEndFrame,
            // so the loop ends on its last frame.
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
            // Resetting to 0 drops the leftover time, so one Update advances at most one frame;
            // 0.02 s updates against 0.033 show each frame for 0.04 s.
            currentFrameTime = 0;
            NextFrame();
        }
        #endregion
    }
    #endregion

}
