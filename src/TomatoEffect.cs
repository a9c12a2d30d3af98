/*
 * Implements a tomato-bomb skill effect with two outcomes. When this side casts it, the opponent's
 * head mesh gets a tomato material. When the opponent casts it, tomato images are scattered over
 * the local UI canvas, slid downward and destroyed later. Original head materials are saved before
 * the swap, and CancelEffect removes any remaining images and puts those materials back.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using Google.Protobuf;

/// <summary>
/// 番茄爆弹
/// </summary>
public class TomatoEffect : MonoBase, IUIEffect, IGameMessageReceiver
{
    //参数
    private int UIFXPlayTime;//UI特效生命时间
    private int UIFXMoveTime;//PlayTime包含MoveTime,个数隐藏
    private int UIFXNum;//等级最大100
    private float UIFXScale;//大小
    private float UIFXTransp;//透明度
    private int UIFXDir;//角度
    private float UIFXDist;//距离
    private string UIFXAni;//UI特效动件名

    //检索队列
    private List<RectTransform> imageRecList = new List<RectTransform>();

    //材质
    private Material myHeadMat;
    private Material oppHeadMat;

    //玩家自己
    private GameObject tomato;

    /// <summary>
    /// 不同技能有不同的效果
    /// 技能需要解读各个参数
    /// level用于参数等级变换不同效果
    /// user用于判断是自己还是对方触发技能
    /// 参数需要由技能自己解释数值
    /// 技能选择对方时控制对方玩家的这些应用
    /// </summary>
    public void ApplyEffect(int level, SkillUser user)
    {
        UIFXPlayTime = 10;
        UIFXMoveTime = 3;
        // Ten images are requested per level, e.g. level 3 requests 30; above level 100 the count
        // exceeds 1000 and no image is placed.
        UIFXNum = level * 10; //应表格数
        UIFXScale = 1.0f;
        UIFXTransp = 1.0f;
        UIFXDir = 180;
        UIFXDist = 0.1f;
        UIFXAni = "TomatoBomb";
        if (user == SkillUser.My)
        {
            ChangeOppHead();
        }
        else
        {
            PlayUIFX();
        }
    }

    public void PlayUIFX()
    {
        // The spread is read before the loop because UIFXScale is overwritten for each image; with
        // the default 1.0, each scale falls between 0 and 2.
        float tTempS = Math.Abs(UIFXScale);

        if (imageRecList.Count != 0)
        {
            imageRecList.Clear();
        }

        Canvas canvas = GameObject.Find("Canvas").GetComponent<Canvas>();
        
        for (int i = 0; i < UIFXNum; i++)
        {
            if (UIFXNum > 1000) break;
            GameObject tOBJImagee = ResourceManager.Instance.Load<GameObject>("GamePlay/TomatoBomb");
            RectTransform UIFXImage  = GameObject.Instantiate (tOBJImagee).GetComponent<RectTransform>();
            UIFXImage.transform.SetParent(canvas.transform);
            UIFXImage.transform.localScale = Vector3.one;
            Vector3 moveTemp = UIFXImage.transform.localPosition;
            UIFXImage.transform.localPosition = new Vector3(moveTemp.x, moveTemp.y, 0);
            UIFXImage.localScale = new Vector3(1, 1, 0);//设置大小为0保证瞬间出现
            UIFXImage.transform.SetAsFirstSibling();
            UIFXScale = UnityEngine.Random.Range(1 - tTempS, 1 + tTempS);
            // The int overload of Random.Range excludes 10, so this yields 0.0 to 0.9 in steps of
            // 0.1.
            UIFXTransp = UnityEngine.Random.Range(0, 10) / 10.0f;
            // These normalized 0..1 coordinates are passed to SetNormaizePos to place the image
            // somewhere on the canvas.
            float tN1 = UnityEngine.Random.Range(0f, 1.0f);//保证范围在屏幕内
            float tN2 = UnityEngine.Random.Range(0f, 1.0f);
            Vector2 posVector2 = new Vector2(tN1, tN2);

            UITools.SetNormaizePos(UIFXImage, posVector2, null, null);
            UIFXImage.localScale = new Vector3(UIFXScale, UIFXScale, 0);
            bool result = false;
            if (imageRecList.Count == 0)
            {
                result = true;
            }
            else
            {
                //查找对Overlap原来就有的
                result = !imageRecList.Any(r => UITools.IsOverLap(r, UIFXImage, null));
            }
            if (!result)
            {
                // A new image is kept only if it overlaps none of the images already accepted. A
                // rejected image is destroyed and the target count is raised by one, so the loop
                // makes another attempt; the break once the count passes 1000 caps these retries.
                GameObject.Destroy(UIFXImage.gameObject);
                //屏幕没空间了
                UIFXNum++;
            }
            if (result)
            {
                imageRecList.Add(UIFXImage);
            }
        }
        ImageTrans();
    }

    public void ImageTrans()
    {
        foreach (RectTransform UIFXIMG in imageRecList)
        {
            // Each image slides down by a tenth of the screen height over UIFXMoveTime (3 s) and
            // is destroyed UIFXPlayTime minus UIFXMoveTime (7 s) later, 10 s in all.
            UIFXIMG.DOLocalMoveY(UIFXIMG.localPosition.y - (UIFXDist * Screen.height), (float)UIFXMoveTime).OnComplete(() => {
                GameObject.Destroy(UIFXIMG.gameObject, (float)(UIFXPlayTime - UIFXMoveTime));
            });
        }
    }


    /// <summary>
    /// 改变对方头部材质
    /// </summary>
    private void ChangeOppHead()
    {
        Material matTomato = ResourceManager.Instance.Load<Material>("UI/UIFX/mat_Tomato");
        //对方head
        Transform headOpp = Player.GetOppPlayer().transform.FindChildRecursive(r => r.tag == Tags.MeshHead).transform;
        //我方head
        Transform headSelf = Player.GetMyPlayer().transform.FindChildRecursive(r => r.tag == Tags.MeshHead).transform;

        // Unity names an instantiated material "<name> (Instance)", so a head already showing
        // tomato keeps its previously saved original instead of saving the tomato material.
        if (oppHeadMat == null || headOpp.GetComponent<SkinnedMeshRenderer>().material.name != "mat_Tomato (Instance)")
        {
            oppHeadMat = new Material(headOpp.GetComponent<SkinnedMeshRenderer>().material);
        }
        if (myHeadMat == null || headSelf.GetComponent<SkinnedMeshRenderer>().material.name != "mat_Tomato (Instance)")
        {
            myHeadMat = new Material(headSelf.GetComponent<SkinnedMeshRenderer>().material);
        }

        // Only the opponent's head is swapped; the local player's head material is saved but left
        // unchanged.
        headOpp.GetComponent<SkinnedMeshRenderer>().material = matTomato;

    }

    /// <summary>
    /// 清除效果
    /// </summary>
    public void CancelEffect()
    {
        //清除效果
        foreach (RectTransform UIFXIMG in imageRecList)
        {
            // Images may already have been destroyed by their tween callback, and Unity compares
            // such destroyed objects as equal to null.
            if (UIFXIMG != null)
            {
                GameObject.Destroy(UIFXIMG.gameObject);
            }
        }
        imageRecList.Clear();
        
        //对方head
        Transform headOpp = Player.GetOppPlayer().transform.FindChildRecursive(r => r.tag == Tags.MeshHead).transform;
        //头还原材质
        if (oppHeadMat != null)
        {
            // Restoration only happens for heads whose original material was saved by
            // ChangeOppHead.
            headOpp.GetComponent<SkinnedMeshRenderer>().material = oppHeadMat;
        }
        //我方head
        Transform headSelf = Player.GetMyPlayer().transform.FindChildRecursive(r => r.tag == Tags.MeshHead).transform;
        //自己的头还原材质
        if (myHeadMat != null)
        {
            headSelf.GetComponent<SkinnedMeshRenderer>().material = myHeadMat;
        }

        EntityGenerator.Instance.OppPlayerHeadReset();
        EntityGenerator.Instance.MyPlayerHeadReset();

    }

    public void ReciveMessage(IMessage message)
    {
    }

}
