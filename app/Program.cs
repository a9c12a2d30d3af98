// The start: does what the Unity player and the boot scene do. It makes the boot scene's objects, then runs the player
// loop (40 frames a game-second) as the commands on stdin ask; the game's own classes do the rest from
// RALVITIA.Application.Awake.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using System.Threading;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Program
{
    // Frames run after each command, so that what it set off lands before the next one.
    const int SettleFrames = 4;

    // Frames a drag takes from press to release.
    const int DragFrames = 8;

    // The goal line, in Unity units (metres) along z from the middle penalty spot; y is up, x across.
    const float GoalLine = 11f;

    public static int Main(string[] args)
    {
        BuildBootScene();
        RunFrames(SettleFrames);
        string line;
        while (!PlayerLoop.HasQuit && (line = Console.ReadLine()) != null)
        {
            line = line.Trim();
            if (line.Length == 0 || line.StartsWith("#"))
            {
                continue;
            }
            try
            {
                Run(line);
            }
            catch (Exception e)
            {
                Console.WriteLine("! " + e.Message);
            }
        }
        // The end of stdin quits as `quit` does. Then the process ends, as the player's does, with the game's socket
        // threads.
        PlayerLoop.Quit();
        Environment.Exit(0);
        return 0;
    }

    static void Run(string line)
    {
        var parts = line.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
        switch (parts[0])
        {
            case "screen":
                ShowScreen();
                return;
            case "wait":
                RunFrames((int)Math.Ceiling(Number(parts[1]) / PlayerLoop.FrameTime - 1e-4));
                return;
            case "quit":
                Application.Quit();
                return;
            case "key":
                foreach (var name in parts.Skip(1))
                {
                    PlayerLoop.KeyDown((KeyCode)Enum.Parse(typeof(KeyCode), name, true));
                }
                break;
            case "focus":
                PlayerLoop.Focus(parts[1] != "off");
                break;
            case "click":
                UIInput.Click(Find(parts[1]));
                break;
            case "type":
                UIInput.Type(Find(parts[1]), line.Substring(line.IndexOf(parts[1], parts[0].Length) + parts[1].Length).Trim());
                break;
            case "drag":
                Drag(Find(parts[1]), new Vector2(Number(parts[2]), Number(parts[3])), new Vector2(Number(parts[4]), Number(parts[5])));
                break;
            default:
                Console.WriteLine("! commands: screen, click PATH, type PATH TEXT, drag PATH X1 Y1 X2 Y2, key NAME [NAME...], focus on|off, wait SECONDS, quit");
                return;
        }
        RunFrames(SettleFrames);
    }

    static float Number(string text) => float.Parse(text, CultureInfo.InvariantCulture);

    // Frames run at the player's pace, 40 a second of the clock, so that the game's timers and its socket threads
    // (connecting, retrying, decoding) keep the proportions that they have in Unity.
    static readonly Stopwatch clock = Stopwatch.StartNew();
    static double due;

    static void RunFrames(int count)
    {
        for (int i = 0; i < count && !PlayerLoop.HasQuit; i++)
        {
            Frame();
        }
    }

    static void Frame()
    {
        due = Math.Max(due, clock.Elapsed.TotalMilliseconds) + PlayerLoop.FrameTime * 1000;
        PlayerLoop.RunFrame();
        var ahead = due - clock.Elapsed.TotalMilliseconds;
        if (ahead > 0)
        {
            Thread.Sleep((int)ahead);
        }
    }

    // A finger's swipe, fed both ways the views read it: as the pointer events of the object under it (EventTrigger
    // entries and handlers), and as Input's touch and mouse over the frames of the swipe.
    static void Drag(GameObject target, Vector2 from, Vector2 to)
    {
        for (int i = 0; i <= DragFrames && !PlayerLoop.HasQuit; i++)
        {
            var at = from + (to - from) * ((float)i / DragFrames);
            PlayerLoop.SetMouse(at);
            if (i == 0)
            {
                PlayerLoop.MouseButton(0, true);
                PlayerLoop.Touch(TouchPhase.Began, at);
                UIInput.PointerDown(target, at);
                UIInput.BeginDrag(target, at);
            }
            else if (i < DragFrames)
            {
                PlayerLoop.Touch(TouchPhase.Moved, at);
                UIInput.Drag(target, at);
            }
            else
            {
                PlayerLoop.MouseButton(0, false);
                PlayerLoop.Touch(TouchPhase.Ended, at);
                UIInput.Drag(target, at);
                UIInput.PointerUp(target, at);
                UIInput.EndDrag(target, at);
            }
            Frame();
        }
    }

    // Each active object that carries a Text, Button, Toggle, InputField or Slider, by path, in hierarchy order; the
    // n-th object on a path that an earlier one already has is shown as PATH#n (n from 2), as `click` takes it.
    static void ShowScreen()
    {
        var seen = new Dictionary<string, int>();
        foreach (var go in ActiveObjects())
        {
            var shown = new List<string>();
            var text = On<Text>(go);
            if (text != null) shown.Add("\"" + text.text.Replace("\n", "\\n") + "\"");
            if (On<Button>(go) != null) shown.Add("[button]");
            var toggle = On<Toggle>(go);
            if (toggle != null) shown.Add(toggle.isOn ? "[toggle on]" : "[toggle off]");
            var input = On<InputField>(go);
            if (input != null) shown.Add("[input \"" + input.text + "\"]");
            var slider = On<Slider>(go);
            if (slider != null) shown.Add("[slider " + slider.value.ToString("0.00", CultureInfo.InvariantCulture) + "]");
            // An image shows its sprite where nothing else shows: the emoji bubbles carry nothing but one.
            var image = On<Image>(go);
            if (shown.Count == 0 && image != null && image.sprite != null) shown.Add("[image " + image.sprite.name + "]");
            // So does a sprite: the round's result over the pitch (GoalResultText: Text_Goal, Text_Out, Text_Greatsave...).
            var sprite = On<SpriteRenderer>(go);
            if (shown.Count == 0 && sprite != null && sprite.sprite != null) shown.Add("[sprite " + sprite.sprite.name + "]");
            // And the shot's aiming arrow over the ball: its heading, in degrees right of straight at the goal.
            if (go.name == "Arrows" && go.transform.parent != null && On<Ball>(go.transform.parent.gameObject) != null)
                shown.Add("[aim " + go.transform.rotation.eulerAngles.y.RoundAngle().ToString("0.0", CultureInfo.InvariantCulture) + "]");
            if (shown.Count == 0) continue;
            string path = PathOf(go);
            seen[path] = seen.TryGetValue(path, out int n) ? n + 1 : 1;
            Console.WriteLine(path + (n > 0 ? "#" + (n + 1) : "") + "  " + string.Join(" ", shown));
        }
    }

    // The object's own component, if it has one: asked with GetComponent, a placeholder would make one.
    static T On<T>(GameObject go) where T : Component
    {
        var found = go.GetComponentInParent<T>();
        return found != null && found.gameObject == go ? found : null;
    }

    // The first active object, in hierarchy order, whose path ends with the given names; PATH#n the n-th.
    static GameObject Find(string path)
    {
        int hash = path.LastIndexOf('#'), skip = 0;
        if (hash > 0 && int.TryParse(path.Substring(hash + 1), out skip))
        {
            path = path.Substring(0, hash);
            skip--;
        }
        var names = path.Trim('/').Split('/');
        foreach (var go in ActiveObjects())
        {
            var t = go.transform;
            int i = names.Length - 1;
            while (i >= 0 && t != null && t.name == names[i])
            {
                t = t.parent;
                i--;
            }
            if (i < 0 && skip-- <= 0) return go;
        }
        throw new ArgumentException("no active object " + path);
    }

    static IEnumerable<GameObject> ActiveObjects()
    {
        for (int i = 0; i < SceneManager.sceneCount; i++)
        {
            foreach (var root in SceneManager.GetSceneAt(i).GetRootGameObjects())
            {
                foreach (var go in Tree(root.transform)) yield return go;
            }
        }
    }

    static IEnumerable<GameObject> Tree(Transform t)
    {
        if (!t.gameObject.activeInHierarchy) yield break;
        yield return t.gameObject;
        foreach (var child in Enumerable.Range(0, t.childCount).Select(t.GetChild).ToArray())
        {
            foreach (var go in Tree(child)) yield return go;
        }
    }

    static string PathOf(GameObject go) => go.transform.parent == null ? go.name : PathOf(go.transform.parent.gameObject) + "/" + go.name;

    // ---- The boot scene -----------------------------------------------------------------------------------------

    static void BuildBootScene()
    {
        BuildStadium();

        // A screen-space canvas: its rectangle is the screen's.
        var canvas = Make("Canvas");
        canvas.AddComponent<RectTransform>().sizeDelta = new Vector2(UnityEngine.Screen.width, UnityEngine.Screen.height);
        canvas.AddComponent<Canvas>();

        var cameras = Make("CameraManager");
        MakeCamera("UICamera", cameras, new Vector3(0, 0, -100), Vector3.forward);
        var shoot = MakeCamera("ShootCamera", cameras, new Vector3(0, 1.6f, -4), new Vector3(0, -0.05f, 1), typeof(Animator));
        shoot.AddComponent<RapidBlurEffect>();
        Clips(shoot, "ShootCameraFadeIn", "DefaultState");
        MakeCamera("KeeperCamera", cameras, new Vector3(0, 1.7f, GoalLine + 4.5f), new Vector3(0, -0.1f, -1), typeof(Animator));
        // The keeper's swipe is cast through this camera onto GoalPlane: it sees the goal as the keeper camera does.
        MakeCamera("KeeperCalCamera", cameras, new Vector3(0, 1.7f, GoalLine + 4.5f), new Vector3(0, -0.1f, -1));
        Clips(MakeCamera("PreviewCamera", cameras, new Vector3(0, 8, -10), new Vector3(0, -0.4f, 1), typeof(Animator)), "StadiumPreview1", "StadiumPreview2");
        Clips(MakeCamera("FreedomCamera", cameras, new Vector3(6, 3, 4), new Vector3(-0.8f, -0.3f, 1), typeof(Animator)), "DefaultState");
        MakeCamera("ChestCamera", cameras, new Vector3(0, -200, 0), Vector3.forward);
        // The zoomed ball that the shooter touches for spin sits in front of this camera, far from the pitch.
        var highPoly = MakeCamera("HighPolyCamera", cameras, new Vector3(0, -100, 0), Vector3.forward);
        Place(Make("ball_highpolyPin", highPoly), new Vector3(0, -100, 2), Vector3.forward);
        MakeCamera("Back3DCamera", cameras, new Vector3(0, 3, -12), new Vector3(0, -0.1f, 1), typeof(Animator), typeof(Back3DCamera));
        Make("DummyShootCamera", cameras);
        cameras.AddComponent<CameraManager>();

        Make("Updater").AddComponent<Updater>();

        var boot = Make("GameBoot");
        var load = Make("Load", boot);
        Make("MySlider", load).AddComponent<Slider>();
        load.SetActive(false);
        boot.AddComponent<GameBoot>();

        Make("Application").AddComponent<RALVITIA.Application>();
    }

    // The art scene's objects whose places and sizes the match's numbers depend on, under the NeedSearch root that
    // Dummys searches. Unity units: x across the goal, y up, z from the middle penalty spot toward the goal.
    static void BuildStadium()
    {
        var root = Make("Stadium");
        root.tag = Tags.NeedSearch;
        Make("Court", root);

        // A goal 7.32 m wide and 2.44 m high on the goal line, its net 1.5 m deep.
        var goal = Place(Make("Goal", root), new Vector3(0, 0, GoalLine), Vector3.forward);
        var goalNet = Make("goalnet", goal);
        goalNet.AddComponent<Animator>();
        Box(Make("mesh_net_base", goalNet), new Vector3(0, 1.22f, GoalLine + 0.75f), new Vector3(7.32f, 2.44f, 1.5f)).AddComponent<MeshRenderer>();
        Box(Make("mesh_net_back", goalNet), new Vector3(0, 1.22f, GoalLine + 1.5f), new Vector3(7.32f, 2.44f, 0.02f)).AddComponent<MeshRenderer>();
        Box(Make("GoalBounds", goal), new Vector3(0, 1.22f, GoalLine + 0.75f), new Vector3(7.32f, 2.44f, 1.5f)).AddComponent<MeshRenderer>();
        // The plane the keeper's swipe is cast onto: the goal mouth and well around it.
        Box(Make("GoalPlane", goal), new Vector3(0, 2.5f, GoalLine), new Vector3(30, 8, 0.01f)).AddComponent<BoxCollider>();

        var goalCentre = new Vector3(0, 1.22f, GoalLine);
        Place(Make("CenterNet", root), new Vector3(0, 0, GoalLine), -Vector3.forward);
        Place(Make("GoalLine", root), new Vector3(0, 0, GoalLine), -Vector3.forward);
        Place(Make("Dummy_gk", root), new Vector3(0, 0, GoalLine), -Vector3.forward);
        Place(Make("DummyKeeperCamera", root), new Vector3(0, 1.7f, GoalLine + 4.5f), new Vector3(0, -0.1f, -1));

        // Five ball spots on the 11 m arc round the goal's middle, from the left (1) to the right (5); behind each,
        // the shooter's start (also the shooter's place when the opponent shoots) and the shoot camera's place.
        float[] across = { -4, -2, 0, 2, 4 };
        for (int i = 0; i < across.Length; i++)
        {
            var spot = new Vector3(across[i], 0, GoalLine - (float)Math.Sqrt(GoalLine * GoalLine - across[i] * across[i]));
            var back = new Vector3(spot.x, 0, spot.z - GoalLine).normalized;
            var n = (i + 1).ToString();
            // The ball's centre, one ball radius (0.11 m) above the spot.
            Place(Make("DummyBall" + n, root), spot + new Vector3(0, 0.11f, 0), -back);
            Place(Make("DummyShoot" + n, root), spot + back * 2, -back);
            Place(Make("DummyShootGkSide" + n, root), spot + back * 2, -back);
            var cameraAt = spot + back * 4 + new Vector3(0, 1.6f, 0);
            Place(Make("DummyShootCamera" + n, root), cameraAt, goalCentre - cameraAt).AddComponent<Camera>();
        }

        Place(Make("Dummy_gk_finished00", root), new Vector3(0, 0, GoalLine - 0.5f), -Vector3.forward);
        Place(Make("Dummy_st_finished00", root), new Vector3(0, 0, 1.5f), Vector3.forward);
        Place(Make("Dummy_shoot_l", root), new Vector3(-2, 0, -1), Vector3.forward);
        Place(Make("Dummy_centre", root), new Vector3(0, 0, GoalLine / 2), Vector3.forward);
        // Where the two players stand off the pitch in the menus and the match intro, facing the camera.
        Place(Make("ChallengePlayer", root), new Vector3(-1.5f, 0, -6), -Vector3.forward);
        Place(Make("Player1Pos", root), new Vector3(-1.5f, 0, -6), -Vector3.forward);
        Place(Make("Player2Pos", root), new Vector3(1.5f, 0, -6), -Vector3.forward);
    }

    static GameObject Make(string name, GameObject parent = null)
    {
        var go = new GameObject(name);
        if (parent != null) go.transform.SetParent(parent.transform, false);
        return go;
    }

    static GameObject Place(GameObject go, Vector3 position, Vector3 forward)
    {
        go.transform.position = position;
        go.transform.rotation = Quaternion.LookRotation(forward);
        return go;
    }

    // A renderer's bounds are its object's box: its position plus or minus its scale over two.
    static GameObject Box(GameObject go, Vector3 centre, Vector3 size)
    {
        go.transform.position = centre;
        go.transform.localScale = size;
        return go;
    }

    // The clips of the object's animator controller that the code looks up before it plays them: playing a clip once
    // puts it in the controller. The last one stays the current state, so it must not be the first that the code plays.
    static void Clips(GameObject go, params string[] clips)
    {
        foreach (var clip in clips) go.GetComponent<Animator>().Play(clip);
    }

    static GameObject MakeCamera(string name, GameObject parent, Vector3 position, Vector3 forward, params Type[] components)
    {
        var go = Place(Make(name, parent), position, forward);
        go.AddComponent<Camera>();
        foreach (var type in components) go.AddComponent(type);
        return go;
    }
}
