/*
 * Builds a tappable 2x2x2 cube whose stickers are coloured from ColSolver2.color, and lets the
 * user repaint them. Awake first fills the colour data from the source chosen by the static typ,
 * and only then builds the cube, because AddCube reads ColSolver2.color. Each outer face of the
 * eight pieces gets a thin box collider named "C" + face + row + column. Update finds these
 * colliders by the same names to paint the tapped sticker with the colour picked on the palette.
 * AddSpinPoints adds six empty marker objects at the centres of the outer layers.
 */
using UnityEngine;

public class CreateCubeSolverMI2 : MonoBehaviour
{

    public GameObject cube;
    /// <summary>
    /// Spacing between piece centres; the pieces sit at plus or minus d/2 = 1.95 on each axis, so
    /// their outer faces lie at plus or minus 3.9.
    /// </summary>
    float d = 3.9f;//cube dimensions

    //collider sizes
    float dc0 = 3.95f;
    /// <summary>
    /// dc0 is the collider's extent along the face, slightly wider than d; dc1 is its thickness.
    /// Its centre is d/2 + dc1 = 2.0 from the piece centre, so the slab spans 1.975 to 2.025, just
    /// outside a face at 1.95.
    /// </summary>
    float dc1 = 0.05f;

    /// <summary>
    /// Read only in Awake. A value other than 0, 1 or 2 loads no colours, and the cube is built
    /// from whatever ColSolver2.color already holds.
    /// </summary>
    public static int typ = 0; //0 - new colors, 1 - loadCube2Colors, 2 - camera

    void Awake()
    {
        Destroy(GameObject.Find("videoTV"));
        // Modes 0 and 1 set correctCube directly; mode 2 calls TestNaKorektnuKocku instead.
        if (typ == 0)
        {
            ColSolver2.loadNewColors();
            ColSolver2.correctCube = false;
        }
        else if (typ == 1)
        {
            ColSolver2.loadCube2Colors();
            ColSolver2.correctCube = true;
        }
        else if (typ == 2)
        {
            ColSolver2.loadCameraInputColors();
            ColSolver2.TestNaKorektnuKocku();
        }
        AddCube();
        AddSpinPoints();
    }

    /// <summary>
    /// The colour picked on the palette farby, painted on the tapped stickers.
    /// </summary>
    Color farba = ColSolver2.blank;

    /// <summary>
    /// Colour input until the solving starts: a tap on a child of farby picks its colour, a tap on
    /// a sticker's collider paints it.
    /// </summary>
    void Update()
    {
        // Leaves the method unless a tap was released this frame, and stops all painting once
        // SolveBtn2.id exceeds 1.
        if (!TouchWiiU.upAsButton || SolveBtn2.id > 1) return;
        // Looked up by name on every tap. The palette colour comes from each child's guiTexture.
        Transform farby = GameObject.Find("farby").transform;
        // If more than one palette child matches, the last one checked sets farba.
        for (int i = 0; i < farby.childCount; i++)
            if (TouchWiiU.UpAsButton(farby.GetChild(i).gameObject.GetInstanceID()))
            {
                sound.Play(sound.button);
                farba = farby.GetChild(i).guiTexture.color;
            }
        // These loops walk 6 faces of 2 by 2 stickers, giving the 24 names AddCube creates, from
        // "C000" to "C511".
        for (int f = 0; f < 6; f++)
            for (int a = 0; a < 2; a++)
                for (int b = 0; b < 2; b++)
                    if (TouchWiiU.UpAsButton(GameObject.Find("C" + f + a + b).GetInstanceID()))
                    {
                        // The colour is written first, so that loadColors and TestNaKorektnuKocku
                        // both see the new sticker.
                        ColSolver2.color[f, a, b] = farba;
                        ColSolver2.loadColors();
                        ColSolver2.TestNaKorektnuKocku();
                    }
    }

