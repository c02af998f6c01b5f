/*
 * Builds a tappable 3×3×3 cube from the colours in ColSolver and lets the user repaint its
 * stickers. Awake picks a colour source by the static typ, then builds 27 cubies with a thin
 * collider per outer sticker and six empty spin points at the layer centres. Update then turns
 * taps on palette entries into the current colour, and taps on sticker colliders into writes to
 * ColSolver.color, re-running loadColors and the cube check after each write. Collider names "C" +
 * face + two indices tie the two steps together.
 */
using UnityEngine;

public class CreateCubeSolverMI : MonoBehaviour {
	
	public GameObject cube;
	/// <summary>
	/// Spacing between cubie centres; with i from 0 to 2, the coordinate -d + d*i gives -3.9, 0 and
	/// 3.9.
	/// </summary>
	float d = 3.9f;
	/// <summary>
	/// dc0 is the sticker collider's width and dc1 its thickness, so each collider is a 3.95 × 3.95
	/// × 0.05 slab.
	/// </summary>
	float dc0 = 3.95f;
	float dc1 = 0.05f;
	/// <summary>
	/// Chooses the colour source in Awake: 0 loads new colours and marks the cube not correct, 1
	/// loads the cube3 colours and marks it correct, and 2 loads camera input colours and runs the
	/// check. Any other value loads nothing before building.
	/// </summary>
	public static int typ = 0;
	void Awake () {
		Destroy(GameObject.Find ("videoTV"));
		if(typ == 0)
		{
		ColSolver.loadNewColors();
		ColSolver.correctCube = false;
		} else if(typ == 1)
		{
		ColSolver.loadCube3Colors();	
		ColSolver.correctCube = true;
		}else if(typ == 2)
		{
		ColSolver.loadCameraInputColors();	
		ColSolver.TestNaKorektnuKocku();
		}
		// AddCube reads ColSolver.color, so it must follow the loading above.
		AddCube();	
		AddSpinPoints();
	}

	/// <summary>
	/// The colour picked on the palette farby, painted on the tapped stickers.
	/// </summary>
	Color farba = ColSolver.blank;

	/// <summary>
	/// Colour input until the solving starts: a tap on a child of farby picks its colour, a tap on
	/// a sticker's collider paints it. The centres keep their colours.
	/// </summary>
	void Update () {
		// Taps are ignored once SolveBtn.id exceeds 1, and the scan runs only on a frame with a
		// tap release.
		if(!TouchWiiU.upAsButton || SolveBtn.id > 1) return;
		Transform farby = GameObject.Find("farby").transform;
		for(int i = 0; i < farby.childCount; i++)
			if(TouchWiiU.UpAsButton(farby.GetChild(i).gameObject.GetInstanceID()))
			{
				sound.Play(sound.button);
				// If several palette entries report a tap, the last one in child order wins.
				farba = farby.GetChild(i).guiTexture.color;
			}
		// Find looks up the non-centre colliders by name on each tapped frame; the names match
		// those AddCube creates.
		for(int f = 0; f < 6; f++)
			for(int a = 0; a < 3; a++)
				for(int b = 0; b < 3; b++)
					if((a != 1 || b != 1) && TouchWiiU.UpAsButton(GameObject.Find("C" + f + a + b).GetInstanceID()))
					{
						// Writes the picked colour, which is still ColSolver.blank before the
						// first palette tap, then reloads the colours and re-runs the cube check.
						ColSolver.color[f, a, b] = farba;
						ColSolver.loadColors();
						ColSolver.TestNaKorektnuKocku();
					}
	}
	
