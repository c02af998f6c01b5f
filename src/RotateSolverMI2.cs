using UnityEngine;

/// <summary>
/// RotateSolver for the 2x2 of CreateCubeSolverMI2: plays the solution's current move forward and
/// back on the cubies and keeps ColSolver2.color in step. It shares RotateSolver's move statics
/// and SolveBtn's step state, which Lll2 and Rrr2 set.
/// </summary>
public class RotateSolverMI2 : MonoBehaviour
{
    // Outward normals of the faces 0 F, 1 B, 2 L, 3 R, 4 D, 5 U (z toward the viewer of F)
    static readonly int[,] normal = { { 0, 0, 1 }, { 0, 0, -1 }, { -1, 0, 0 }, { 1, 0, 0 }, { 0, -1, 0 }, { 0, 1, 0 } };

    void Start()
    {
        RotateSolver.tocenie = RotateSolver.back = false;
        RotateSolver.type = RotateSolver.tempType = string.Empty;
        SolveBtn.zmena = SolveBtn.zmena2 = 0;
    }

    // Update is called once per frame, as RotateSolver's
    void Update()
    {
        if (RotateSolver.type != string.Empty || RotateSolver.tempType != string.Empty)
        {
            if (RotateSolver.tocenie == false && SolveBtn.turns > 0)
            {
                RotateSolver.tocenie = true;
                if (RotateSolver.tempType == string.Empty) RotateSolver.tempType = RotateSolver.type;
                if (SolveBtn.zmena == 2) SolveBtn.zmena = 0;
                if (SolveBtn.zmena2 == 2) SolveBtn.zmena2 = 0;
                CheckRotationType(RotateSolver.tempType);
            }
        }
    }

    /// <summary>
    /// Parents the four cubies of the face to its spin point and starts the tween; Reset follows.
    /// </summary>
    void CheckRotationType(string localType)
    {
        float time = .75f;
        if (RotateSolver.back) time = .25f;
        float angle;
        if (localType.Length == 1) angle = 90;
        else if (localType[1] == 'i') angle = 270;
        else
        {
            angle = localType.Length == 2 ? 180 : -180;
            time *= 2f;
        }

        int f = "FBLRDU".IndexOf(localType[0]);
        if (f < 0)
        {
            RotateSolver.tempType = string.Empty;
            return;
        }
        GameObject spinPoint = SpinPoint(f);
        // Cubie names are the x, y, z digits; the face fixes one of them at 0 or 1
        for (int i = 0; i < 2; i++)
            for (int j = 0; j < 2; j++)
                for (int k = 0; k < 2; k++)
                    if ((f < 2 && k == f % 2) || (f == 2 || f == 3) && i == f % 2 || (f > 3 && j == f % 2))
                        GameObject.Find(i.ToString() + j.ToString() + k.ToString()).transform.parent = spinPoint.transform;
        // Faces at the 0 end of an axis turn by -angle, as in RotateSolver
        iTween.RotateTo(spinPoint, iTween.Hash("xyz".Substring(f < 2 ? 2 : f < 4 ? 0 : 1, 1), f % 2 == 0 ? -angle : angle, "delay", .15f, "time", time, "easetype", "easeOutQuart", "oncomplete", "Reset", "oncompleteparams", localType, "oncompletetarget", gameObject));
    }

    static GameObject SpinPoint(int f)
    {
        return GameObject.Find("spinPoint" + "ZZXXYY"[f] + (f % 2));
    }

    void Reset(string localType)
    {
        GameObject spinPoint = SpinPoint("FBLRDU".IndexOf(localType[0]));
        spinPoint.transform.eulerAngles = Vector3.zero;
        spinPoint.transform.DetachChildren();
        if ((localType.Length == 2 && localType[1] == '2') || localType.Length == 3)
        {
            ChangeColors(localType.Substring(0, 1));
            ChangeColors(localType.Substring(0, 1));
        }
        else ChangeColors(localType);
        RotateSolver.tocenie = false;

        // Step mode, as in RotateSolver: the move forward, then its inverse, until a step
        if (SolveBtn.id == 3)
        {
            if (RotateSolver.back)
            {
                if (SolveBtn.zmena2 == 1)
                {
                    RotateSolver.tempType = Inverse(RotateSolver.type);
                    SolveBtn.zmena2 = 2;
                }
                else
                {
                    RotateSolver.back = false;
                    RotateSolver.tempType = Inverse(RotateSolver.tempType);
                }
            }
            else if (SolveBtn.zmena == 1)
            {
                SolveBtn.zmena = 2;
                RotateSolver.tempType = string.Empty;
            }
            else
            {
                RotateSolver.back = true;
                RotateSolver.tempType = Inverse(RotateSolver.tempType);
            }
        }
    }

