using System;
using UnityEngine;

// The engine stand-in's scene and clocks are process-wide, so tests run one at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

static class Frames
{
    /// <summary>Runs frames of the example player's length for about the given real seconds.</summary>
    public static void Run(float seconds)
    {
        for (int n = (int)Math.Round(seconds / Player.FrameLength); n > 0; n--)
            Engine.Frame(Player.FrameLength);
    }
}