	private void AddCube () {
    for (int i=0; i<3; i++) {
        for (int j=0; j<3 ; j++) {
            for (int k=0; k<3; k++) {
                GameObject newCube = (GameObject)Instantiate(cube);
                    newCube.transform.position = new Vector3(-d + d*i, -d +d*j, -d + d*k);
                    newCube.transform.eulerAngles = new Vector3(270, 180, 0);
                    // Each cubie is named by its grid indices, e.g. "021" at i=0, j=2, k=1, which
                    // the logo lookups below rely on.
                    newCube.transform.name = i.ToString() + j.ToString() + k.ToString();
                //S0

                    if (k == 0)
                    {
                        newCube.renderer.materials[3].color = ColSolver.color[0, i, j];
                        GameObject c = new GameObject("C0" + i.ToString() + j.ToString(), new System.Type[] { typeof(BoxCollider) });
                        // The collider sits d/2 + dc1 = 2.0 from the cubie centre along a local
                        // axis, past half the spacing (1.95). Copying position and rotation before
                        // parenting keeps that offset turning with the cubie.
                        c.GetComponent<BoxCollider>().center = new Vector3(0, -(d / 2 + dc1), 0);
                        c.GetComponent<BoxCollider>().size = new Vector3(dc0, dc1, dc0);
                        c.transform.position = newCube.transform.position;
                        c.transform.eulerAngles = newCube.transform.eulerAngles;
                        c.transform.parent = newCube.transform;
                    }
                //S1
                if (k == 2)
                {
                    newCube.renderer.materials[5].color = ColSolver.color[1, i, j];
                        GameObject c = new GameObject("C1" + i.ToString() + j.ToString(), new System.Type[] { typeof(BoxCollider) });
                        c.GetComponent<BoxCollider>().center = new Vector3(0, d / 2 + dc1, 0);
                        c.GetComponent<BoxCollider>().size = new Vector3(dc0, dc1, dc0);
                        c.transform.position = newCube.transform.position;
                        c.transform.eulerAngles = newCube.transform.eulerAngles;
                        c.transform.parent = newCube.transform;
                }
                //S2
                    if (i == 0)
                    {
                        newCube.renderer.materials[2].color = ColSolver.color[2,j,k];
                        GameObject c = new GameObject("C2" + j.ToString() + k.ToString(), new System.Type[] { typeof(BoxCollider) });
                        c.GetComponent<BoxCollider>().center = new Vector3(d / 2 + dc1,0 , 0);
                        c.GetComponent<BoxCollider>().size = new Vector3(dc1, dc0, dc0);
                        c.transform.position = newCube.transform.position;
                        c.transform.eulerAngles = newCube.transform.eulerAngles;
                        c.transform.parent = newCube.transform;
                    }

                    if (i == 2)
                    {
                        newCube.renderer.materials[4].color = ColSolver.color[3, j, k];
                    GameObject c = new GameObject("C3" + j.ToString() + k.ToString(), new System.Type[] { typeof(BoxCollider) });
                    c.GetComponent<BoxCollider>().center = new Vector3(-(d / 2 + dc1), 0 , 0);
                    c.GetComponent<BoxCollider>().size = new Vector3(dc1, dc0, dc0);
                    c.transform.position = newCube.transform.position;
                    c.transform.eulerAngles = newCube.transform.eulerAngles;
                    c.transform.parent = newCube.transform;
                    }

                    if (j == 0)
                    {
                        newCube.renderer.materials[6].color = ColSolver.color[4, i, k];
                        GameObject c = new GameObject("C4" + i.ToString() + k.ToString(), new System.Type[] { typeof(BoxCollider) });
                        c.GetComponent<BoxCollider>().center = new Vector3(0, 0, -(d / 2 + dc1));
                        c.GetComponent<BoxCollider>().size = new Vector3(dc0, dc0, dc1);
                        c.transform.position = newCube.transform.position;
                        c.transform.eulerAngles = newCube.transform.eulerAngles;
                        c.transform.parent = newCube.transform;
                    }

                    if (j == 2)
                    {
                        newCube.renderer.materials[0].color = ColSolver.color[5, i, k];
                        GameObject c = new GameObject("C5" + i.ToString() + k.ToString(), new System.Type[] { typeof(BoxCollider) });
                        c.GetComponent<BoxCollider>().center = new Vector3(0, 0, d / 2 + dc1);
                        c.GetComponent<BoxCollider>().size = new Vector3(dc0, dc0, dc1);
                        c.transform.position = newCube.transform.position;
                        c.transform.eulerAngles = newCube.transform.eulerAngles;
                        c.transform.parent = newCube.transform;
                    }


            }
        }
    }

    // A white centre sticker gets a logo texture chosen by ColSolver.angle on that face's centre
    // cubie, e.g. cubie "110" for face 0.
    if (ColSolver.color[0, 1, 1] == ColSolver.white)
    {
        GameObject.Find("110").renderer.materials[3].mainTexture = (Texture2D)Resources.Load("Game/logo" + ColSolver.angle);
    }
    if (ColSolver.color[1, 1, 1] == ColSolver.white)
    {
        GameObject.Find("112").renderer.materials[5].mainTexture = (Texture2D)Resources.Load("Game/logo" + ColSolver.angle);
    }
    if (ColSolver.color[2, 1, 1] == ColSolver.white)
    {
        GameObject.Find("011").renderer.materials[2].mainTexture = (Texture2D)Resources.Load("Game/logo" + ColSolver.angle);
    }
    if (ColSolver.color[3, 1, 1] == ColSolver.white)
    {
        GameObject.Find("211").renderer.materials[4].mainTexture = (Texture2D)Resources.Load("Game/logo" + ColSolver.angle);
    }
    if (ColSolver.color[4, 1, 1] == ColSolver.white)
    {
        GameObject.Find("101").renderer.materials[6].mainTexture = (Texture2D)Resources.Load("Game/logo" + ColSolver.angle);
    }
    if (ColSolver.color[5, 1, 1] == ColSolver.white)
    {
        GameObject.Find("121").renderer.materials[0].mainTexture = (Texture2D)Resources.Load("Game/logo" + ColSolver.angle);
    }

	}

	/// <summary>
	/// Six empty markers at the centre of each outer layer, ±d along one axis, named by axis and by
	/// layer index 0 or 2 to match the cubie indices.
	/// </summary>
	void AddSpinPoints () {
		GameObject spinPointZ0 = new GameObject("spinPointZ0");
		spinPointZ0.transform.position = new Vector3(0, 0, -d);
		
		GameObject spinPointZ2 = new GameObject("spinPointZ2");
		spinPointZ2.transform.position = new Vector3(0, 0, d);
		
		GameObject spinPointX0 = new GameObject("spinPointX0");
		spinPointX0.transform.position = new Vector3(-d, 0, 0);
		
		GameObject spinPointX2 = new GameObject("spinPointX2");
		spinPointX2.transform.position = new Vector3(d, 0, 0);
		
		GameObject spinPointY0 = new GameObject("spinPointY0");
		spinPointY0.transform.position = new Vector3(0, -d, 0);
		
		GameObject spinPointY2 = new GameObject("spinPointY2");
		spinPointY2.transform.position = new Vector3(0, d, 0);
	}
}
