// Stand-in for Unity, not Unity itself: animation, audio, sprites, UI, video and scene loading, with
// nothing drawn or heard.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Sprite : Object
    {
    }

    public class AudioClip : Object
    {
        public float length;
    }

    public class Animator : Component
    {
        readonly Dictionary<string, int> integers = new Dictionary<string, int>();

        public void SetInteger(string name, int value)
        {
            integers[name] = value;
        }

        public int GetInteger(string name)
        {
            return integers.GetValueOrDefault(name);
        }
    }

    /// <summary>
    /// Plays its clip for the clip's length in unscaled time, then stops by itself.
    /// </summary>
    public class AudioSource : Component
    {
        public AudioClip clip;
        float startedAt = float.NegativeInfinity;

        public bool isPlaying
        {
            get { return Time.unscaledTime - startedAt < clip.length; }
        }

        public void Play()
        {
            startedAt = Time.unscaledTime;
        }
    }

    public class RectTransform : Component
    {
        public Vector2 sizeDelta;
    }
}

namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text;
    }

    public class Image : Component
    {
        public Sprite sprite;
        public Color color;
    }
}

namespace UnityEngine.Video
{
    public class VideoPlayer : Component
    {
        public bool isPlaying { get; private set; }

        public void Play()
        {
            isPlaying = true;
        }

        public void Stop()
        {
            isPlaying = false;
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        /// <summary>
        /// Replaces the scene's objects with the scene of that build index, as the host builds it.
        /// </summary>
        public static void LoadScene(int sceneBuildIndex)
        {
            Engine.LoadScene(sceneBuildIndex);
        }
    }
}
