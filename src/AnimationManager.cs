/*
 * Maps AnimationId values to clip names and attaches timed callbacks to an Animator's clips.
 * AddAnimationEvent puts an AnimationEvent carrying the info's EventHash into the clip and adds an
 * AnimationRelay component to the Animator's GameObject. When playback reaches that time, Unity
 * calls AnimationCallBack on that GameObject's components, and the relay whose hash matches runs
 * the callback. RemoveAnimationEvent strips the event from the clip and destroys the relay, while
 * OnFixedUpdate advances both players' animators from the fixed-step loop once both players exist.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

/// <summary>
/// 动画管理器
/// </summary>
public class AnimationManager : IFixedUpdate
{
    /// <summary>
    /// Created on the first read of Instance and reused after that.
    /// </summary>
    private static AnimationManager instance;

    public static AnimationManager Instance
    {
        get
        {
            if (instance == null)
            {
                instance = new AnimationManager();

            }
            return instance;
        }

    }

    //我方球员
    private Player myPlayer;
    //对方球员
    private Player oppPlayer;

    /// <summary>
    /// 所有监听的回调信息
    /// </summary>
    private List<AnimationEventInfo> allCallBackInfos = new List<AnimationEventInfo>();


    /// <summary>
    /// Relay component for each registered info, keyed through AnimationEventInfo.Equals, which
    /// compares EventHash only, so RemoveAnimationEvent can find and destroy it.
    /// </summary>
    private Dictionary<AnimationEventInfo, AnimationRelay> eventToRealy = new Dictionary<AnimationEventInfo, AnimationRelay>();

    /// <summary>
    /// Must run before any id lookup can find a name, since the table starts empty.
    /// </summary>
    public void Initial()
    {
        MapAnimationId();
    }


    /// <summary>
    /// Static, so the table is shared across instances and filled once per process.
    /// </summary>
    private static Dictionary<AnimationId, string> animationNames = new Dictionary<AnimationId, string>();

    /// <summary>
    /// Dictionary.Add throws ArgumentException on an existing key, so a second call, for example
    /// from calling Initial twice, throws.
    /// </summary>
    public static void MapAnimationId()
    {

        // Position is the meaning here: the string at index n becomes the name of (AnimationId)n,
        // so inserting or reordering an entry shifts every later id.
        List<string> animationName = new List<string>()
        { "idle" ,
         "idle_with_ball" ,
         "st_ready" ,              
         "st_ready_tired"  ,
         "player_no_medal"  ,
         "st_shoot_tired"  ,
         "st_ready_tired"  ,
         "st_waiting_00"  ,
         "st_waiting_01"  ,
         "st_waiting_02"  ,
         "st_waiting_03"  ,
         "st_waiting_04"  ,
         "st_waiting_05"  ,
         "st_shoot_00"  ,
         "shoot_power_low"  ,
         "shoot_power_medium" ,
         "shoot_power_high" ,
         "st_shoot_timeup"  ,
         "st_shoot_gkside"  ,
         "st_shoot_gkside_timeup" ,
         "st_round_win00"  ,
         "st_round_win04"  ,
         "st_round_win05"  ,
         "st_round_win03"  ,
         "st_female_round_win_00" ,
         "st_female_round_win_01" ,
         "st_female_round_win_02" ,
         "gk_round_win02"  ,
         "gk_round_win04"  ,
         "gk_round_win05"  ,
         "gk_round_win03"  ,
         "player_round_lose01" ,
         "player_round_lose02" ,
         "player_round_lose03" ,
         "gk_ready"  ,
         "gk_save_middle"  ,
         "gk_save_middle_Low_NB" ,
         "gk_save_middle_L_NB"  ,
         "gk_save_middle_R_NB"  ,
         "gk_save_middle_NB"  ,
         "gk_save_middle_WB"  ,
         "gk_takeoff_45"  ,
         "gk_takeoff_90"  ,
         "gk_takeoff_135"  ,
         "gk_flyup_45"  ,
         "gk_flyup_45_NB"  ,
         "gk_flyup_45_WB"  ,
         "gk_flydown_45_NB"  ,
         "gk_flyup_135"  ,
         "gk_flyup_135_NB"  ,
         "gk_flyup_135_WB"  ,
         "gk_flydown_135_NB"  ,
         "gk_fly_90_NB"  ,
         "gk_fly_90_WB"  ,
         "gk_landing_45_NB"  ,
         "gk_landing_below45_NB" ,
         "gk_landing_45_WB"  ,
         "gk_landing_90_NB"  ,
         "gk_landing_90_WB"  ,
         "gk_landing_135_NB"  ,
         "gk_landing_over135_NB" ,
         "gk_landing_135_WB"  ,
         "game_lose"  ,
         "game_win"  ,
         "game_win_loop"  ,
         "player_walkinto_fight" ,
         "player_run_away" ,
         "player_showup00"  ,
         "player_showup01"  ,
         "player_showup03"  ,
         "player_showup04"  ,
         "player_showup_challenge00"  ,
         "player_showup_challenge01"  ,
         "cup_over"  ,
         "player_streak"  ,
         "trainning"  ,
         "trainning_succeed"  ,
         "buy_succeed"  ,
         "shop_turn_around"  ,
         "boss_challenge"  ,
         "random_challenge" ,
         "walk_into_match"  ,
         "idlefemale_1"  ,
         "idlemale_1"  ,
         "idlefemale_2"  ,
         "idlemale_2"  ,
         "freekick_wall_wait"  ,
         "freekick_wall_jump"  ,
         "showup_1" ,
         "showup_2" ,
         "gk_move_to_left",
        "gk_move_to_right" ,

        "player_use_drink" ,
        "lock"  ,
        "incite"  ,
        "tomato_fly",
        "tomato_crack",
        "fan_on" };

        int index = 0;
        foreach (var animation in animationName) {
            animationNames.Add((AnimationId)index, animation);
            index++;
        }
    }

    /// <summary>
    /// Ids with no entry, for example values past the list's length, give string.Empty.
    /// </summary>
    public string AnimationIdToName(AnimationId id)
    {
        if (animationNames.ContainsKey(id))
        {
            return animationNames[id];
        }
        return string.Empty;
    }


    public void AddAnimationEvent(AnimationEventInfo eventInfo)
    {

        // SingleOrDefault gives null when no clip has this name and throws
        // InvalidOperationException when the controller lists more than one clip with it.
        AnimationClip targetClip = eventInfo.Animator.runtimeAnimatorController.animationClips.SingleOrDefault(c => c.name.Equals(eventInfo.clipName));

        if (targetClip == null)
        {
            // A missing clip registers nothing: no relay is added and neither collection changes.
            return;
        }


        // A new relay is added for each registration, so one GameObject can hold several, each
        // filtering Unity's call by its own EventHash.
        AnimationRelay animatorRelay = eventInfo.Animator.gameObject.AddComponent<AnimationRelay>();
        animatorRelay.CallBack = eventInfo.CallBack;
        animatorRelay.animationInfo = eventInfo;

        allCallBackInfos.Add(eventInfo);
        // Dictionary.Add throws if an info with the same EventHash is already registered, and by
        // then the relay component has already been added.
        eventToRealy.Add(eventInfo, animatorRelay);


        //添加动画检测

        AnimationEvent addEvent = new AnimationEvent();

        // A time past the clip's end is logged and pulled back to the length, e.g. 3.0 on a 2.5 s
        // clip becomes 2.5. The clamped value is written back into eventInfo, so
        // RemoveAnimationEvent's exact time comparison still matches.
        if (eventInfo.Time > targetClip.length)
        {
            Debug.LogError("call back time set error");
            eventInfo.Time = Mathf.Clamp(eventInfo.Time, 0, targetClip.length);
        }
        addEvent.time = eventInfo.Time;
        addEvent.intParameter = eventInfo.EventHash;
        // Unity calls this method name on the Animator's GameObject, which is where the relay was
        // added.
        addEvent.functionName = "AnimationCallBack";
        targetClip.AddEvent(addEvent);
    }


    public void RemoveAnimationEvent(AnimationEventInfo eventInfo)
    {
        if (eventInfo == null)
        {
            return;
        }


        AnimationClip targetClip = eventInfo.Animator.runtimeAnimatorController.animationClips.SingleOrDefault(c => c.name.Equals(eventInfo.clipName));

        if (targetClip == null)
        {
            return;
        }

        List<AnimationEvent> newEvents = targetClip.events.ToList();

        // Both hash and exact time must match, so only the event this info added is dropped and
        // other events on the clip stay.
        newEvents.RemoveAll(e => e.intParameter == eventInfo.EventHash && e.time.Equals(eventInfo.Time));

        // The clip's events are replaced as a whole array; assigning the filtered list back is
        // what makes the removal take effect.
        targetClip.events = newEvents.ToArray();

        allCallBackInfos.RemoveAll(e => e.Equals(eventInfo));

        if (eventToRealy.ContainsKey(eventInfo))
        {
            // Destroying the relay runs its OnDestroy check, which warns if the callback never
            // fired.
            GameObject.Destroy(eventToRealy[eventInfo]);
            eventToRealy.Remove(eventInfo);
        }
    }

    public AnimationClip GetClip(Animator animator, string clipName)
    {
        AnimationClip result = animator.runtimeAnimatorController.animationClips.SingleOrDefault(c => c.name.Equals(clipName));
        return result;
    }

    public AnimationClip GetClip(Animator animator, AnimationId clipId)
    {
        string clipName = AnimationIdToName(clipId);
        AnimationClip result = animator.runtimeAnimatorController.animationClips.SingleOrDefault(c => c.name.Equals(clipName));
        return result;
    }

    /// <summary>
    /// Returns -1 instead of a length when the id has no name or the controller has no such clip.
    /// </summary>
    public float GetClipLength(Animator animator, AnimationId clipId)
    {
        AnimationClip clip = GetClip(animator, clipId);
        if (clip != null)
        {
            return clip.length;
        }
        return -1;

    }

    /// <summary>
    /// Logs how many registrations point at this animator and, for each clip with events, the event
    /// count and times, e.g. "time is: 0.5 1.2".
    /// </summary>
    public void DebugAllEventsInfo(Animator animtor)
    {
        List<AnimationEventInfo> allInfo = allCallBackInfos.Where(e => e.Animator == animtor).ToList();
        Debug.Log("all callBack count:" + allInfo.Count);
        Debug.Log("all relay script cout:" + allInfo.Count);

        AnimationClip[] all = animtor.runtimeAnimatorController.animationClips;
        if (all == null)
        {
            return;
        }
        for (int i = 0; i < all.Length; i++)
        {
            if (all[i].events != null && all[i].events.Length > 0)
            {
                Debug.Log(all[i].name + "have " + all[i].events.Length + " callback");

                Debug.Log("time is:" + all[i].events.Aggregate<AnimationEvent, string>(string.Empty, (s, e) => { return s + " " + e.time; }));
            }
        }
    }

    public void OnFixedUpdate(uint deltaTime)
    {
        //将动画播放时间转化为服务器时间
        //get player

        if (this.myPlayer == null)
        {
            // Players are looked up only while the cached field is null; until both are found, no
            // animator is advanced.
            myPlayer = Player.GetMyPlayer();
            if (myPlayer == null)
            {
                return;
            }
        }


        if (this.oppPlayer == null)
        {
            oppPlayer = Player.GetOppPlayer();

            if (oppPlayer == null)
            {
                return;
            }
        }

        // Both animators advance by the same fixed-step deltaTime on each call.
        myPlayer.UpdateAnimator(deltaTime);
        oppPlayer.UpdateAnimator(deltaTime);

    }







}
