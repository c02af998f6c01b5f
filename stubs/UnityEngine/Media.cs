// Stand-in for the Unity engine's movie and camera textures. Movies are missing art: a movie is a
// blank placeholder with a length that plays in game time. The camera is a device: it sees the
// picture file (PPM) that the host puts in front of it.
using System;
using System.IO;
using System.Text;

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
        /// <summary>The picture in front of the camera, [x, y] with y from the bottom; none: a black 16 x 16 one.</summary>
        static Color[,] picture = new Color[16, 16];
        static string file;
        /// <summary>"camera" and the name of the picture file in front of it.</summary>
        public override string name { get { return file == null ? "camera" : "camera " + Path.GetFileName(file); } }
        public int width { get { return picture.GetLength(0); } }
        public int height { get { return picture.GetLength(1); } }
        public Color GetPixel(int x, int y) { return picture[x, y]; }
        public bool isPlaying { get; private set; }
        public void Play() { isPlaying = true; }
        public void Pause() { isPlaying = false; }
        public void Stop() { isPlaying = false; }

        /// <summary>HOST: puts the PPM picture file (P6 or P3, written row by row from the top) in front of the camera.</summary>
        public static void Show(string path)
        {
            byte[] data = File.ReadAllBytes(path);
            int at = 0;
            // Header fields and P3's samples are numbers between blanks; # starts a comment to the end of the line.
            int Number()
            {
                while (char.IsWhiteSpace((char)data[at]) || data[at] == '#')
                    if (data[at] == '#') while (data[at] != '\n') at++; else at++;
                int start = at;
                while (at < data.Length && !char.IsWhiteSpace((char)data[at])) at++;
                return int.Parse(Encoding.ASCII.GetString(data, start, at - start));
            }
            bool text = data.Length > 1 && data[0] == 'P' && data[1] == '3';
            if (!text && (data.Length < 2 || data[0] != 'P' || data[1] != '6')) throw new FormatException(path + " is not a PPM picture (P6 or P3)");
            at = 2;
            int w = Number(), h = Number();
            float max = Number();
            at++;
            // P6's samples are bytes, two to a sample when the largest is over 255.
            float Sample() { return (text ? Number() : max < 256 ? data[at++] : data[at++] << 8 | data[at++]) / max; }
            var p = new Color[w, h];
            for (int y = h - 1; y >= 0; y--)
                for (int x = 0; x < w; x++) p[x, y] = new Color(Sample(), Sample(), Sample());
            picture = p;
            file = path;
        }
    }
}
