using System;
using System.Globalization;
using System.Linq;
using FairyGUI;
using Spine;
using Spine.Unity;
using UnityEngine;
using Animation = Spine.Animation;
using Event = Spine.Event;

/// <summary>
/// Does the engine's part for the project's scripts: builds the objects a scene would hold and runs
/// frames on the engine stand-in, printing what happens.
///   demo [seconds]  the battle demo and the card test panel, whose changebtn it clicks once
///   launch          AppMain starting the hot-update assembly
/// </summary>
public static class Player
{
    /// <summary>
    /// Time passed to every Engine.Frame call. Frame n ends at n/60 s, so 60 frames make one
    /// second.
    /// </summary>
    public const float FrameLength = 1 / 60f;

    public static void Main(string[] args)
    {
        if (args.Length > 0 && args[0] == "launch")
            Launch();
        else if (args.Length > 0 && args[0] == "demo")
            RunDemo(args.Length > 1 ? float.Parse(args[1], CultureInfo.InvariantCulture) : 10);
        else
            Console.WriteLine("usage: Player demo [seconds] | launch");
    }

    /// <summary>
    /// The Demo scene: "hero" and "monster" with three fighters each on the placeholder skeleton,
    /// starting on idle, and Demo on its own GameObject.
    /// </summary>
    public static Demo BuildDemo()
    {
        // One skeleton is shared by all six fighters. Both attack animations fire an event at 0.4
        // s, named "atk" and "attack1".
        var skeleton = new SkeletonData(
            new Animation("idle", 1f),
            new Animation("run", 0.6f),
            new Animation("attack", 0.8f, new Event(0.4f, new EventData("atk"))),
            new Animation("attack1", 0.8f, new Event(0.4f, new EventData("attack1"))));
        // Heroes stand at x = -3 and monsters at x = 3.
        foreach (var (side, x) in new[] { ("hero", -3f), ("monster", 3f) })
        {
            var root = new GameObject(side);
            for (int i = 1; i <= 3; i++)
            {
                var fighter = new GameObject(side + i);
                fighter.transform.SetParent(root.transform);
                // Fighter i stands at height i * 1.5, which gives 1.5, 3 and 4.5.
                fighter.transform.position = new Vector3(x, i * 1.5f, 0);
                // RunDemo reads this renderer's property block to see hit flashes.
                fighter.AddComponent<MeshRenderer>();
                var animation = fighter.AddComponent<SkeletonAnimation>();
                // Each fighter gets its own AnimationState over the shared data, so the tracks
                // advance separately.
                animation.state = new Spine.AnimationState(skeleton);
                animation.state.SetAnimation(0, "idle", true);
            }
        }
        // Demo is added after all fighters exist under their roots.
        return new GameObject("Demo").AddComponent<Demo>();
    }

    static void RunDemo(float seconds)
    {
        BuildDemo();
        // This is frame 1. The loop below starts at frame 2, so t keeps counting from here.
        Engine.Frame(FrameLength);
        // The panel is taken as GRoot's last child once that frame has run.
        var panel = GRoot.inst.GetChildAt(GRoot.inst.numChildren - 1).asCom;
        PrintList(panel, "Card test panel");
        // Fires the button's click callbacks directly. The list is printed again to show their
        // effect.
        panel.GetChild("changebtn").onClick.Call();
        PrintList(panel, "After a click on changebtn");

        // Children of the hero root come first, then those of the monster root. Index i here pairs
        // with lit[i].
        var fighters = new[] { "hero", "monster" }.SelectMany(n => GameObject.Find(n).transform.Cast<Transform>()).ToList();
        var block = new MaterialPropertyBlock();
        var lit = new bool[fighters.Count];
        // The 1e-4 margin keeps the last frame when float error puts frame * FrameLength just
        // above seconds, as for frame 600 of 10 s.
        for (int frame = 2; frame * FrameLength <= seconds + 1e-4f; frame++)
        {
            Engine.Frame(FrameLength);
            var t = frame * FrameLength;
            for (int i = 0; i < fighters.Count; i++)
            {
                fighters[i].GetComponent<MeshRenderer>().GetPropertyBlock(block);
                // Prints only on a change. lit[i] holds whether _FillPhase was above zero on the
                // previous frame, so each hit and each flash end print once.
                if (block.GetFloat("_FillPhase") > 0 != lit[i])
                {
                    lit[i] = !lit[i];
                    Console.WriteLine("{0,5:F2}s {1} {2}", t, fighters[i].gameObject.name, lit[i] ? "is hit: _FillPhase 0.5" : "flash ends: _FillPhase 0");
                }
            }
            // Frames 30, 90, 150 and so on print a snapshot, at t = 0.5, 1.5, 2.5 s.
            if (frame % 60 == 30)
            {
                Console.WriteLine("{0,5:F2}s", t);
                foreach (var f in fighters)
                    Console.WriteLine("       {0,-9}{1}  {2}", f.gameObject.name, f.position, f.GetComponent<SkeletonAnimation>().state.GetCurrent(0).Animation.Name);
            }
        }
    }

    static void PrintList(GComponent panel, string title)
    {
        var list = panel.GetChild("list").asList;
        Console.WriteLine(title + ": row, column: c1 quality icon");
        // Items are laid out in rows of five, so index 7 prints as row 1, column 2.
        for (int i = 0; i < list.numChildren; i++)
        {
            var item = list.GetChildAt(i).asCom;
            Console.WriteLine("  {0}, {1}: {2} {3} {4}", i / 5, i % 5, item.GetController("c1").selectedIndex, item.GetController("quality").selectedIndex, item.icon ?? "-");
        }
    }

    static void Launch()
    {
        var go = new GameObject("AppMain");
        // Inactive first so Awake waits. Activating then runs Awake, which copies EditorMode into
        // Define.IsEditorMode.
        go.SetActive(false);
        var app = go.AddComponent<AppMain>();
        // Set in the inspector, before Awake.
        app.EditorMode = true;
        go.SetActive(true);
        Console.WriteLine("Define.IsEditorMode: " + Define.IsEditorMode);
        // AppMain.Start runs on this frame. It loads Hotfix.dll, sets app.start and runs
        // Hotfix.Init.Start.
        Engine.Frame(FrameLength);
        Console.WriteLine("AppMain.start: " + app.start);
        // Unity defers Destroy to the end of the frame, so the next frame runs OnDestroy, which
        // clears AppMain.instance.
        UnityEngine.Object.Destroy(go);
        Engine.Frame(FrameLength);
        Console.WriteLine("AppMain.instance after OnDestroy: " + (AppMain.instance == null ? "null" : "set"));
    }
}
