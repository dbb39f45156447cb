using System.Collections.Generic;
using System.IO;
using System.Linq;
using FairyGUI;
using Spine.Unity;
using UnityEngine;
using Xunit;

public class DemoTests
{
    public DemoTests()
    {
        Engine.Reset();
        Player.BuildDemo();
    }

    /// <summary>
    /// Concatenates the children of each named side in the order given, so later index checks
    /// depend on the order of the sides passed in.
    /// </summary>
    static List<Transform> Fighters(params string[] sides)
    {
        return sides.SelectMany(s => GameObject.Find(s).transform.Cast<Transform>()).ToList();
    }

    static string Playing(Transform fighter)
    {
        return fighter.GetComponent<SkeletonAnimation>().state.GetCurrent(0).Animation.Name;
    }

    static float FillPhase(Transform fighter)
    {
        // A fresh block gets a copy of the renderer's values, and GetFloat gives 0 for a name that
        // was never set, so a fighter that has not been hit reads 0.
        var block = new MaterialPropertyBlock();
        fighter.GetComponent<MeshRenderer>().GetPropertyBlock(block);
        return block.GetFloat("_FillPhase");
    }

    [Fact]
    public void Fighters_walk_two_units_toward_the_other_side_attack_and_flash_their_targets()
    {
        var fighters = Fighters("hero", "monster");
        var start = fighters.Select(f => f.position.x).ToList();
        var played = fighters.Select(_ => new HashSet<string>()).ToList();
        var flashStart = new int?[fighters.Count];
        var flashes = new List<(int start, int end)>();
        var hitFrames = new List<int>();
        // Declared outside the loop so that the event handlers record the frame number current
        // when the hit event fires.
        int frame = 0;
        foreach (var f in fighters)
            f.GetComponent<SkeletonAnimation>().state.Event += (entry, e) =>
            {
                if (e.Data.Name == "atk" || e.Data.Name == "attack1")
                    hitFrames.Add(frame);
            };

        // Runs 540 frames, long enough for both sides to walk, attack and be hit.
        for (frame = 1; frame <= 9 * 60; frame++)
        {
            Engine.Frame(Player.FrameLength);
            for (int i = 0; i < fighters.Count; i++)
            {
                played[i].Add(Playing(fighters[i]));
                var phase = FillPhase(fighters[i]);
                // A flash opens on the first frame that reads 0.5 and closes on the first later
                // frame that reads 0. A flash still lit after the last frame is not recorded.
                if (phase == 0.5f && flashStart[i] == null)
                    flashStart[i] = frame;
                else if (phase == 0 && flashStart[i] != null)
                {
                    flashes.Add((flashStart[i].Value, frame));
                    flashStart[i] = null;
                }
            }
        }

        for (int i = 0; i < fighters.Count; i++)
        {
            // Relies on the hero side being listed first with three children. Heroes must end 1.9
            // to 2.1 units right of where they started, and monsters 1.9 to 2.1 units left.
            bool hero = i < 3;
            Assert.InRange(fighters[i].position.x - start[i], hero ? 1.9f : -2.1f, hero ? 2.1f : -1.9f);
            Assert.Contains(hero ? "attack" : "attack1", played[i]);
        }
        // A second hit keeps the target lit, so each flash ends 0.2 s after one of the hits.
        Assert.NotEmpty(flashes);
        Assert.All(flashes, f =>
        {
            // Each flash must last at least 0.19 s and must end 0.19 to 0.22 s after some recorded
            // hit frame. The range allows for whole-frame rounding.
            Assert.True((f.end - f.start) * Player.FrameLength >= 0.19f);
            Assert.Contains(hitFrames, h => (f.end - h) * Player.FrameLength >= 0.19f && (f.end - h) * Player.FrameLength <= 0.22f);
        });
    }

