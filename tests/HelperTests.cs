using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using Xunit;

public class HelperTests
{
    public HelperTests()
    {
        Engine.Reset();
    }

    [Fact]
    public void MonoComponent_relays_lifecycle_physics_renderer_and_mouse_messages()
    {
        var go = new GameObject("relay");
        var mono = go.AddComponent<MonoComponent>();
        // The collider sits on a different object so the trigger callback can check that it
        // receives that exact instance.
        var wall = new GameObject("wall").AddComponent<Collider2D>();
        var seen = new List<string>();
        mono.OnFixedUpdate = () => seen.Add("FixedUpdate");
        mono.OnUpdate = () => seen.Add("Update");
        mono.OnLateUpdate = () => seen.Add("LateUpdate");
        mono.OnGUIAct = () => seen.Add("OnGUI");
        mono.TriigerEnter2D = c => seen.Add(c == wall ? "OnTriggerEnter2D" : "other collider");
        mono.BecameInvisble = () => seen.Add("OnBecameInvisible");
        mono.OnGizmos = () => seen.Add("OnDrawGizmos");
        mono.OnMouseEnterAct = () => seen.Add("OnMouseEnter");
        mono.OnMouseExitAct = () => seen.Add("OnMouseExit");
        mono.OnMouseDownAct = () => seen.Add("OnMouseDown");
        mono.OnMouseUpAsButtonAct = () => seen.Add("OnMouseUpAsButton");
        mono.OnDestroyAct = () => seen.Add("OnDestroy");

        Engine.Frame(Player.FrameLength);
        go.SendMessage("OnTriggerEnter2D", wall);
        foreach (var message in new[] { "OnBecameInvisible", "OnDrawGizmos", "OnMouseEnter", "OnMouseExit", "OnMouseDown", "OnMouseUpAsButton" })
            go.SendMessage(message);
        // Destroy takes effect only at the end of the next frame, so the expected list holds a
        // second round of FixedUpdate to OnGUI before OnDestroy.
        Object.Destroy(go);
        Engine.Frame(Player.FrameLength);

        Assert.Equal(new[] { "FixedUpdate", "Update", "LateUpdate", "OnGUI", "OnTriggerEnter2D", "OnBecameInvisible", "OnDrawGizmos",
            "OnMouseEnter", "OnMouseExit", "OnMouseDown", "OnMouseUpAsButton", "FixedUpdate", "Update", "LateUpdate", "OnGUI", "OnDestroy" }, seen);
    }

    [Fact]
    public void MonoComponent_delayed_calls_fire_after_their_seconds()
    {
        var mono = new GameObject("delays").AddComponent<MonoComponent>();
        var fired = new List<string>();
        // Both delays are 0.5 s: nothing fires after 0.4 s, and both fire by 0.6 s, in the order
        // they were started.
        mono.StartCoroutine(0.5f, _ => fired.Add("scaled"));
        mono.StartCoroutineRealTime(0.5f, _ => fired.Add("real"));

        Frames.Run(0.4f);
        Assert.Empty(fired);
        Frames.Run(0.2f);
        Assert.Equal(new[] { "scaled", "real" }, fired);
    }

    [Fact]
    public void At_timeScale_0_the_scaled_delay_stalls_but_the_real_one_fires()
    {
        var mono = new GameObject("paused").AddComponent<MonoComponent>();
        var fired = new List<string>();
        // With the scale at 0 before either delay starts, scaled time never advances, so over 2 s
        // only the real-time delay fires.
        Time.timeScale = 0;
        mono.StartCoroutine(0.5f, _ => fired.Add("scaled"));
        mono.StartCoroutineRealTime(0.5f, _ => fired.Add("real"));

        Frames.Run(2);
        Assert.Equal(new[] { "real" }, fired);
    }

    [Fact]
    public void A_zero_delay_runs_at_the_end_of_the_same_frame()
    {
        var mono = new GameObject("zero").AddComponent<MonoComponent>();
        var seen = new List<string>();
        // Starts the delay only on the first Update. The expected order, with "late" before
        // "delayed", shows it runs after LateUpdate in the same frame.
        mono.OnUpdate = () =>
        {
            if (seen.Count == 0)
                mono.StartCoroutine(0f, _ => seen.Add("delayed"));
        };
        mono.OnLateUpdate = () => seen.Add("late");

        Engine.Frame(Player.FrameLength);
        Assert.Equal(new[] { "late", "delayed" }, seen);
    }

    [Fact]
    public void BaseMono_timing_windows_in_real_time_and_accumulated_time()
    {
        var mono = new GameObject("timer").AddComponent<BaseMono>();
        // In the real-time window, started at scale 0, 0.9 s is not yet 1 s and 1.1 s is.
        Time.timeScale = 0;
        mono.IsTimeGetTime(true);
        Frames.Run(0.9f);
        Assert.False(mono.IsTimeTrigger(true, 1));
        Frames.Run(0.2f);
        Assert.True(mono.IsTimeTrigger(true, 1));

        // At scale 0.5 the accumulated time grows by half a frame length per frame, so reaching 1
        // s takes about twice as many frames as it would at full scale; the test expects 119 to
        // 121.
        Time.timeScale = 0.5f;
        mono.IsTimeGetTime(false);
        int calls = 0;
        while (!mono.IsTimeTrigger(false, 1))
        {
            Engine.Frame(Player.FrameLength);
            calls++;
        }
        Assert.InRange(calls, 119, 121);
    }

