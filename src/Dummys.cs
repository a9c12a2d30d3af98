/*
 * Maps each DummyType value to a scene object name and finds the Transform with that name, either
 * with FindChildRecursive on a given parent or, without one, under the objects tagged NeedSearch
 * in the loaded scenes. Initial must run first: it fills the name table by position, gathers the
 * search parents and pre-warms the cache that later parentless lookups read and extend.
 * GetDummyByStr resolves a text key by trying fixed keywords, then "Owner.Dummy" text, then a bare
 * DummyType or Etype name.
 */
using UnityEngine;
using System;
using System.Linq;
using System.Collections.Generic;
using UnityEngine.SceneManagement;


public class Dummys : Singleton<Dummys>
{

    /// <summary>
    /// Values index the name list in Initial, so each member's position must match its string
    /// there; ChallengePlayer = 25 is the position it would get anyway. A new member needs its name
    /// inserted at the same position.
    /// </summary>
    public enum DummyType
    {
        CenterNet,
        GoalLine,
        DummyBall,
        DummyBody,
        DummyBoot,
        DummyGK,
        DummyGKFineshed00,
        DummyGlove,
        DummyGoalArea0,
        DummyGoalArea1,
        DummyHair,
        DummySkelHead,
        DummyNet,
        DummyPlayerIntoFight,
        DummyPlayerIntro1,
        DummyPlayerIntro2,
        DummyPlayerLose,
        DummyPlayerMainMenu,
        DummyPlayerMainMenu1,
        DummyPlayerWin,
        DummyShootGKSide,
        DummyShootL,
        DummyStFinished00,
        DummyTomato,
        DummyDownArrow,
        ChallengePlayer = 25,
        Player1Pos,
        Player2Pos,
        DummyShoot1,
        DummyBall1,
        DummyShootCamera1,
        DummyShootGkSide1,
        DummyShoot2,
        DummyBall2,
        DummyShootCamera2,
        DummyShootGkSide2,
        DummyShoot3,
        DummyBall3,
        DummyShootCamera3,
        DummyShootGkSide3,
        DummyShoot4,
        DummyBall4,
        DummyShootCamera4,
        DummyShootGkSide4,
        DummyShoot5,
        DummyBall5,
        DummyShootCamera5,
        DummyShootGkSide5,
        DummyGoalNet ,
        DummyShootCamera,
        DummyCenter,
        DummyPlayerWallLeft,
        DummyPlayerWallRight,
        DummyGoalAwardRegion,
        DummyKeeperCamera,
        DummyGoal,
        DummyCourt,
        DummyHand,
        DummyBallBottom,
        DummyDrinkHide,
        DummySkelBoot,
        DummyFanLeft,
        DummyFanRight,
        DummyEffectEmitter,
        Bip01LHand,
        Bip01RHand,
    }
    /// <summary>
    /// Parentless lookups search under these objects in list order, and the first match wins.
    /// </summary>
    List<GameObject> allNeedSearchParent;

