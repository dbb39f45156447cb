// Stand-in for the Unity engine (UnityEngine): the value types, renderer, particle, physics,
// inspector and GUI event pieces that the scripts use. Nothing renders; each keeps what it is given.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public static Vector3 right { get { return new Vector3(1, 0, 0); } }
        public static Vector3 left { get { return new Vector3(-1, 0, 0); } }

        public Vector3 normalized
        {
            get
            {
                var m = Distance(this, default);
                return m > 1e-5f ? this * (1 / m) : default;
            }
        }

        public static float Distance(Vector3 a, Vector3 b)
        {
            var d = a - b;
            return (float)Math.Sqrt(d.x * d.x + d.y * d.y + d.z * d.z);
        }

        public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
        public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
        public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }

        public override string ToString()
        {
            return string.Format("({0:F2}, {1:F2}, {2:F2})", x, y, z);
        }
    }

    public static class Random
    {
        static readonly System.Random rng = new System.Random();

        /// <summary>max is excluded.</summary>
        public static int Range(int min, int max)
        {
            return rng.Next(min, max);
        }

        public static float Range(float min, float max)
        {
            return min + (float)rng.NextDouble() * (max - min);
        }
    }

    public class MaterialPropertyBlock
    {
        internal Dictionary<string, float> floats = new Dictionary<string, float>();

        public void SetFloat(string name, float value)
        {
            floats[name] = value;
        }

        public float GetFloat(string name)
        {
            return floats.TryGetValue(name, out var v) ? v : 0;
        }
    }

    public class MeshRenderer : Component
    {
        readonly MaterialPropertyBlock block = new MaterialPropertyBlock();

        /// <summary>Copies the block's values, as Unity does.</summary>
        public void SetPropertyBlock(MaterialPropertyBlock properties)
        {
            block.floats = new Dictionary<string, float>(properties.floats);
        }

        public void GetPropertyBlock(MaterialPropertyBlock dest)
        {
            dest.floats = new Dictionary<string, float>(block.floats);
        }
    }

    public class ParticleSystem : Component
    {
        /// <summary>The playback time that Simulate has reached.</summary>
        public float time { get; private set; }

        public void Simulate(float t, bool withChildren, bool restart)
        {
            // withChildren is ignored here. Unity also simulates child particle systems when it is
            // true.
            time = restart ? t : time + t;
        }
    }

    public class Collider : Component
    {
    }

    public class Collider2D : Component
    {
    }

    public class Collision
    {
    }

    [AttributeUsage(AttributeTargets.Field, AllowMultiple = true)]
    public class HeaderAttribute : Attribute
    {
        public readonly string header;

        public HeaderAttribute(string header)
        {
            this.header = header;
        }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public sealed class HideInInspector : Attribute
    {
    }

    public enum KeyCode
    {
        None = 0,
        Space = 32
    }

    /// <summary>A GUI event; one that carries a key code is a key event.</summary>
    public class Event
    {
        public static Event current { get; set; }
        public KeyCode keyCode { get; set; }
        /// <summary>
        /// Derived from the key code in this stub. In Unity, isKey depends on the event type (key
        /// down or key up), not on the key code.
        /// </summary>
        public bool isKey { get { return keyCode != KeyCode.None; } }
    }

    public static class Application
    {
        /// <summary>Relative to the working directory, the project root.</summary>
        public static string streamingAssetsPath { get { return "Assets/StreamingAssets"; } }
    }

    public class TextAsset : Object
    {
        public TextAsset(byte[] bytes)
        {
            this.bytes = bytes;
        }

        public byte[] bytes { get; }
        public string text { get { return System.Text.Encoding.UTF8.GetString(bytes); } }
    }
}

namespace UnityEngine.Events
{
    public delegate void UnityAction();
}
