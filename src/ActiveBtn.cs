/*
 * Shows a button as enabled or disabled by tinting it. A GUITexture gets mid grey when on and
 * darker grey when off, and a GUIText gets opaque white or half-transparent grey. The three
 * overloads take the object, the texture alone, or a name resolved with GameObject.Find, and each
 * does nothing when the target is missing.
 */
using UnityEngine;

public class ActiveBtn : MonoBehaviour
{
	public static void Set(GameObject go, bool on)
	{
		if(go){
			if(go.GetComponent<GUITexture>() != null){
				if(on){
					go.guiTexture.color = new Color(0.5f,0.5f,0.5f,0.5f);
				}else{
					go.guiTexture.color = new Color(0.25f,0.25f,0.25f,0.5f);
				}
			}
			if(go.GetComponent<GUIText>() != null){
				if(on){
					go.guiText.color = new Color(1,1,1,1);
				}else{
					go.guiText.color = new Color(0.5f,0.5f,0.5f,0.5f);
				}
			}
		}
	}

	public static void Set(GUITexture texture, bool on)
	{
		if(texture){
			if(on){
				texture.color = new Color(0.5f,0.5f,0.5f,0.5f);
			}else{
				texture.color = new Color(0.25f,0.25f,0.25f,0.5f);
			}
		}
	}

	public static void Set(string goName, bool on)
	{
		GameObject go = GameObject.Find(goName);
		if(go){
			if(go.GetComponent<GUITexture>() != null){
				if(on){
					go.guiTexture.color = new Color(0.5f,0.5f,0.5f,0.5f);
				}else{
					go.guiTexture.color = new Color(0.25f,0.25f,0.25f,0.5f);
				}
			}
			if(go.GetComponent<GUIText>() != null){
				if(on){
					go.guiText.color = new Color(1,1,1,1);
				}else{
					go.guiText.color = new Color(0.5f,0.5f,0.5f,0.5f);
				}
			}
		}
	}
}