    // "F" to "Fi", "F2" to "F2i", "F2i" to "F2", "Fi" to "F"
    static string Inverse(string t)
    {
        if (t.Length == 1 || (t.Length == 2 && t[1] == '2')) return t + "i";
        else if (t.Length == 3) return t.Substring(0, 2);
        return t.Substring(0, 1);
    }

    /// <summary>
    /// One quarter turn ("X" clockwise as seen looking at the face, "Xi" three of them) of
    /// ColSolver2.color: every sticker of the turning layer moves with its cubie, the logo's
    /// sticker (ColSolver2.posa, posb, posc) too, then the cubies are repainted.
    /// </summary>
    void ChangeColors(string localType)
    {
        int n = "FBLRDU".IndexOf(localType[0]);
        if (ColSolver2.posa >= 0) Logo().mainTexture = Resources.Load("Game/texture") as Texture2D;
        for (int t = localType.Length == 1 ? 1 : 3; t > 0; t--)
        {
            Color[,,] c = new Color[6, 2, 2];
            int[] logo = { ColSolver2.posa, ColSolver2.posb, ColSolver2.posc };
            for (int f = 0; f < 6; f++)
                for (int a = 0; a < 2; a++)
                    for (int b = 0; b < 2; b++)
                    {
                        // The cubie's centre at ±1 on each axis, and the sticker's normal
                        int[] p = f < 2 ? new[] { a, b, f } : f < 4 ? new[] { f % 2, a, b } : new[] { a, f % 2, b };
                        p = new[] { 2 * p[0] - 1, 2 * p[1] - 1, 1 - 2 * p[2] };
                        int[] q = { normal[f, 0], normal[f, 1], normal[f, 2] };
                        if (p[0] * normal[n, 0] + p[1] * normal[n, 1] + p[2] * normal[n, 2] > 0)
                        {
                            p = Turn(p, n);
                            q = Turn(q, n);
                        }
                        int g = 0;
                        while (q[0] != normal[g, 0] || q[1] != normal[g, 1] || q[2] != normal[g, 2]) g++;
                        int i = (p[0] + 1) / 2, j = (p[1] + 1) / 2, k = (1 - p[2]) / 2;
                        if (g < 2) c[g, i, j] = ColSolver2.color[f, a, b];
                        else if (g < 4) c[g, j, k] = ColSolver2.color[f, a, b];
                        else c[g, i, k] = ColSolver2.color[f, a, b];
                        if (f == ColSolver2.posa && a == ColSolver2.posb && b == ColSolver2.posc) logo = new[] { g, g < 2 || g > 3 ? i : j, g < 2 ? j : k };
                    }
            ColSolver2.color = c;
            ColSolver2.posa = logo[0]; ColSolver2.posb = logo[1]; ColSolver2.posc = logo[2];
        }
        if (ColSolver2.posa >= 0)
        {
            // The logo's angle on each sticker [face, posb, posc], as Rotate2 sets it in the game
            ColSolver2.angle = "302121302310320121300132"[4 * ColSolver2.posa + 2 * ColSolver2.posb + ColSolver2.posc] - '0';
            Logo().mainTexture = Resources.Load("Game/logo" + ColSolver2.angle) as Texture2D;
        }
        ColSolver2.loadColors();
    }

    // The logo sticker's material, in the slot CreateCubeSolverMI2 paints its face on
    static Material Logo()
    {
        int f = ColSolver2.posa, b = ColSolver2.posb, c = ColSolver2.posc;
        string name = f < 2 ? "" + b + c + f : f < 4 ? "" + f % 2 + b + c : "" + b + f % 2 + c;
        return GameObject.Find(name).renderer.materials[new[] { 3, 5, 2, 4, 6, 0 }[f]];
    }

    // Clockwise seen from outside the face n: v -> n(n.v) - n x v
    static int[] Turn(int[] v, int n)
    {
        int x = normal[n, 0], y = normal[n, 1], z = normal[n, 2], d = x * v[0] + y * v[1] + z * v[2];
        return new[] { x * d - (y * v[2] - z * v[1]), y * d - (z * v[0] - x * v[2]), z * d - (x * v[1] - y * v[0]) };
    }
}