    public void Initial()
    {

        // Position i holds the object name for DummyType value i, e.g. index 2 "Dummy_ball" for
        // DummyBall and index 65 "Bip01 R Hand" for Bip01RHand; names need not equal the member
        // text.
        var names = new List<string>() {
        "CenterNet",
        "GoalLine",
        "Dummy_ball",
        "Dummy_body",
        "Dummy_boot",
        "Dummy_gk",
        "Dummy_gk_finished00",
        "Dummy_glove",
        "Dummy_goalarea_0",
        "Dummy_goalarea_1",
        "Dummy_hair", 
        "DummySkelHead",
        "mesh_net_base", 
        "Dummy_player_into_fight",
        "Dummy_player_intro1",
        "Dummy_player_intro2",
        "Dummy_player_lose", 
        "Dummy_player_main_menu", 
        "Dummy_player_main_menu_1", 
        "Dummy_player_win", 
        "Dummy_shoot_gkside", 
        "Dummy_shoot_l", 
        "Dummy_st_finished00",
        "Dummy_tomato",
        "DummyDownArrow",
        "ChallengePlayer",
        "Player1Pos",
        "Player2Pos",
        "DummyShoot1", 
        "DummyBall1",
        "DummyShootCamera1",
        "DummyShootGkSide1",
        "DummyShoot2", 
        "DummyBall2",
        "DummyShootCamera2",
        "DummyShootGkSide2",
        "DummyShoot3",
        "DummyBall3",
        "DummyShootCamera3",
        "DummyShootGkSide3",
        "DummyShoot4",
        "DummyBall4",
        "DummyShootCamera4",
        "DummyShootGkSide4",
        "DummyShoot5",
        "DummyBall5",
        "DummyShootCamera5",
        "DummyShootGkSide5",
        "goalnet",
        "DummyShootCamera", 
        "Dummy_centre", 
        "DummyPlayerWallLeft",
        "DummyPlayerWallRight",
        "DummyGoalAwardRegion",
        "DummyKeeperCamera",
        "Goal",
        "Court",
        "DummySkelHand",
        "DummyBallBottom",
        "DummyDrinkHide",
        "DummySkelBoot",
        "DummyFanLeft",
        "DummyFanRight",
        "effect_emitter",
        "Bip01 L Hand",
        "Bip01 R Hand",       
        };

        for (int i = 0; i < names.Count; i++)
        {
            // Dictionary.Add throws on an existing key, so Initial can fill the table only once
            // per instance.
            dummyTypeToName.Add((DummyType)i, names[i]);
        }
        // Search parents must exist before the calls below, which find these dummies and cache
        // them so later parentless calls skip the search.
        InitialSearchParent();
        GetDummyTransform(DummyType.DummyBall1);
        GetDummyTransform(DummyType.DummyBall2);
        GetDummyTransform(DummyType.DummyBall3);
        GetDummyTransform(DummyType.DummyBall4);
        GetDummyTransform(DummyType.DummyBall5);
        GetDummyTransform(DummyType.DummyShoot1);
        GetDummyTransform(DummyType.DummyShoot2);
        GetDummyTransform(DummyType.DummyShoot3);
        GetDummyTransform(DummyType.DummyShoot4);
        GetDummyTransform(DummyType.DummyShoot5);
        GetDummyTransform(DummyType.DummyShootCamera1);
        GetDummyTransform(DummyType.DummyShootCamera2);
        GetDummyTransform(DummyType.DummyShootCamera3);
        GetDummyTransform(DummyType.DummyShootCamera4);
        GetDummyTransform(DummyType.DummyShootCamera5);
        GetDummyTransform(DummyType.DummyKeeperCamera);
        GetDummyTransform(DummyType.DummyGK);
    }
    private void InitialSearchParent()
    {
        var count = SceneManager.sceneCount;
        allNeedSearchParent = new List<GameObject>();
        Scene artScene= new Scene();
        // Each loaded scene is made active in turn; the Contains check keeps an object returned by
        // more than one tag search in the list once.
        for (int i = 0; i < count; i++)
        {
            var scene = SceneManager.GetSceneAt(i);
            //设置scene为当前场景，要不然后面Instance会加到bootScene中
            SceneManager.SetActiveScene(scene);
            // Remembered so the art scene is left active after the loop and objects instantiated
            // later land in it.
            if (scene.name.Equals(Constants.ArtSceneName))
            {
                artScene = scene;
            }
            var objs = GameObject.FindGameObjectsWithTag(Tags.NeedSearch);
            for (int j = 0; j < objs.Length; j++)
            {
                if (!allNeedSearchParent.Contains(objs[j]))
                {
                    allNeedSearchParent.Add(objs[j]);
                }
            }
        }
        //切换回去
        SceneManager.SetActiveScene(artScene);
    }

    Dictionary<DummyType, string> dummyTypeToName = new Dictionary<DummyType, string>();
    /// <summary>
    /// Holds results of parentless lookups only; misses are not stored, so a missing object is
    /// searched for again on every call.
    /// </summary>
    Dictionary<DummyType, Transform> cachedTransform = new Dictionary<DummyType, Transform>();
    /// <summary>
    /// With a parent, looks only beneath it and never touches the cache; without one, returns the
    /// cached Transform or takes the first hit among the search parents and caches it. Null when
    /// nothing matches; e.g. DummyType.DummyBall1 looks for "DummyBall1".
    /// </summary>
    public Transform GetDummyTransform(DummyType dummyType, Transform parent = null)
    {
        if (cachedTransform.ContainsKey(dummyType) && parent == null)
        {
            return cachedTransform[dummyType];
        }
        string name = dummyTypeToName[dummyType];
        if (parent != null)
        {
            Transform finded = parent.FindChildRecursive(name);
            return finded;
        }
        else
        {


            foreach (var gameObj in allNeedSearchParent)
            {
                Transform dummyTrans = gameObj.transform.FindChildRecursive(name);
                if (dummyTrans != null)
                {
                    cachedTransform.Add(dummyType, dummyTrans);
                    return dummyTrans;
                }
            }
        }
        return null;
    }

    /// <summary>
    /// Returns the world-space bounds center of the first Renderer on the named child or below it,
    /// which can differ from the child's own position; nothing is cached.
    /// </summary>
    public Vector3 GetDummyCenterPos(DummyType dummyType, Transform parent)
    {
        string name = dummyTypeToName[dummyType];
        Transform finded = parent.FindChildRecursive(name);
        return finded.GetComponentInChildren<Renderer>().bounds.center;

    }
    /// <summary>
    /// Root objects of all loaded scenes as of the last rebuild.
    /// </summary>
    List<GameObject> gameObjects = new List<GameObject>(30);
    public GameObject GetRootObject(string name)
    {
        // Destroyed objects compare equal to null in Unity, so they are dropped before matching by
        // name.
        gameObjects.RemoveAll(g => g == null);
        // SingleOrDefault throws InvalidOperationException when two roots share the name and
        // yields null when none does; a miss rebuilds the list once and searches again.
        var ball = gameObjects.SingleOrDefault(g => g.name.Equals(name));
        if (ball) return ball;
        GetAllRootGameObjects();
        ball = gameObjects.SingleOrDefault(g => g.name.Equals(name));
        return ball;
    }

