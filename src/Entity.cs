using System;
using System.Collections.Generic;
using Google.Protobuf;
using SelveNo;
using UnityEngine;

/// <summary>
/// Base of the match's objects: court, goal, ball, players, fans and thrown items. Callers register
/// each one with EntityManager, which passes it every dispatched message. Positions, Speed and
/// Acceleration are game coordinates: z up, centimetres and milliseconds.
/// </summary>
public abstract class Entity : MonoBase
{
    protected Animator animator;

    /// <summary>
    /// The shown object under the entity, put there by ChangeModel; until then the entity is its
    /// own model.
    /// </summary>
    protected Transform model;

    private bool animationPlaying;
    private bool animationLoop;

    public abstract Etype GetEntityType();

    /// <summary>
    /// A kinematic entity takes no part in collisions.
    /// </summary>
    public bool IsKinematic { get; set; }

    /// <summary>
    /// cm/ms, applied by UpdateEntity.
    /// </summary>
    public Vector3 Speed { get; set; }

    /// <summary>
    /// cm/ms², applied by UpdateEntity.
    /// </summary>
    public Vector3 Acceleration { get; set; }

    public virtual Vector3 Scale
    {
        get { return transform.localScale; }
        set { transform.localScale = value; }
    }

    public virtual void ReciveMessage(IMessage message)
    {
    }

    public Vector3 GetPosition()
    {
        return transform.position.ToMyVector3();
    }

    public void SetPosition(Vector3 position)
    {
        transform.position = position.ToUnityVector3();
    }

    public Quaternion GetRotation()
    {
        return transform.rotation.ToMyRotation();
    }

    public void SetRotation(Quaternion rotation)
    {
        transform.rotation = rotation.ToUnityRotation();
    }

    /// <summary>
    /// Moves the entity deltaTime ms along its Speed under its Acceleration; exact for a constant
    /// acceleration.
    /// </summary>
    public void UpdateEntity(uint deltaTime)
    {
        float t = deltaTime;
        SetPosition(GetPosition() + Speed * t + Acceleration * (t * t / 2));
        Speed += Acceleration * t;
    }

    public Transform GetModel()
    {
        return model != null ? model : transform;
    }

    /// <summary>
    /// Puts newModel under the entity as its model; resetTransform places it at the entity's
    /// origin, otherwise it keeps its place in the world. The old model is left to its owner.
    /// </summary>
    public virtual void ChangeModel(GameObject newModel, bool resetTransform = true)
    {
        model = newModel.transform;
        model.SetParent(transform, !resetTransform);
        if (resetTransform)
        {
            model.localPosition = Vector3.zero;
            model.localRotation = Quaternion.identity;
        }
    }

    public virtual List<Polygon2D> GetAllPolygonColliders()
    {
        return new List<Polygon2D>();
    }