    [Fact]
    public void MouseEvent_relays_the_five_mouse_messages()
    {
        var go = new GameObject("button");
        var mouse = go.AddComponent<MouseEvent>();
        var seen = new List<string>();
        mouse.OnMouseEnterAct = () => seen.Add("OnMouseEnter");
        mouse.OnMouseExitAct = () => seen.Add("OnMouseExit");
        mouse.OnMouseDownAct = () => seen.Add("OnMouseDown");
        mouse.OnMouseUpAct = () => seen.Add("OnMouseUp");
        mouse.OnMouseOverAct = () => seen.Add("OnMouseOver");
        // SendMessage calls each relay at once, so the seen list must match this order exactly.
        var messages = new[] { "OnMouseEnter", "OnMouseOver", "OnMouseDown", "OnMouseUp", "OnMouseExit" };

        foreach (var message in messages)
            go.SendMessage(message);
        Assert.Equal(messages, seen);
    }

    [Fact]
    public void WaitForUpdate_resumes_its_coroutine_on_the_next_frame()
    {
        var mono = new GameObject("waiter").AddComponent<MonoComponent>();
        int frame = 0, resumedAt = 0;
        // Started inside the first frame's Update: that frame's coroutine pass skips it because it
        // already stepped in this frame. It resumes in frame 2, after Update has set frame to 2.
        IEnumerator Routine()
        {
            yield return new WaitForUpdate();
            resumedAt = frame;
        }
        mono.OnUpdate = () =>
        {
            if (++frame == 1)
                mono.StartCoroutine(Routine());
        };

        Engine.Frame(Player.FrameLength);
        Assert.Equal(0, resumedAt);
        Engine.Frame(Player.FrameLength);
        Assert.Equal(2, resumedAt);
    }

    [Fact]
    public void ParticaleAnimator_advances_particles_by_real_time_while_paused()
    {
        var go = new GameObject("effect");
        var particles = go.AddComponent<ParticleSystem>();
        go.AddComponent<ParticaleAnimator>();
        Time.timeScale = 0;

        for (int i = 0; i < 10; i++)
            Engine.Frame(0.1f);
        // Ten 0.1 s frames at scale 0, yet 0.9 s is expected, one frame short of the total.
        Assert.Equal(0.9f, particles.time, 3);
    }

    [Fact]
    public void WaitDestroy_destroys_its_object_after_real_seconds()
    {
        // waittime is set after AddComponent has woken the component, and the scale is 0, so the
        // wait runs on real time: the object is still found at 0.4 s and gone by 0.6 s.
        new GameObject("spark").AddComponent<WaitDestroy>().waittime = 0.5f;
        Time.timeScale = 0;

        Frames.Run(0.4f);
        Assert.NotNull(GameObject.Find("spark"));
        Frames.Run(0.2f);
        Assert.Null(GameObject.Find("spark"));
    }

    [Fact]
    public void WaitReturnToPool_runs_overAct_after_waitTime()
    {
        var pooled = new GameObject("pooled").AddComponent<WaitReturnToPool>();
        int returned = 0;
        pooled.overAct = () => returned++;
        pooled.waitTime = 1;

        pooled.Check();
        Frames.Run(0.9f);
        Assert.Equal(0, returned);
        Frames.Run(0.2f);
        Assert.Equal(1, returned);
    }

    [Fact]
    public void WaitReturnToPool_second_Check_restarts_and_zero_waitTime_runs_nothing()
    {
        var pooled = new GameObject("pooled").AddComponent<WaitReturnToPool>();
        int returned = 0;
        pooled.overAct = () => returned++;
        pooled.waitTime = 1;

        // Trace: the second Check at 0.6 s restarts the wait. At 1.2 s, only 0.6 s after the
        // restart, nothing has run. At 1.7 s it has run once, so the restart replaced the first
        // wait instead of adding a second one.
        pooled.Check();
        Frames.Run(0.6f);
        pooled.Check();
        Frames.Run(0.6f);
        Assert.Equal(0, returned);
        Frames.Run(0.5f);
        Assert.Equal(1, returned);

        // A Check with a zero waitTime cancels the pending wait and runs nothing, even over 2 s.
        pooled.Check();
        pooled.waitTime = 0;
        pooled.Check();
        Frames.Run(2);
        Assert.Equal(1, returned);
    }

    [Fact]
    public void DataBaseHelper_loads_a_project_file_in_the_editor_and_null_for_none()
    {
        // Paths are relative to the working directory. The file's text starts with "Lib ", and a
        // path with no file gives null.
        var asset = (TextAsset)DataBaseHelper.LoadAssetDataBase("Assets/ArmorHero/bundle/ui/Lib_fui.bytes", typeof(TextAsset));
        Assert.StartsWith("Lib ", asset.text);
        Assert.Null(DataBaseHelper.LoadAssetDataBase("Assets/ArmorHero/bundle/ui/none.bytes", typeof(TextAsset)));
    }

    class Inspected
    {
        [EnumLabel("Speed")]
        public int speed = 1;
    }

    [Fact]
    public void EnumLabelAttribute_is_an_inspector_header()
    {
        // GetCustomAttribute finds derived attribute types too, so this passes only if
        // EnumLabelAttribute is a HeaderAttribute whose header holds the label.
        Assert.Equal("Speed", typeof(Inspected).GetField("speed").GetCustomAttribute<HeaderAttribute>().header);
    }
}
