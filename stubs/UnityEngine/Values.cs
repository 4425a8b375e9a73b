// Stand-in for Unity, not Unity itself: vectors, colours, time, input, randomness, logging, resources.
using System;
using System.Globalization;
using System.IO;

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

        /// <summary>
        /// Moves at most maxDistanceDelta towards target, and gives target itself once it is within reach.
        /// </summary>
        public static Vector3 MoveTowards(Vector3 current, Vector3 target, float maxDistanceDelta)
        {
            float dx = target.x - current.x, dy = target.y - current.y, dz = target.z - current.z;
            float distance = (float)Math.Sqrt(dx * dx + dy * dy + dz * dz);
            if (distance == 0f || distance <= maxDistanceDelta)
            {
                return target;
            }
            float f = maxDistanceDelta / distance;
            return new Vector3(current.x + dx * f, current.y + dy * f, current.z + dz * f);
        }

        /// <summary>
        /// Equal when less than 1e-5 apart, as in Unity.
        /// </summary>
        public static bool operator ==(Vector3 a, Vector3 b)
        {
            float dx = a.x - b.x, dy = a.y - b.y, dz = a.z - b.z;
            return dx * dx + dy * dy + dz * dz < 1e-10f;
        }

        public static bool operator !=(Vector3 a, Vector3 b)
        {
            return !(a == b);
        }

        public override bool Equals(object other)
        {
            return other is Vector3 v && this == v;
        }

        public override int GetHashCode()
        {
            return HashCode.Combine(x, y, z);
        }

        public override string ToString()
        {
            return string.Format(CultureInfo.InvariantCulture, "({0:F2}, {1:F2}, {2:F2})", x, y, z);
        }
    }

    public struct Vector2
    {
        public float x, y;

        public Vector2(float x, float y)
        {
            this.x = x;
            this.y = y;
        }
    }

    public struct Color
    {
        public float r, g, b, a;

        public Color(float r, float g, float b, float a)
        {
            this.r = r;
            this.g = g;
            this.b = b;
            this.a = a;
        }

        public static Color red
        {
            get { return new Color(1f, 0f, 0f, 1f); }
        }

        public static Color green
        {
            get { return new Color(0f, 1f, 0f, 1f); }
        }
    }

    public static class Time
    {
        public static float timeScale = 1f;

        /// <summary>
        /// The frame's time times timeScale.
        /// </summary>
        public static float deltaTime { get; internal set; }

        public static float time { get; internal set; }

        public static float unscaledTime { get; internal set; }
    }

    /// <summary>
    /// Only these five keys exist, numbered from zero, unlike Unity's KeyCode with its many keys
    /// and other values.
    /// </summary>
    public enum KeyCode
    {
        Escape,
        RightArrow,
        LeftArrow,
        UpArrow,
        DownArrow
    }

    /// <summary>
    /// Answers the keys that the host holds or presses for the frame (Engine.Held, Engine.Pressed).
    /// </summary>
    public static class Input
    {
        public static bool GetKeyDown(KeyCode key)
        {
            return Engine.Pressed.Contains(key);
        }

        public static bool GetKey(KeyCode key)
        {
            return Engine.Held.Contains(key);
        }
    }

    public static class Random
    {
        static System.Random generator = new System.Random();

        /// <summary>
        /// This seeds System.Random, so a given seed yields a different sequence than in Unity.
        /// </summary>
        public static void InitState(int seed)
        {
            generator = new System.Random(seed);
        }

        public static int Range(int minInclusive, int maxExclusive)
        {
            return generator.Next(minInclusive, maxExclusive);
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }
    }

    public static class Application
    {
        public static event Action quitting;

        /// <summary>
        /// Unlike Unity, Quit here only raises quitting and returns, and the program keeps running.
        /// The host stops through that event.
        /// </summary>
        public static void Quit()
        {
            quitting?.Invoke();
        }
    }

    public class WaitForSeconds
    {
        public readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    public static class Resources
    {
        /// <summary>
        /// Loads the file shipped under Resources/ beside the program at path, with any extension, as
        /// an asset named after it; null when there is none.
        /// </summary>
        public static T Load<T>(string path) where T : Object, new()
        {
            string folder = Path.Combine(AppContext.BaseDirectory, "Resources", Path.GetDirectoryName(path));
            string name = Path.GetFileName(path);
            if (!Directory.Exists(folder) || Directory.GetFiles(folder, name + ".*").Length == 0)
            {
                return null;
            }
            return new T { name = name };
        }
    }
}