    List<GameObject> GetAllRootGameObjects()
    {
        gameObjects.Clear();
        var count = SceneManager.sceneCount;
        for (int i = 0; i < count; i++)
        {
            var scene = SceneManager.GetSceneAt(i);
            gameObjects.AddRange(scene.GetRootGameObjects());
        }
        return gameObjects;
    }

    /// <summary>
    /// Dummy_ball
    /// 有可能Entity的Model是不完整的，当不完整时就会取错，如防守方
    /// 应该用Dummys的GetDummyTransform才对，但是顺便就把这个方法放到Dummys
    /// </summary>
    public Transform GetDummyByStr(string dummyStr, bool ignoreCase = true)
    {
        // Order: the four keywords, then "Owner.Dummy" text, then a bare DummyType name, then a
        // bare Etype name; null if none applies.
        Transform tempTransform = null;
        //常驻
        switch (dummyStr.ToLower())
        {
            // Keywords are matched after ToLower, so "Ball" and "BALL" both hit here whatever
            // ignoreCase is.
            case "ball":
                tempTransform = Ball.GetBall().transform;
                break;
            case "myplayer":
                tempTransform = Player.GetMyPlayer().GetModel();
                break;
            case "oppplayer":
                tempTransform = Player.GetOppPlayer().GetModel();
                break;
            case "goal":
                tempTransform = Goal.GetGoal().transform;
                break;
        }
        if (tempTransform != null)
        {
            return tempTransform;
        }
        if (dummyStr.Contains("."))
        {
            // Both sides must be non-empty: "Goal." leaves one part after RemoveEmptyEntries, and
            // parts[1] throws; text after a second dot is ignored.
            var parts = dummyStr.Split(new[] { '.' }, StringSplitOptions.RemoveEmptyEntries);
            string typeStr = parts[0];
            string dummyTypeStr = parts[1];
            Transform entityTransform = null;
            // The first parse only tests whether the owner names an Etype member; if not, the
            // owner is looked up among scene root objects by name.
            bool isEtype = true;
            try
            {
                Enum.Parse(typeof(SelveNo.Etype), typeStr, ignoreCase);
            }
            catch (Exception)
            {
                isEtype = false;
            }
            if (isEtype)
            {
                SelveNo.Etype eType = (SelveNo.Etype)Enum.Parse(typeof(SelveNo.Etype), typeStr, ignoreCase);
                entityTransform = EntityManager.Instance.GetEntity(eType).transform;
            }
            else
            {
                // GetRootObject returns null when the name is unknown, and then entityTransform
                // stays null for the check below.
                var rootObj = Singleton<Dummys>.Instance.GetRootObject(typeStr);
                entityTransform = rootObj != null ? rootObj.transform : null;
            }
            // The error is only logged; with a null entityTransform the call below falls back to
            // the parentless, cached search.
            if (entityTransform == null)
            {
                Debug.LogError("this is a destoryed obj:" + dummyStr);
            }
            // Not guarded, so an unknown dummy name throws ArgumentException. Example:
            // "Court.DummyCenter", if Court is not an Etype member, finds the root object Court
            // and looks under it for "Dummy_centre".
            Dummys.DummyType dummyType = (Dummys.DummyType)Enum.Parse(typeof(Dummys.DummyType), dummyTypeStr, ignoreCase);

            tempTransform = Singleton<Dummys>.Instance.GetDummyTransform(dummyType, entityTransform);
        }
        else
        {


            // Enum.Parse also accepts numeric text, so "5" parses as DummyType value 5, DummyGK.
            bool isDummy = true;
            try
            {
                Enum.Parse(typeof(Dummys.DummyType), dummyStr, ignoreCase);
            }
            catch (Exception)
            {
                isDummy = false;
            }
            if (isDummy)
            {
                Dummys.DummyType dummyType = (Dummys.DummyType)Enum.Parse(typeof(Dummys.DummyType), dummyStr, ignoreCase);
                // Returns even when the lookup yields null, so text naming both a DummyType and an
                // Etype member always resolves as a dummy.
                tempTransform = Singleton<Dummys>.Instance.GetDummyTransform(dummyType);
                return tempTransform;
            }
            if (!isDummy)
            {
                try
                {
                    Enum.Parse(typeof(SelveNo.Etype), dummyStr, ignoreCase);
                    isDummy = true;
                }
                catch (Exception)
                {
                    isDummy = false;
                }
            }
            if (isDummy)
            {
                SelveNo.Etype typeEnum = (SelveNo.Etype)Enum.Parse(typeof(SelveNo.Etype), dummyStr, ignoreCase);
                // An Etype name with no entity falls through to the final return with
                // tempTransform still null.
                if (EntityManager.Instance.GetEntity(typeEnum) != null)
                {
                    return EntityManager.Instance.GetEntity(typeEnum).transform;
                }

            }
            else
            {
                return null;
            }
        }
        return tempTransform;
    }

}