    /// <summary>
    /// i, j and k select the x, y and z side of each piece, and the piece is named from them, for
    /// example "101". A piece gets one coloured material and one collider per outer side, three in
    /// total. Along z, k 0 and 1 give faces 0 and 1, indexed [i, j]. Along x, i 0 and 1 give faces
    /// 2 and 3, indexed [j, k]. Along y, j 0 and 1 give faces 4 and 5, indexed [i, k].
    /// </summary>
    void AddCube()
    {
        for (int i = 0; i < 2; i++)
        {
            for (int j = 0; j < 2; j++)
            {
                for (int k = 0; k < 2; k++)
                {

                    GameObject newCube = (GameObject)Instantiate(cube);
                    // For example, i=0, j=1, k=0 places the piece at (-1.95, 1.95, -1.95).
                    newCube.transform.position = new Vector3(-d / 2 + d * i, -d / 2 + d * j, -d / 2 + d * k);
                    // The colliders copy this rotation, so their centre offsets are given in the
                    // piece's rotated local frame, not in world axes.
                    newCube.transform.eulerAngles = new Vector3(270, 180, 0);
                    // - for name
                    newCube.transform.name = i.ToString() + j.ToString() + k.ToString();

                    //down
                    if (k == 0)
                    {
                        // Material slot 3 shows face 0. The other sides use slots 5, 2, 4, 6 and 0
                        // for faces 1 to 5.
                        newCube.renderer.materials[3].color = ColSolver2.color[0, i, j];
                        // posa, posb and posc pick one sticker by face, row and column; only that
                        // sticker gets the texture "Game/logo" + angle.
                        if (ColSolver2.posa == 0 && ColSolver2.posb == i && ColSolver2.posc == j)
                        {
                            newCube.renderer.materials[3].mainTexture = Resources.Load("Game/logo" + ColSolver2.angle) as Texture2D;
                        }
                        // The name matches the "C" + f + a + b lookup in Update. It is parented to
                        // the piece, so it moves with it.
                        GameObject cube_0xx = new GameObject("C0" + i.ToString() + j.ToString(), typeof(BoxCollider));
                        // The slab sits 2.0 out on the piece's local negative y; the k == 1
                        // collider mirrors it on positive y.
                        cube_0xx.GetComponent<BoxCollider>().center = new Vector3(0, -(d / 2 + dc1), 0);
                        cube_0xx.GetComponent<BoxCollider>().size = new Vector3(dc0, dc1, dc0);
                        cube_0xx.transform.position = newCube.transform.position;
                        cube_0xx.transform.eulerAngles = newCube.transform.eulerAngles;
                        cube_0xx.transform.parent = newCube.transform;
                    }
                    if (k == 1)
                    {
                        newCube.renderer.materials[5].color = ColSolver2.color[1, i, j];
                        if (ColSolver2.posa == 1 && ColSolver2.posb == i && ColSolver2.posc == j)
                        {
                            newCube.renderer.materials[5].mainTexture = Resources.Load("Game/logo" + ColSolver2.angle) as Texture2D;
                        }
                        GameObject cube_1xx = new GameObject("C1" + i.ToString() + j.ToString(), typeof(BoxCollider));
                        cube_1xx.GetComponent<BoxCollider>().center = new Vector3(0, d / 2 + dc1, 0);
                        cube_1xx.GetComponent<BoxCollider>().size = new Vector3(dc0, dc1, dc0);
                        cube_1xx.transform.position = newCube.transform.position;
                        cube_1xx.transform.eulerAngles = newCube.transform.eulerAngles;
                        cube_1xx.transform.parent = newCube.transform;
                    }
                    // The x sides swap the index order: the collider name and the colour index use
                    // j and k instead of i and j.
                    if (i == 0)
                    {
                        newCube.renderer.materials[2].color = ColSolver2.color[2, j, k];
                        if (ColSolver2.posa == 2 && ColSolver2.posb == j && ColSolver2.posc == k)
                        {
                            newCube.renderer.materials[2].mainTexture = Resources.Load("Game/logo" + ColSolver2.angle) as Texture2D;
                        }
                        GameObject cube_x0x = new GameObject("C2" + j.ToString() + k.ToString(), typeof(BoxCollider));
                        // The slab is thin along local x (size dc1, dc0, dc0), and is centred +2.0
                        // out for i == 0 while i == 1 uses -2.0.
                        cube_x0x.GetComponent<BoxCollider>().center = new Vector3(d / 2 + dc1, 0, 0);
                        cube_x0x.GetComponent<BoxCollider>().size = new Vector3(dc1, dc0, dc0);
                        cube_x0x.transform.position = newCube.transform.position;
                        cube_x0x.transform.eulerAngles = newCube.transform.eulerAngles;
                        cube_x0x.transform.parent = newCube.transform;
                    }
                    if (i == 1)
                    {
                        newCube.renderer.materials[4].color = ColSolver2.color[3, j, k];
                        if (ColSolver2.posa == 3 && ColSolver2.posb == j && ColSolver2.posc == k)
                        {
                            newCube.renderer.materials[4].mainTexture = Resources.Load("Game/logo" + ColSolver2.angle) as Texture2D;
                        }
                        GameObject cube_x1x = new GameObject("C3" + j.ToString() + k.ToString(), typeof(BoxCollider));
                        cube_x1x.GetComponent<BoxCollider>().center = new Vector3(-(d / 2 + dc1), 0, 0);
                        cube_x1x.GetComponent<BoxCollider>().size = new Vector3(dc1, dc0, dc0);
                        cube_x1x.transform.position = newCube.transform.position;
                        cube_x1x.transform.eulerAngles = newCube.transform.eulerAngles;
                        cube_x1x.transform.parent = newCube.transform;
                    }
                    // The y sides index their face by i and k, and their slabs are thin along
                    // local z.
                    if (j == 0)
                    {
                        newCube.renderer.materials[6].color = ColSolver2.color[4, i, k];
                        if (ColSolver2.posa == 4 && ColSolver2.posb == i && ColSolver2.posc == k)
                        {
                            newCube.renderer.materials[6].mainTexture = Resources.Load("Game/logo" + ColSolver2.angle) as Texture2D;
                        }
                        GameObject cube_xx0 = new GameObject("C4" + i.ToString() + k.ToString(), typeof(BoxCollider));
                        cube_xx0.GetComponent<BoxCollider>().center = new Vector3(0, 0, -(d / 2 + dc1));
                        cube_xx0.GetComponent<BoxCollider>().size = new Vector3(dc0, dc0, dc1);
                        cube_xx0.transform.position = newCube.transform.position;
                        cube_xx0.transform.eulerAngles = newCube.transform.eulerAngles;
                        cube_xx0.transform.parent = newCube.transform;
                    }
                    if (j == 1)
                    {
                        newCube.renderer.materials[0].color = ColSolver2.color[5, i, k];
                        if (ColSolver2.posa == 5 && ColSolver2.posb == i && ColSolver2.posc == k)
                        {
                            newCube.renderer.materials[0].mainTexture = Resources.Load("Game/logo" + ColSolver2.angle) as Texture2D;
                        }
                        GameObject cube_xx1 = new GameObject("C5" + i.ToString() + k.ToString(), typeof(BoxCollider));
                        cube_xx1.GetComponent<BoxCollider>().center = new Vector3(0, 0, d / 2 + dc1);
                        cube_xx1.GetComponent<BoxCollider>().size = new Vector3(dc0, dc0, dc1);
                        cube_xx1.transform.position = newCube.transform.position;
                        cube_xx1.transform.eulerAngles = newCube.transform.eulerAngles;
                        cube_xx1.transform.parent = newCube.transform;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Puts one empty object at plus or minus d/2 = 1.95 on each axis, which is the centre plane of
    /// each outer layer of pieces. Each is named by its axis and side, for example "spinPointX1".
    /// </summary>
    void AddSpinPoints()
    {
        GameObject creSpinPointZ0 = new GameObject("spinPointZ0");
        creSpinPointZ0.transform.position = new Vector3(0, 0, -d / 2);

        GameObject creSpinPointZ1 = new GameObject("spinPointZ1");
        creSpinPointZ1.transform.position = new Vector3(0, 0, d / 2);

        GameObject creSpinPointX0 = new GameObject("spinPointX0");
        creSpinPointX0.transform.position = new Vector3(-d / 2, 0, 0);

        GameObject creSpinPointX1 = new GameObject("spinPointX1");
        creSpinPointX1.transform.position = new Vector3(d / 2, 0, 0);

        GameObject creSpinPointY0 = new GameObject("spinPointY0");
        creSpinPointY0.transform.position = new Vector3(0, -d / 2, 0);

        GameObject creSpinPointY1 = new GameObject("spinPointY1");
        creSpinPointY1.transform.position = new Vector3(0, d / 2, 0);
    }


}
