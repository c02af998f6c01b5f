/*
 * Turns touches and clicks on the ranking screen's buttons into requests for Rank. Each button is
 * told apart by its object name. Except for back, which loads the Menu1 scene, each button only
 * changes static fields of Rank, which Rank.Update reads and clears on a later frame.
 */
using UnityEngine;

public class AchievButtons : MonoBehaviour
{
    private void Update()
    {
        // GamePad touch input is routed into the same handler that a mouse click triggers, keyed
        // by this object's instance ID.
        if (TouchWiiU.UpAsButton (gameObject.GetInstanceID ())) {
            OnMouseUpAsButton ();
        }
    }
    
    void OnMouseUpAsButton()
    {
        if(transform.name == "back"){
			sound.Play(sound.button);
            Application.LoadLevel("Menu1");
        }else if(transform.name == "type" && Rank.uploaded){
			guiTexture.color = new Color(0.5f,0.5f,0.5f);
            Rank.type3 = !Rank.type3;
            if(!Rank.type3){
				// With type3 now false, the button shows 3x3x3, the size that a further press
				// switches to.
				guiTexture.texture = Resources.Load("Buttons/3x3x3") as Texture2D;
				GameObject.Find("title").guiText.text = "SCORE CUBE SIZE 2x2x2 "+(Rank.tScope==1?"MONTHLY":"TOTAL");
			}else{
				guiTexture.texture = Resources.Load("Buttons/2x2x2") as Texture2D;
				GameObject.Find("title").guiText.text = "SCORE CUBE SIZE 3x3x3 "+(Rank.tScope==1?"MONTHLY":"TOTAL");
			}
			Rank.updateType = true;
			return;
		}else if(transform.name == "update"){
			Rank.update = true;
        }else if(gameObject.transform.name == "btn_rankingUp"){
			Rank.updateStrana = -1;
		}else if(gameObject.transform.name == "btn_rankingDown"){
			Rank.updateStrana = 1;
		}else if(gameObject.transform.name == "btn_rankingTScope" && Rank.uploaded){
			guiTexture.texture = Resources.Load<Texture2D>("Ranking/tScope"+Rank.tScope);
			// Scope toggles between 1 and 2. The texture is loaded from the old value just before
			// it changes, and the button is moved and rescaled for each state.
			if(Rank.tScope == 1){
				Rank.tScope = 2;
                transform.position = new Vector3(0.638f,0.9f,1);
				transform.localScale = new Vector3(0.666f,0.075f,1);
			}else{
				Rank.tScope = 1;
				transform.position = new Vector3(0.68f,0.9f,1);
				transform.localScale = new Vector3(0.583f,0.075f,1);
			}
			if(!Rank.type3){
				GameObject.Find("title").guiText.text = "SCORE CUBE SIZE 2x2x2 "+(Rank.tScope==1?"MONTHLY":"TOTAL");
			}else{
				GameObject.Find("title").guiText.text = "SCORE CUBE SIZE 3x3x3 "+(Rank.tScope==1?"MONTHLY":"TOTAL");
			}
			Rank.updateTScope = true;
        }
    }
}
