using UnityEngine;

/// <summary>
/// The video tutorial's player: plays the chosen stage's video on the GamePad and TV pictures and
/// takes the requests of VideoTeacherBtn and VideoTeacherThumb through the statics.
/// </summary>
public class VideoTeacher : MonoBehaviour
{
    public static int stage;
    public static bool startPlaying, pauseButton, playButton, stopButton;
    public static float percentageIn, percentageOut;

    public GUITexture GP;
    public GUITexture TV;
    public GameObject time0, time1;

    private MovieTexture movie;

    void Start()
    {
        // The statics outlive the scene, so a new visit starts with no stage chosen.
        stage = 0;
        startPlaying = pauseButton = playButton = stopButton = false;
        percentageIn = percentageOut = 0f;
    }

    void Update()
    {
        if (startPlaying)
        {
            startPlaying = false;
            if (percentageIn == -1f)
            {
                movie = Resources.Load<MovieTexture>("Video/stage" + stage);
                GP.texture = movie;
                TV.texture = movie;
                movie.Play();
            }
            else if (percentageIn == 101.5f)
            {
                // Forward and back jump a tenth of the video.
                movie.time += movie.duration / 10f;
            }
            else if (percentageIn == 102.5f)
            {
                movie.time -= movie.duration / 10f;
            }
            else
            {
                movie.time = percentageIn * movie.duration;
            }
        }

        if (movie == null)
        {
            return;
        }

        if (stopButton)
        {
            stopButton = false;
            movie.Stop();
            // Stopped counts as paused at the start, so Bplay plays it from there.
            pauseButton = true;
        }
        if (playButton)
        {
            playButton = false;
            pauseButton = false;
            movie.Play();
        }
        if (pauseButton)
        {
            movie.Pause();
        }

        percentageOut = movie.time / movie.duration;

        time0.guiText.text = Clock(movie.time);
        time0.transform.GetChild(0).gameObject.guiText.text = time0.guiText.text;
        time1.guiText.text = Clock(movie.duration);
        time1.transform.GetChild(5).gameObject.guiText.text = time1.guiText.text;
    }

    // Minutes and seconds, e.g. 65.3 shows as "1:05".
    static string Clock(float seconds)
    {
        return ((int)seconds / 60) + ":" + ((int)seconds % 60).ToString("00");
    }
}
