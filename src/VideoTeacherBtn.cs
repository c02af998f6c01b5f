/*
 * Handles presses on the video player's buttons. Update polls TouchWiiU for a release on this
 * object and forwards it to OnMouseUpAsButton, which Unity also calls for mouse input. A static
 * waitTime, shared by every instance, blocks all buttons for 0.8 seconds after any accepted press.
 * Each action sets static flags and values on VideoTeacher, chosen by this object's name.
 */
using UnityEngine;

public class VideoTeacherBtn : MonoBehaviour
{
    /// <summary>
    /// When a stage is picked, chosestage is hidden and chosedstage shows the stage label. The
    /// time0 and time1 texts are cleared and shown at the same moment.
    /// </summary>
    public GameObject chosestage, chosedstage, time0, time1;
    public GUITexture GP;
    public GUITexture TV;

    /// <summary>
    /// Seconds left in the lockout shared by every button instance, and also set by
    /// VideoTeacherThumb after a slider drag. Any value above zero blocks all presses.
    /// </summary>
    public static float waitTime;

    void Start()
    {
        // Only stage1 clears the shared lockout: the player's buttons start when they first show,
        // inside the lockout of the press that showed them.
        if (transform.name == "stage1") waitTime = 0f;
    }
	
    void Update()
    {
        if (waitTime > 0)
        {
            // Only stage1 counts down, so the timer drops once per frame rather than once per
            // button instance.
            if (transform.name == "stage1")
            {
                waitTime -= Time.deltaTime;
            }

            return;
        }

        if (TouchWiiU.UpAsButton(gameObject.GetInstanceID()))
        {
            OnMouseUpAsButton();
        }
    }

    void OnMouseUpAsButton()
    {
        // This second check covers presses that Unity delivers straight from the mouse, because
        // those skip the check in Update.
        if (waitTime > 0)
        {
            return;
        }
        else
        {
            waitTime = 0.8f;
        }

        if (transform.name == "back")
        {
            sound.Play(sound.button);
            Application.LoadLevel("Menu1");
        }
        else if (transform.name == "Bplay")
        {
            // Play only acts while paused, and Pause only acts while not paused.
            if (VideoTeacher.pauseButton)
            {
                sound.Play(sound.button);
                VideoTeacher.playButton = true;
            }
        }
        else if (transform.name == "Bpause")
        {
            if (VideoTeacher.pauseButton == false)
            {
                sound.Play(sound.button);
                VideoTeacher.pauseButton = true;
            }
        }
        else if (transform.name == "Bstop")
        {
            sound.Play(sound.button);
            VideoTeacher.pauseButton = false;
            VideoTeacher.stopButton = true;
        }
        else if (transform.name == "Bfw")
        {
            sound.Play(sound.button);
            // Forward and back each write a fixed value above the slider's 0–1 range into
            // percentageIn, then raise startPlaying.
            VideoTeacher.percentageIn = 101.5f;
            VideoTeacher.startPlaying = true;
        }
        else if (transform.name == "Bbw")
        {
            sound.Play(sound.button);
            VideoTeacher.percentageIn = 102.5f;
            VideoTeacher.startPlaying = true;
        }
        else
        {
            sound.Play(sound.button);

            // Any other name is a stage button. Objects tagged kapitola are destroyed and both
            // textures are dropped before the new stage starts.
            GameObject[] objects = GameObject.FindGameObjectsWithTag("kapitola");
            for (int i = 0; i < objects.Length; ++i)
            {
                Destroy(objects[i]);
            }

            if ((GP != null) && (GP.texture != null))
            {
                GP.texture = null;
            }
            if ((TV != null) && (TV.texture != null))
            {
                TV.texture = null;
            }

            time0.guiText.text = string.Empty;
            time1.guiText.text = string.Empty;
            time0.transform.GetChild(0).gameObject.guiText.text = string.Empty;
            // This line needs time0 to have at least one child and time1 to have at least six.
            time1.transform.GetChild(5).gameObject.guiText.text = string.Empty;

            VideoTeacher.pauseButton = false;
            // The stage number is the single character at index 5, so "stage3" gives 3. Names need
            // at least six characters with a digit there.
            VideoTeacher.stage = int.Parse(transform.name.Substring(5, 1));
            VideoTeacher.percentageIn = -1f;
            VideoTeacher.startPlaying = true;

            // The stage chooser is swapped for a label such as "Stage 3".
            chosestage.SetActive(false);
            chosedstage.guiText.text = "Stage " + VideoTeacher.stage;
            chosedstage.SetActive(true);

            time0.SetActive(true);
            time1.SetActive(true);
            
            print("play video " + VideoTeacher.stage);
        }
    }
}
