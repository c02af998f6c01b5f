/*
 * Plays an animation on this object's GUITexture, either as numbered still images loaded from
 * Resources one per fixed step or as a MovieTexture. When a non-looping run ends and scene is set,
 * the named level is loaded.
 */
using UnityEngine;

public class Video : MonoBehaviour
{	
	public TARGET_SCREEN target_screen = TARGET_SCREEN.GamePad;
	public string videoSource = null;
	
	public SOURCE source = SOURCE.FRAMES;
	public bool loop = true;
	
	public int firstFrame;
	public int lastFrame;
	public MovieTexture movietexture = null;
	
	public string scene = string.Empty;
	
	
	private int actualFrame;

	public enum SOURCE
	{
		VIDEO,
		FRAMES
	}

	public enum TARGET_SCREEN
	{
		GamePad,
		TV
	}


	void Awake()
	{
		if(target_screen==TARGET_SCREEN.TV)
        {
			gameObject.layer = 8;
		}
		else
        {
			gameObject.layer = 9;
		}
		if(source == SOURCE.FRAMES)
        {
			actualFrame = firstFrame;
			LoadFrame();
		}
		else
        {
			if(movietexture==null)
				movietexture = Resources.Load<MovieTexture>("Menu/video/"+videoSource);
				
			if(movietexture!=null)
            {
				movietexture.Play();
				movietexture.loop = loop;

				guiTexture.texture = movietexture;
			}
		}
	}
	
	void FixedUpdate()
	{		
		if(source == SOURCE.FRAMES)
		{
			// With equal first and last frames, the single image loaded in Awake stays on screen
			// and nothing advances.
			if(firstFrame!=lastFrame)
			{		
				LoadFrame();
				actualFrame++;
				
				if(actualFrame>lastFrame)
				{
					if(loop)
						actualFrame = firstFrame;
					else if(scene!=string.Empty)
						Application.LoadLevel(scene);
				}
			}
		}
		else
		{
			if(!loop && movietexture!=null && !movietexture.isPlaying && scene!=string.Empty)
            {
				Resources.UnloadAsset(movietexture);
				Application.LoadLevel(scene);
			}
			
			if(movietexture!=null && !movietexture.isPlaying)
				movietexture.Play();
		}
	}
	
	void LoadFrame()
    {
		string frameNumber = actualFrame.ToString();
		int nameLength= frameNumber.Length;
		// Left-pads the number with zeros to three digits, e.g. 7 becomes "007"; numbers of 1000
		// or more are left as they are.
		for(int i = 0; i < 3 - nameLength; i++)
			frameNumber = "0" + frameNumber;
		
		if(target_screen==TARGET_SCREEN.TV)
        {
			// TV frames get one more leading zero, so frame 7 is read from menu-up/0007 while the
			// GamePad reads menu-down/007.
			guiTexture.texture = Resources.Load<Texture2D>("Menu/frames/menu-up/0"+frameNumber);
		}
		else
        {
			guiTexture.texture = Resources.Load<Texture2D>("Menu/frames/menu-down/"+frameNumber);
        }
	}
	
	void OnDestroy()
    {
		if(target_screen == TARGET_SCREEN.TV && movietexture!=null)
        {
			Resources.UnloadAsset(movietexture);
		}
	}
}