    /// <summary>
    /// Tests this entity, a sphere of the given radius at GetPosition(), against a polygon of four
    /// corners in order in one plane. collidePoint is the polygon's point nearest the centre;
    /// deg90 is set when that point lies on the face, so the sphere meets it square on, and cleared
    /// when it lies on an edge. speedAfterCollide is Speed mirrored about the contact normal when
    /// the entity moves into the polygon, Speed otherwise.
    /// </summary>
    public bool Collide(Polygon2D poly, float radius, ref bool deg90, ref Vector3 collidePoint, out Vector3 speedAfterCollide)
    {
        var center = GetPosition();
        var corners = new[] { poly.point1, poly.point2, poly.point3, poly.point4 };
        var normal = Vector3.Cross(corners[1] - corners[0], corners[3] - corners[0]).normalized;
        var onPlane = center - normal * Vector3.Dot(center - corners[0], normal);

        deg90 = true;
        for (int i = 0; i < 4; i++)
        {
            var a = corners[i];
            var b = corners[(i + 1) % 4];
            if (Vector3.Dot(Vector3.Cross(b - a, onPlane - a), normal) < 0)
            {
                deg90 = false;
            }
        }

        if (deg90)
        {
            collidePoint = onPlane;
        }
        else
        {
            float nearest = float.MaxValue;
            for (int i = 0; i < 4; i++)
            {
                var a = corners[i];
                var edge = corners[(i + 1) % 4] - a;
                var point = a + edge * Mathf.Clamp01(Vector3.Dot(center - a, edge) / edge.sqrMagnitude);
                if ((center - point).sqrMagnitude < nearest)
                {
                    nearest = (center - point).sqrMagnitude;
                    collidePoint = point;
                }
            }
        }

        speedAfterCollide = Speed;
        var offset = center - collidePoint;
        if (offset.sqrMagnitude > radius * radius)
        {
            return false;
        }
        var contactNormal = offset.sqrMagnitude > 0 ? offset.normalized : normal;
        float into = Vector3.Dot(Speed, contactNormal);
        if (into < 0)
        {
            speedAfterCollide = Speed - contactNormal * (2 * into);
        }
        return true;
    }

    #region Animation

    /// <summary>
    /// The Animator that plays the entity's clips, looked up once.
    /// </summary>
    public virtual Animator Animator
    {
        get
        {
            if (animator == null)
            {
                animator = GetModel().GetComponentInChildren<Animator>();
            }
            return animator;
        }
    }

    public string CurrentAniName { get; private set; } = string.Empty;

    public AnimationId CurrentAnimationId { get; private set; }

    public string AnimationIdToName(AnimationId id)
    {
        return AnimationManager.Instance.AnimationIdToName(id);
    }

    public string GetAnimationCurrentName()
    {
        return CurrentAniName;
    }

    public AnimationId GetAnimationCurrentClipId()
    {
        return CurrentAnimationId;
    }

    /// <summary>
    /// Plays the clip from its start; without autoPlay it waits for PlayAnimation. A callBack is
    /// called at callBackTime, a fraction of the clip (none when negative); a loop clip starts
    /// again at its end.
    /// </summary>
    public void SetAnimationClip(AnimationId id, bool autoPlay = true, float callBackTime = -1f, Action<AnimationEventInfo> callBack = null, bool loop = false)
    {
        CurrentAnimationId = id;
        animationLoop = loop;
        SetAnimationClip(AnimationIdToName(id), autoPlay);
        if (callBack != null && callBackTime >= 0)
        {
            AnimationManager.Instance.AddAnimationEvent(new AnimationEventInfo(Animator, callBackTime, CurrentAniName, callBack));
        }
    }

    protected virtual void SetAnimationClip(string animationName, bool autoPlay)
    {
        CurrentAniName = animationName;
        animationPlaying = autoPlay;
        Animator.Play(animationName, 0, 0f);
    }

    public void PlayAnimation()
    {
        animationPlaying = true;
    }

    /// <summary>
    /// Takes the current clip back to its first frame.
    /// </summary>
    public void AnimToStart()
    {
        if (!string.IsNullOrEmpty(CurrentAniName))
        {
            Animator.Play(CurrentAniName, 0, 0f);
        }
    }

    public float GetAnimationPercent()
    {
        return Mathf.Clamp01(Animator.GetCurrentAnimatorStateInfo(0).normalizedTime);
    }

    /// <summary>
    /// Advances the current clip by deltaTime ms. Players disable their Animator, so the logic
    /// tick plays their clips through this.
    /// </summary>
    public void UpdateAnimator(uint deltaTime)
    {
        if (!animationPlaying)
        {
            return;
        }
        Animator.Update(deltaTime / Constants.SecondToMs);
        if (animationLoop && Animator.GetCurrentAnimatorStateInfo(0).normalizedTime >= 1)
        {
            Animator.Play(CurrentAniName, 0, 0f);
        }
    }

    #endregion
}
