/*
 * Builds a 2x2x2 cube puzzle in the scene when the object wakes. Awake removes three named scene
 * objects, has Col2 load its face colors and shows the move count. AddCube then places eight
 * pieces colored from Col2's shared tables, and AddSpinPoints drops six empty markers at the layer
 * centers. The static flag loadNewColors is set outside this class and makes Col2 apply new colors
 * once the pieces exist.
 */
using UnityEngine;

public class CreateCube2 : MonoBehaviour
{
   public GameObject cube;//	Hier wordt	het	prefab	cube	bepaald			
	public static bool loadNewColors;
	/// <summary>
	/// d is the spacing between piece centers; dc0 and dc1 are the width and thickness of each thin
	/// face collider.
	/// </summary>
	private float d = 3.9f;//	Deze	ruimte	ontstaat	tussen	de	blokken
	private float dc0 = 3.95f;
	private float dc1 = 0.05f;

	void Awake()
	{
		Destroy (GameObject.Find ("videoTV"));
		Destroy (GameObject.Find ("music_gp"));
		Destroy (GameObject.Find ("music_tv"));

		// Must run before AddCube, which reads Col2.color, posa, posb, posc and angle.
		Col2.loadColors ();
		GameObject.Find ("count").guiText.text = Init.moves + Control2.count.ToString ();
		
		AddCube();
		AddSpinPoints();
		if (loadNewColors) {
			Col2.loadNewColors ();
		} 
	}
	private void	AddCube()	{	//	Hier	worden	de	kubusjes	toegevoegd	omtot een grote kubus te maken		
		for	(int	x=0; x<2;	x++)	{				
			for	(int	y=0; y<2;	y++)	{			
				for	(int	z=0; z<2;	z++)	{		
					GameObject newCube = (GameObject)Instantiate(cube);
					// With d = 3.9 each coordinate is -1.95 or 1.95, so x=1, y=0, z=1 lands at
					// (1.95, -1.95, 1.95).
					newCube.transform.position = new Vector3(-d/2+(d*x), -d/2+(d*y),-d/2+(d*z));
					// The same rotation is copied to every collider child, so the collider centers
					// below are in this rotated frame.
					newCube.transform.eulerAngles = new Vector3(270, 180, 0);
					newCube.transform.name = x.ToString () + y.ToString () + z.ToString ();//defineer de identiteit van het blokje
					// Only outward faces are colored. The first index of Col2.color picks the side
					// (0 z-front, 1 z-back, 2 x-low, 3 x-high, 4 y-low, 5 y-high), and the other
					// two are the piece's coordinates on that side; each side uses a fixed
					// material slot of the prefab.
					if (z == 0) {
						newCube.renderer.materials[3].color = Col2.color[0,x,y];
						// The one sticker whose side and coordinates match posa, posb and posc
						// also gets the logo texture chosen by angle.
						if (Col2.posa == 0 && Col2.posb == x && Col2.posc == y) {
							newCube.renderer.materials[3].mainTexture = ((Texture2D)Resources.Load ("Game/logo" + Col2.angle));
						}
						GameObject zfront = new GameObject (newCube.transform.name + "F", typeof(BoxCollider));//maak voor ieder blok een collider
						// Under the rotation (270,180,0) local -y points along world -z, so a
						// center at 1.95 + 0.05 = 2.0 puts a 0.05-thick slab just outside this
						// piece's front face.
						zfront.GetComponent<BoxCollider> ().center = new Vector3 (0, -(d / 2 + dc1), 0);
						zfront.GetComponent<BoxCollider> ().size = new Vector3 (dc0, dc1, dc0);
						zfront.transform.position = newCube.transform.position;				
						zfront.transform.eulerAngles = newCube.transform.eulerAngles;
						zfront.transform.parent = newCube.transform;
					}
					// This side and the x == 1 side get a color but no collider; colliders are
					// made only on the z-front, x-low, y-low and y-high sides.
					if (z == 1) {
						newCube.renderer.materials[5].color = Col2.color[1,x,y];
						if (Col2.posa == 1 && Col2.posb == x && Col2.posc == y) {
							newCube.renderer.materials[5].mainTexture = ((Texture2D)Resources.Load ("Game/logo" + Col2.angle));
						}
					}
					if (x == 0) {
						newCube.renderer.materials[2].color = Col2.color[2,y,z];
						if (Col2.posa == 2 && Col2.posb == y && Col2.posc == z) {
							newCube.renderer.materials[2].mainTexture = ((Texture2D)Resources.Load ("Game/logo" + Col2.angle));
						}
						GameObject xleft = new GameObject (newCube.transform.name + "L", typeof(BoxCollider));//maak voor ieder blok een collider
						// Local +x maps to world -x under this rotation, so this slab lies on the
						// x-low face.
						xleft.GetComponent<BoxCollider> ().center = new Vector3 (d / 2 + dc1, 0, 0);
						xleft.GetComponent<BoxCollider> ().size = new Vector3 (dc1, dc0, dc0);
						xleft.transform.position = newCube.transform.position;				
						xleft.transform.eulerAngles = newCube.transform.eulerAngles;
						xleft.transform.parent = newCube.transform;
					}
					if (x == 1) {
						newCube.renderer.materials[4].color = Col2.color[3,y,z];
						if (Col2.posa == 3 && Col2.posb == y && Col2.posc == z) {
							newCube.renderer.materials[4].mainTexture = ((Texture2D)Resources.Load ("Game/logo" + Col2.angle));
						}
					}
					if (y == 0) {
						newCube.renderer.materials[6].color = Col2.color[4,x,z];
						if (Col2.posa == 4 && Col2.posb == x && Col2.posc == z) {
							newCube.renderer.materials[6].mainTexture = ((Texture2D)Resources.Load ("Game/logo" + Col2.angle));
						}
						GameObject ybottom = new GameObject (newCube.transform.name + "D", typeof(BoxCollider));//maak voor ieder blok een collider
						// Local z maps to world y, so -z places this slab below the piece and +z
						// (ytop) above it.
						ybottom.GetComponent<BoxCollider> ().center = new Vector3 (0, 0, -(d / 2 + dc1));
						ybottom.GetComponent<BoxCollider> ().size = new Vector3 (dc0, dc0, dc1);
						ybottom.transform.position = newCube.transform.position;				
						ybottom.transform.eulerAngles = newCube.transform.eulerAngles;
						ybottom.transform.parent = newCube.transform;
					}
					if (y == 1) {
						newCube.renderer.materials[0].color = Col2.color[5,x,z];
						if (Col2.posa == 5 && Col2.posb == x && Col2.posc == z) {
							newCube.renderer.materials[0].mainTexture = ((Texture2D)Resources.Load ("Game/logo" + Col2.angle));
						}
						GameObject ytop = new GameObject (newCube.transform.name + "U", typeof(BoxCollider));//maak voor ieder blok een collider
						ytop.GetComponent<BoxCollider> ().center = new Vector3 (0, 0, d / 2 + dc1);
						ytop.GetComponent<BoxCollider> ().size = new Vector3 (dc0, dc0, dc1);
						ytop.transform.position = newCube.transform.position;				
						ytop.transform.eulerAngles = newCube.transform.eulerAngles;
						ytop.transform.parent = newCube.transform;
					}
				}
			}
		}
   }
	/// <summary>
	/// Each marker sits at the center of one outer layer; spinPointZ0 at (0, 0, -1.95) is the
	/// center of the four pieces with z == 0. None of them is stored in a field here.
	/// </summary>
	private	void	AddSpinPoints()	{
		GameObject	spinPointZ0	=	new	GameObject("spinPointZ0");
		spinPointZ0.transform.position	=	new	Vector3(0,	0,	-d/2);
		GameObject	spinPointZ1	=	new	GameObject("spinPointZ1");
		spinPointZ1.transform.position	=	new	Vector3(0,	0,	d/2);
		
		GameObject	spinPointX0	=	new	GameObject("spinPointX0");
		spinPointX0.transform.position	=	new	Vector3(-d/2,	0,	0);
		GameObject	spinPointX1	=	new	GameObject("spinPointX1");
		spinPointX1.transform.position	=	new	Vector3(d/2,	0,	0);
		
		GameObject	spinPointY0	=	new	GameObject("spinPointY0");
		spinPointY0.transform.position	=	new	Vector3(0,	-d/2,	0);
		GameObject	spinPointY1	=	new	GameObject("spinPointY1");
		spinPointY1.transform.position	=	new	Vector3(0,	d/2,	0);
	}


}
