// Stand-in for the Unity engine's movie and camera textures. Movies are missing art: a movie is a
// blank placeholder with a length that plays in game time. The camera is a device: it is not here.
namespace UnityEngine
{
    public class MovieTexture : Texture
    {
        /// <summary>Seconds; HOST: placeholders last this long.</summary>
        public static float placeholderLength = 10;
        public float duration = placeholderLength;
        public bool loop;
        float start, played;
        bool playing;
        /// <summary>Seconds played; setting it jumps there.</summary>
        public float time
        {
            get { float t = playing ? played + Time.time - start : played; return loop ? t % duration : System.Math.Min(t, duration); }
            set { played = System.Math.Clamp(value, 0, duration); start = Time.time; }
        }
        public bool isPlaying { get { return playing && (loop || played + Time.time - start < duration); } }
        public void Play()
        {
            if (playing && isPlaying) return;
            if (playing) played = 0;
            start = Time.time;
            playing = true;
        }
        public void Pause()
        {
            if (playing) played = time;
            playing = false;
        }
        public void Stop()
        {
            playing = false;
            played = 0;
        }
    }

    public class WebCamTexture : Texture
    {
        public bool isPlaying { get; private set; }
        public void Play() { isPlaying = true; }
        public void Pause() { isPlaying = false; }
        public void Stop() { isPlaying = false; }
    }
}
