/*
 * Builds a 3×3×3 cube of 27 pieces from the cube prefab when the scene wakes, coloring each
 * outward face from the ColTeacher.color table. Awake first destroys three named scene objects,
 * then calls ColTeacher.loadColors, AddCube and AddSpinPoints in that order. AddCube reads the
 * loaded colors, so loadColors has to run before it. Thin box colliders go on the front, left,
 * down and up faces, and seven empty marker objects are placed at the outer layer centers and the
 * origin.
 */
using UnityEngine;

public class CreateCubeTeacher : MonoBehaviour {
	public GameObject cube;
	/// <summary>
	/// Spacing between piece centers; with i, j and k in 0..2, each coordinate is -3.9, 0 or 3.9.
	/// </summary>
	float d = 3.9f;
	/// <summary>
	/// Side length of each face collider, slightly larger than the spacing d.
	/// </summary>
	float dc0 = 3.95f;
	/// <summary>
	/// Thickness of each face collider; its center sits d/2 + dc1 = 2.0 from the piece center, just
	/// outside the face.
	/// </summary>
	float dc1 = 0.05f;
	 
	void Awake(){
		Destroy (GameObject.Find ("videoTV"));
		Destroy (GameObject.Find ("music_gp"));
		Destroy (GameObject.Find ("music_tv"));
		// Must run before AddCube, which reads ColTeacher.color and ColTeacher.white.
		ColTeacher.loadColors ();
		AddCube ();
		AddSpinPoints ();
	}
	void AddCube () {
		for (int i=0; i<3; i++) {
			for(int j=0; j<3; j++) {
				for(int k=0; k<3; k++) {
					GameObject cubie = (GameObject)Instantiate(cube);
					cubie.transform.position = new Vector3(-d+d*i , -d+d*j, -d+d*k); 
					cubie.transform.eulerAngles = new Vector3(270f, 180f, 0);
					// The name is the three indices, e.g. i=2, j=0, k=1 gives "201"; the logo step
					// below finds center pieces by these names, and collider names add a face
					// letter.
					cubie.transform.name = i.ToString()+j.ToString()+k.ToString();
					if (k == 0){ //F
							cubie.renderer.materials[3].color = ColTeacher.color[0,i,j];
						GameObject collider = new GameObject(cubie.transform.name + "F", typeof(BoxCollider));
						// The collider copies the piece's position and rotation before it is
						// parented, so this center is in the piece's rotated axes; -(d/2 + dc1) is
						// -2.0.
						collider.GetComponent<BoxCollider> ().center = new Vector3 (0, -(d/2 + dc1), 0);
						collider.GetComponent<BoxCollider> ().size = new Vector3 (dc0, dc1, dc0);
						collider.transform.position = cubie.transform.position;
						collider.transform.eulerAngles = cubie.transform.eulerAngles;
						collider.transform.parent = cubie.transform;
					}
					if (k == 2){ //B
							// Back and right faces get a color only, no collider.
							cubie.renderer.materials[5].color = ColTeacher.color[1,i,j];
					}
					if (i == 0){ //L
							cubie.renderer.materials[2].color = ColTeacher.color[2,j,k];
						GameObject collider = new GameObject(cubie.transform.name + "L", typeof(BoxCollider));
						collider.GetComponent<BoxCollider> ().center = new Vector3 ((d/2 + dc1), 0, 0);
						collider.GetComponent<BoxCollider> ().size = new Vector3 (dc1, dc0, dc0);
						collider.transform.position = cubie.transform.position;
						collider.transform.eulerAngles = cubie.transform.eulerAngles;
						collider.transform.parent = cubie.transform;
					}
					if (i == 2){ //R
							cubie.renderer.materials[4].color = ColTeacher.color[3,j,k];
					}
					if (j == 0){ //D
							cubie.renderer.materials[6].color = ColTeacher.color[4,i,k];
						GameObject collider = new GameObject(cubie.transform.name + "D", typeof(BoxCollider));
						collider.GetComponent<BoxCollider> ().center = new Vector3 (0, 0, -(d/2 + dc1));
						collider.GetComponent<BoxCollider> ().size = new Vector3 (dc0, dc0, dc1);
						collider.transform.position = cubie.transform.position;
						collider.transform.eulerAngles = cubie.transform.eulerAngles;
						collider.transform.parent = cubie.transform;
					}
					if (j == 2){ //U
							cubie.renderer.materials[0].color = ColTeacher.color[5,i,k];
						GameObject collider = new GameObject(cubie.transform.name + "U", typeof(BoxCollider));
						collider.GetComponent<BoxCollider> ().center = new Vector3 (0, 0, d/2 + dc1);
						collider.GetComponent<BoxCollider> ().size = new Vector3 (dc0, dc0, dc1);
						collider.transform.position = cubie.transform.position;
						collider.transform.eulerAngles = cubie.transform.eulerAngles;
						collider.transform.parent = cubie.transform;
					}
				}
			}
		}
		// Checks the center sticker [face,1,1] of faces 0 to 5 in order; only the first white one
		// gets the logo texture, chosen by ColTeacher.angle, on the material index that face used
		// above.
		if (ColTeacher.color [0, 1, 1] == ColTeacher.white) {
			GameObject.Find ("110").renderer.materials [3].mainTexture = (Texture2D)Resources.Load ("Game/logo" + ColTeacher.angle);
		} else if (ColTeacher.color [1, 1, 1] == ColTeacher.white) {
			GameObject.Find ("112").renderer.materials [5].mainTexture = (Texture2D)Resources.Load ("Game/logo" + ColTeacher.angle);
		} else if (ColTeacher.color [2, 1, 1] == ColTeacher.white) {
			GameObject.Find ("011").renderer.materials [2].mainTexture = (Texture2D)Resources.Load ("Game/logo" + ColTeacher.angle);
		} else if (ColTeacher.color [3, 1, 1] == ColTeacher.white) {
			GameObject.Find ("211").renderer.materials [4].mainTexture = (Texture2D)Resources.Load ("Game/logo" + ColTeacher.angle);
		} else if (ColTeacher.color [4, 1, 1] == ColTeacher.white) {
			GameObject.Find ("101").renderer.materials [6].mainTexture = (Texture2D)Resources.Load ("Game/logo" + ColTeacher.angle);
		} else if (ColTeacher.color [5, 1, 1] == ColTeacher.white) {
			GameObject.Find ("121").renderer.materials [0].mainTexture = (Texture2D)Resources.Load ("Game/logo" + ColTeacher.angle);
		}
	}
	
	/// <summary>
	/// Creates seven empty markers: one at the center of each outer layer at ±d along Z, X and Y,
	/// and one at the origin.
	/// </summary>
	void AddSpinPoints () {
		GameObject spinPointZ0 = new GameObject ("spinPointZ0");
		spinPointZ0.transform.position = new Vector3 (0, 0, -d);
		GameObject spinPointZ2 = new GameObject ("spinPointZ2");
		spinPointZ2.transform.position = new Vector3 (0, 0, d);
		
		GameObject spinPointX0 = new GameObject ("spinPointX0");
		spinPointX0.transform.position = new Vector3 (-d, 0, 0);
		GameObject spinPointX2 = new GameObject ("spinPointX2");
		spinPointX2.transform.position = new Vector3 (d, 0, 0);
		
		GameObject spinPointY0 = new GameObject ("spinPointY0");
		spinPointY0.transform.position = new Vector3 (0, -d, 0);
		GameObject spinPointY2 = new GameObject ("spinPointY2");
		spinPointY2.transform.position = new Vector3 (0, d, 0);
		
		GameObject spinPointVWH = new GameObject ("spinPointVWH");
		spinPointVWH.transform.position = new Vector3 (0,0,0);
	}
}