    [Fact]
    public void A_second_hit_within_a_flash_keeps_the_target_lit_for_0_2_s_after_it()
    {
        // One frame first, so that Start has run on every component before the state is driven
        // directly.
        Engine.Frame(Player.FrameLength);
        var state = Fighters("hero")[0].GetComponent<SkeletonAnimation>().state;
        state.SetAnimation(0, "attack", false);
        // Advancing 0.4 s fires the attack's hit; Single also requires that exactly one monster is
        // lit afterwards.
        state.Update(0.4f);
        var target = Fighters("monster").Single(f => FillPhase(f) == 0.5f);
        Frames.Run(0.1f);
        state.SetAnimation(0, "attack", false);
        state.Update(0.4f);

        // Trace: the second hit lands 0.1 s after the first. 0.15 s later, 0.25 s after the first
        // hit, the target is still lit, so the timer restarted. After another 0.1 s, 0.25 s after
        // the second hit, it is off.
        Frames.Run(0.15f);
        Assert.Equal(0.5f, FillPhase(target));
        Frames.Run(0.1f);
        Assert.Equal(0f, FillPhase(target));
    }

    [Fact]
    public void Only_heroes_run_while_moving_and_they_go_back_to_idle_on_arrival()
    {
        Frames.Run(0.5f);
        Assert.All(Fighters("hero"), f => Assert.Equal("run", Playing(f)));
        Assert.All(Fighters("monster"), f => Assert.Equal("idle", Playing(f)));
        Frames.Run(0.6f);
        Assert.All(Fighters("hero", "monster"), f => Assert.Equal("idle", Playing(f)));
    }

    [Fact]
    public void The_idle_queued_after_an_attack_starts_when_the_attack_completes()
    {
        var hero = Fighters("hero")[0];
        int frames = 0;
        // Waits at most 480 frames for the first attack to become current, then counts how many
        // frames it stays current. About 0.8 s is expected.
        while (Playing(hero) != "attack" && frames++ < 8 * 60)
            Engine.Frame(Player.FrameLength);
        int attackFrames = 0;
        while (Playing(hero) == "attack")
        {
            Engine.Frame(Player.FrameLength);
            attackFrames++;
        }

        Assert.InRange(attackFrames * Player.FrameLength, 0.78f, 0.82f);
        Assert.Equal("idle", Playing(hero));
    }

    [Fact]
    public void Card_panel_lists_25_items_and_a_click_gives_each_row_one_Lib_hero_icon()
    {
        Engine.Frame(Player.FrameLength);
        // The card panel is taken to be the last child added to GRoot during the first frame.
        var panel = GRoot.inst.GetChildAt(GRoot.inst.numChildren - 1).asCom;
        var list = panel.GetChild("list").asList;
        // Skips the file's first line and builds an item URL in package "Lib" from the second
        // space-separated field of each remaining line.
        var libItems = File.ReadLines("Assets/ArmorHero/bundle/ui/Lib_fui.bytes").Skip(1).Select(l => UIPackage.GetItemURL("Lib", l.Split(' ')[1]));

        Assert.Equal(25, list.numChildren);
        for (int i = 0; i < 25; i++)
        {
            // The 25 items form a 5 by 5 grid: controller c1 selects the row (i / 5) and quality
            // selects the column (i % 5). For example, item 13 is row 2, column 3.
            Assert.Equal(i / 5, list.GetChildAt(i).asCom.GetController("c1").selectedIndex);
            Assert.Equal(i % 5, list.GetChildAt(i).asCom.GetController("quality").selectedIndex);
        }
        panel.GetChild("changebtn").onClick.Call();
        for (int row = 0; row < 5; row++)
        {
            // After the click, all five items in a row must share one icon, and that icon must be
            // one of the Lib items.
            var icons = Enumerable.Range(row * 5, 5).Select(i => list.GetChildAt(i).icon).Distinct().ToList();
            Assert.Single(icons);
            Assert.Contains(icons[0], libItems);
        }
    }
}
