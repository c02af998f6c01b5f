/*
 * Draws a seek slider while a stage is selected. During a drag, the slider value streams into
 * VideoTeacher.percentageIn. On release it is written to both percentages, playback restarts and
 * the button lockout is set. Otherwise the slider follows VideoTeacher.percentageOut.
 */
using UnityEngine;

public class VideoTeacherThumb : MonoBehaviour
{
    public static bool click;
    public GUISkin skin;

    private Rect rect;
    private float percentage;

    void Start()
    {
        click = false;
    }

    void OnGUI()
    {
        GUI.skin.horizontalSlider = skin.horizontalSlider;
        GUI.skin.horizontalSliderThumb = skin.horizontalSliderThumb;

        if (VideoTeacher.stage > 0)
        {
            // Screen index 0 gets the wide bar, and other screens get a narrower one.
            if ((Camera.current != null) && (Camera.current.targetScreenIndex == 0))
            {
                rect = new Rect(240f, 650f, 800f, 20f);
            }
            else
            {
                rect = new Rect(355f, 390f, 400f, 20f);
            }

            if ((Event.current.type == EventType.MouseDown) && (rect.Contains(Event.current.mousePosition)))
            {
                click = true;
            }
            else if ((Event.current.type == EventType.MouseUp) && (click))
            {
                VideoTeacher.percentageOut = VideoTeacher.percentageIn = percentage;
                VideoTeacher.startPlaying = true;
                click = false;
                VideoTeacherBtn.waitTime = 0.8f;
            }

            if (click)
            {
                VideoTeacher.percentageIn = percentage;
            }
            else
            {
                percentage = VideoTeacher.percentageOut;
            }

            percentage = GUI.HorizontalSlider(rect, percentage, 0f, 1f);
        }
    }
}
