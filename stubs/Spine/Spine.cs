// Stand-in for spine-csharp and spine-unity: animation tracks that advance in time, queue entries
// and fire their animations' events. The skeleton data (the art) is a placeholder that the scene
// builds: named animations with a duration and timed events, nothing to draw.
using System;
using System.Collections.Generic;

namespace Spine
{
    public class EventData
    {
        public EventData(string name)
        {
            Name = name;
        }

        public string Name { get; }
    }

    public class Event
    {
        public Event(float time, EventData data)
        {
            Time = time;
            Data = data;
        }

        public float Time { get; }
        public EventData Data { get; }
    }

    public class Animation
    {
        internal readonly Event[] events;

        public Animation(string name, float duration, params Event[] events)
        {
            Name = name;
            Duration = duration;
            this.events = events;
        }

        public string Name { get; }
        public float Duration { get; }
    }

    public class SkeletonData
    {
        readonly Animation[] animations;

        public SkeletonData(params Animation[] animations)
        {
            this.animations = animations;
        }

        public Animation FindAnimation(string animationName)
        {
            return Array.Find(animations, a => a.Name == animationName);
        }
    }

    public class TrackEntry
    {
        internal TrackEntry next;

        public Animation Animation { get; internal set; }
        public bool Loop { get; internal set; }
        public float TrackTime { get; internal set; }
    }

    public delegate void TrackEntryEventDelegate(TrackEntry trackEntry, Event e);

    public class AnimationState
    {
        readonly SkeletonData data;
        readonly List<TrackEntry> tracks = new List<TrackEntry>();

        public AnimationState(SkeletonData data)
        {
            this.data = data;
        }

        public event TrackEntryEventDelegate Event;

        /// <summary>Replaces the track's entry and anything queued after it.</summary>
        public TrackEntry SetAnimation(int trackIndex, string animationName, bool loop)
        {
            while (tracks.Count <= trackIndex)
                tracks.Add(null);
            return tracks[trackIndex] = NewEntry(animationName, loop);
        }

        /// <summary>Queues an entry that starts when the last one on the track completes.</summary>
        public TrackEntry AddAnimation(int trackIndex, string animationName, bool loop, float delay)
        {
            var last = GetCurrent(trackIndex);
            if (last == null)
                return SetAnimation(trackIndex, animationName, loop);
            while (last.next != null)
                last = last.next;
            return last.next = NewEntry(animationName, loop);
        }

        public TrackEntry GetCurrent(int trackIndex)
        {
            return trackIndex < tracks.Count ? tracks[trackIndex] : null;
        }

        /// <summary>Advances every track, firing the events whose times it passes; an entry
        /// completes at the end of its animation (of each loop when looping).</summary>
        public void Update(float delta)
        {
            for (int i = 0; i < tracks.Count; i++)
            {
                var e = tracks[i];
                if (e == null)
                    continue;
                float last = e.TrackTime, now = last + delta, d = e.Animation.Duration;
                e.TrackTime = now;
                int lap = e.Loop ? (int)(last / d) : 0, laps = e.Loop ? (int)(now / d) : 0;
                for (; lap <= laps; lap++)
                {
                    foreach (var ev in e.Animation.events)
                    {
                        var t = lap * d + ev.Time;
                        if (t > last && t <= now)
                            Event?.Invoke(e, ev);
                    }
                }
                bool complete = e.Loop ? laps > (int)(last / d) : now >= d;
                if (complete && e.next != null && tracks[i] == e)
                    tracks[i] = e.next;
            }
        }

        TrackEntry NewEntry(string animationName, bool loop)
        {
            var a = data.FindAnimation(animationName);
            if (a == null)
                throw new ArgumentException("Animation not found: " + animationName);
            return new TrackEntry { Animation = a, Loop = loop };
        }
    }
}

namespace Spine.Unity
{
    /// <summary>Advances its AnimationState by the frame's scaled time each Update.</summary>
    public class SkeletonAnimation : UnityEngine.MonoBehaviour
    {
        public Spine.AnimationState state;

        void Update()
        {
            state.Update(UnityEngine.Time.deltaTime);
        }
    }
}
