/*
 * Animates one outer-layer turn of a 3×3×3 cube at a time, then applies the same turn to the
 * sticker colour table ColSolver.color. Update starts a turn from the static move string whenever
 * no turn is running and SolveBtn.turns is positive. CheckRotationType parents the nine cubies of
 * the chosen layer to a pivot and tweens that pivot with iTween, naming Reset as the completion
 * callback. Reset snaps the pivot back to zero before detaching, so the cubies return to their
 * home poses and the move survives only as the colour permutation done by ChangeColors. The
 * statics tocenie and back, together with SolveBtn.zmena, zmena2 and id, decide when the next turn
 * may start and what it is, including a forward-move/quick-undo alternation when SolveBtn.id is 3.
 */
using UnityEngine;

/// <summary>
/// All state is held in static fields, so it is shared across instances and is read and written
/// directly by other scripts such as SolveBtn.
/// </summary>
public class RotateSolver : MonoBehaviour
{
    /// <summary>
    /// Requested move: a face letter F, B, L, R, D or U, alone for a quarter turn, followed by 'i'
    /// for the inverse, by '2' for a half turn, or in the three-character form such as "F2i" that
    /// Reset produces when inverting a half turn.
    /// </summary>
    public static string type;
    /// <summary>
    /// True from the moment Update starts a tween until Reset runs on its completion; while true
    /// Update starts nothing, so at most one layer is ever turning.
    /// </summary>
    public static bool tocenie;
    /// <summary>
    /// When true, the turn being played is the quick undo of the previous move: CheckRotationType
    /// uses the short duration and Reset follows its undo branch.
    /// </summary>
    public static bool back;
    /// <summary>
    /// The move actually performed; Update fills it from type only when it is empty, and Reset
    /// overwrites it with an inverse or clears it to choose what comes next.
    /// </summary>
    public static string tempType;
	/// <summary>
	/// Static fields keep their values for the life of the program rather than per scene, so they
	/// are cleared here each time this component starts.
	/// </summary>
	void Start ()
    {
        tocenie = back = false;
        type = tempType = string.Empty;

    }
	
	// Update is called once per frame
	void Update ()
    {
        // Nothing happens while both strings are empty; if only type is set, tempType is filled
        // from it below, so the string passed on is never empty and reading its first character is
        // in range.
        if (type != string.Empty || tempType != string.Empty)
        {
            // Setting tocenie before the tween starts keeps every later frame from launching a
            // second turn on top of the running one.
            if (tocenie == false && SolveBtn.turns > 0)
            {
                tocenie = true;

                // A non-empty tempType takes priority over type, so an inverse or repeat chosen by
                // Reset is played before anything newly placed in type.
                if (tempType == string.Empty) tempType = type;

                // A value of 2 in zmena or zmena2 is what Reset leaves after acting on a 1; both
                // are brought back to 0 when the next turn starts.
                if (SolveBtn.zmena == 2)
                {
                    SolveBtn.zmena = 0;
                }
                if (SolveBtn.zmena2 == 2)
                {
                    SolveBtn.zmena2 = 0;
                }
                // Passing tempType, not type, means the move performed is the one Reset chose, and
                // the same string travels through iTween's oncompleteparams back to Reset.
                CheckRotationType(tempType);
            }
        }
	}

    /// <summary>
    /// Turns localType into a target angle and duration, attaches the nine cubies of the matching
    /// layer to that layer's pivot, and starts an iTween rotation whose completion calls Reset on
    /// this object with the same string.
    /// </summary>
    void CheckRotationType(string localType)
    {
        GameObject spinPoint;
        // Name of iTween's ease curve: fast start, slow finish.
        string ease = "easeOutQuart";

        // Seconds for a normal quarter turn; half turns double it below.
        float timeNormal = .75f;

        // Pause in seconds before each tween begins moving.
        float delay = .15f;

        // An undo plays at a third of the normal duration.
        if (back) timeNormal = .25f;


        float angle;

        // Angle by form: "F" gives 90, "Fi" gives 270 because the 'i' test runs before the length
        // test, "F2" gives 180 and "F2i" gives -180; both half-turn forms double the time, e.g.
        // 0.75 × 2 = 1.5 s forward or 0.25 × 2 = 0.5 s as an undo.
        if (localType.Length == 1) angle = 90;
        else if (localType[1] == 'i') angle = 270;
        else if (localType.Length == 2)
        { 
            angle = 180;
            timeNormal *= 2f;
        }
        else
        {
            angle = -180;
            timeNormal *= 2f;
        }

        // Cubie names are three digits i, j, k; each case takes the nine names whose digit for one
        // axis is 0 or 2, e.g. F takes every name ending in 0 and U every name with 2 in the
        // middle.
        switch (localType[0])
        {
            case 'F':
                // F rotates the k = 0 layer about Z through pivot spinPointZ0.
                spinPoint = GameObject.Find("spinPointZ0");

                GameObject.Find("000").transform.parent = spinPoint.transform;
                GameObject.Find("010").transform.parent = spinPoint.transform;
                GameObject.Find("020").transform.parent = spinPoint.transform;
                GameObject.Find("100").transform.parent = spinPoint.transform;
                GameObject.Find("110").transform.parent = spinPoint.transform;
                GameObject.Find("120").transform.parent = spinPoint.transform;
                GameObject.Find("200").transform.parent = spinPoint.transform;
                GameObject.Find("210").transform.parent = spinPoint.transform;
                GameObject.Find("220").transform.parent = spinPoint.transform;

                // RotateTo drives the pivot to an absolute Z angle, so it must start each turn at
                // zero, which Reset restores; F, L and D negate the angle while B, R and U use it
                // unchanged.
                iTween.RotateTo(spinPoint, iTween.Hash("z", -angle, "delay", delay, "time", timeNormal, "easetype", ease, "oncomplete", "Reset", "oncompleteparams", localType, "oncompletetarget", gameObject));//znak je vynasobeny -1 len kvoli spravnej rotacii

                break;

            // B rotates the k = 2 layer about the same Z axis, using the angle without negation.
            case 'B':
                spinPoint = GameObject.Find("spinPointZ2");

                GameObject.Find("002").transform.parent = spinPoint.transform;
                GameObject.Find("012").transform.parent = spinPoint.transform;
                GameObject.Find("022").transform.parent = spinPoint.transform;
                GameObject.Find("102").transform.parent = spinPoint.transform;
                GameObject.Find("112").transform.parent = spinPoint.transform;
                GameObject.Find("122").transform.parent = spinPoint.transform;
                GameObject.Find("202").transform.parent = spinPoint.transform;
                GameObject.Find("212").transform.parent = spinPoint.transform;
                GameObject.Find("222").transform.parent = spinPoint.transform;

                iTween.RotateTo(spinPoint, iTween.Hash("z", angle, "delay", delay, "time", timeNormal, "easetype", ease, "oncomplete", "Reset", "oncompleteparams", localType, "oncompletetarget", gameObject));

                break;

            // L rotates the i = 0 layer about X through spinPointX0.
            case 'L':
                spinPoint = GameObject.Find("spinPointX0");

                GameObject.Find("000").transform.parent = spinPoint.transform;
                GameObject.Find("001").transform.parent = spinPoint.transform;
                GameObject.Find("002").transform.parent = spinPoint.transform;
                GameObject.Find("010").transform.parent = spinPoint.transform;
                GameObject.Find("011").transform.parent = spinPoint.transform;
                GameObject.Find("012").transform.parent = spinPoint.transform;
                GameObject.Find("020").transform.parent = spinPoint.transform;
                GameObject.Find("021").transform.parent = spinPoint.transform;
                GameObject.Find("022").transform.parent = spinPoint.transform;

                // Absolute X target with the negated angle, as for F.
                iTween.RotateTo(spinPoint, iTween.Hash("x", -angle, "delay", delay, "time", timeNormal, "easetype", ease, "oncomplete", "Reset", "oncompleteparams", localType, "oncompletetarget", gameObject));//znak je vynasobeny -1 len kvoli spravnej rotacii

                break;

            // R rotates the i = 2 layer about X, angle not negated.
            case 'R':
                spinPoint = GameObject.Find("spinPointX2");

                GameObject.Find("200").transform.parent = spinPoint.transform;
                GameObject.Find("201").transform.parent = spinPoint.transform;
                GameObject.Find("202").transform.parent = spinPoint.transform;
                GameObject.Find("210").transform.parent = spinPoint.transform;
                GameObject.Find("211").transform.parent = spinPoint.transform;
                GameObject.Find("212").transform.parent = spinPoint.transform;
                GameObject.Find("220").transform.parent = spinPoint.transform;
                GameObject.Find("221").transform.parent = spinPoint.transform;
                GameObject.Find("222").transform.parent = spinPoint.transform;

                iTween.RotateTo(spinPoint, iTween.Hash("x", angle, "delay", delay, "time", timeNormal, "easetype", ease, "oncomplete", "Reset", "oncompleteparams", localType, "oncompletetarget", gameObject));
                break;

            // D rotates the j = 0 layer about Y through spinPointY0.
            case 'D':
                spinPoint = GameObject.Find("spinPointY0");

                GameObject.Find("000").transform.parent = spinPoint.transform;
                GameObject.Find("001").transform.parent = spinPoint.transform;
                GameObject.Find("002").transform.parent = spinPoint.transform;
                GameObject.Find("100").transform.parent = spinPoint.transform;
                GameObject.Find("101").transform.parent = spinPoint.transform;
                GameObject.Find("102").transform.parent = spinPoint.transform;
                GameObject.Find("200").transform.parent = spinPoint.transform;
                GameObject.Find("201").transform.parent = spinPoint.transform;
                GameObject.Find("202").transform.parent = spinPoint.transform;

                // Absolute Y target with the negated angle, as for F and L.
                iTween.RotateTo(spinPoint, iTween.Hash("y", -angle, "delay", delay, "time", timeNormal, "easetype", ease, "oncomplete", "Reset", "oncompleteparams", localType, "oncompletetarget", gameObject));//znak je vynasobeny -1 len kvoli spravnej rotacii

                break;

            // U rotates the j = 2 layer about Y, angle not negated.
            case 'U':
                spinPoint = GameObject.Find("spinPointY2");

                GameObject.Find("020").transform.parent = spinPoint.transform;
                GameObject.Find("021").transform.parent = spinPoint.transform;
                GameObject.Find("022").transform.parent = spinPoint.transform;
                GameObject.Find("120").transform.parent = spinPoint.transform;
                GameObject.Find("121").transform.parent = spinPoint.transform;
                GameObject.Find("122").transform.parent = spinPoint.transform;
                GameObject.Find("220").transform.parent = spinPoint.transform;
                GameObject.Find("221").transform.parent = spinPoint.transform;
                GameObject.Find("222").transform.parent = spinPoint.transform;

                iTween.RotateTo(spinPoint, iTween.Hash("y", angle, "delay", delay, "time", timeNormal, "easetype", ease, "oncomplete", "Reset", "oncompleteparams", localType, "oncompletetarget", gameObject));
                break;

            // Any other first letter clears tempType and starts no tween, so no Reset callback
            // follows for it.
            default:
                tempType = string.Empty;
                break;
        }
    }

    /// <summary>
    /// iTween completion callback: returns the layer to its rest pose, turns the finished move into
    /// colour changes, clears tocenie and, when SolveBtn.id is 3, picks the next tempType.
    /// </summary>
    void Reset(string localType)
    {
        GameObject spinPoint;

        // Same letter-to-pivot mapping as CheckRotationType, so the pivot that was tweened is the
        // one reset.
        switch (localType[0])
        {
            case 'F':
                spinPoint = GameObject.Find("spinPointZ0");
                break;
            case 'B':
                spinPoint = GameObject.Find("spinPointZ2");
                break;
            case 'L':
                spinPoint = GameObject.Find("spinPointX0");
                break;
            case 'R':
                spinPoint = GameObject.Find("spinPointX2");
                break;
            case 'D':
                spinPoint = GameObject.Find("spinPointY0");
                break;
            case 'U':
                spinPoint = GameObject.Find("spinPointY2");
                break;
            default:
                // A new empty object gives the two following lines something to act on when the
                // letter matches no pivot.
                spinPoint = new GameObject();
                break;
        }

        // Zeroing the pivot while the cubies are still its children carries all nine back to their
        // original positions and rotations; detaching first would leave them turned in the scene
        // while ChangeColors also permutes their colours, applying the move twice.
        spinPoint.transform.eulerAngles = Vector3.zero;

        // Unparenting every cubie here lets the next turn parent its own nine, including cubies
        // shared with this layer such as edges and corners.
        spinPoint.transform.DetachChildren();

        // Half turns of either sense, e.g. "F2" and "F2i", are applied as two quarter turns of the
        // bare letter because ChangeColors only has quarter-turn cases; quarter turns pass
        // unchanged, e.g. "Fi".
        if ((localType.Length == 2 && localType[1] == '2') || localType.Length == 3)
        {
            ChangeColors(localType.Substring(0, 1));
            ChangeColors(localType.Substring(0, 1));
        }
        else ChangeColors(localType);

        // Cleared only after the colours are updated, so Update can start the next turn from a
        // later frame with the table already consistent.
        tocenie = false;

        // Mode 3 alternates each move with its quick inverse; with tempType "R" the sequence is R
        // at 0.75 s, Ri at 0.25 s, R, Ri and so on, until SolveBtn.zmena is 1 when a forward move
        // ends.
        if (SolveBtn.id == 3)
        {
            if (back)
            {

                // zmena2 of 1 during an undo makes the next move the inverse of type rather than
                // of tempType and keeps back true, so that move also runs at 0.25 s and returns
                // through this branch; zmena2 becomes 2 and Update clears it to 0, so the
                // following Reset takes the else branch unless zmena2 is set to 1 again.
                if (SolveBtn.zmena2 == 1)
                {
                    // Inversion used in all three branches: one letter or a trailing '2' gets 'i'
                    // appended ("U" to "Ui", "U2" to "U2i"), three characters lose the last ("U2i"
                    // to "U2"), and the remaining two-character form keeps only the letter ("Ui"
                    // to "U").
                    if (type.Length == 1 || (type.Length == 2 && type[1] == '2'))
                    {
                        tempType = type + "i";
                    }
                    else if (type.Length == 3)
                    {
                        tempType = type.Substring(0, 2);
                    }
                    else
                    {
                        tempType = type.Substring(0, 1);
                    }
                    SolveBtn.zmena2 = 2;

                }
                else
                {
                    // The undo is done, so the next move is the forward move again, obtained by
                    // inverting tempType, and it plays at normal speed because back is now false.
                    back = false;
                    if (tempType.Length == 1 || (tempType.Length == 2 && tempType[1] == '2'))
                    {
                        tempType = tempType + "i";
                    }
                    else if (tempType.Length == 3)
                    {
                        tempType = tempType.Substring(0, 2);
                    }
                    else
                    {
                        tempType = tempType.Substring(0, 1);
                    }
                }
            }
            else
            {
                // zmena of 1 after a forward move ends the alternation: tempType is cleared so
                // Update refills it from type at the next start, and zmena becomes 2, which Update
                // turns back to 0.
                if (SolveBtn.zmena == 1)
                {
                    SolveBtn.zmena = 2;

                    tempType = string.Empty;
                }
                else
                {
                    // Setting back before the inverse is started makes CheckRotationType use the
                    // short 0.25 s time for the undo.
                    back = true;

                    // Inverse of the forward move just played, e.g. "D" becomes "Di" and "D2"
                    // becomes "D2i".
                    if (tempType.Length == 1 || (tempType.Length == 2 && tempType[1] == '2'))
                    {
                        tempType = tempType + "i";
                    }
                    else if (tempType.Length == 3)
                    {
                        tempType = tempType.Substring(0, 2);
                    }
                    else
                    {
                        tempType = tempType.Substring(0, 1);
                    }
                }
            }

        }
    }

    /// <summary>
    /// Applies one quarter turn ("F" or "Fi" style) to ColSolver.color and then repaints every
    /// cubie from the whole table; any other string skips the switch and only repaints. Each case
    /// saves three stickers of one neighbouring face and two of the turned face, cycles the twelve
    /// side stickers round the four neighbouring faces, and cycles the turned face's eight outer
    /// stickers as a corner four-cycle and an edge four-cycle.
    /// </summary>
    void ChangeColors(string localType)
    {
        // Five slots suffice: three for the first neighbouring row overwritten and two for the
        // turned face's first corner and first edge overwritten.
        Color[] tempColors = new Color[5];

        // Face indices follow the repaint loop at the end: 0 is the k = 0 layer (F), 1 is k = 2
        // (B), 2 is i = 0 (L), 3 is i = 2 (R), 4 is j = 0 (D) and 5 is j = 2 (U).
        switch (localType)
        {
            case "F":
                // Side ring for F carries stickers from face 5 to 3, 3 to 4, 4 to 2 and 2 to 5,
                // with order reversed on some hops; e.g. old [5,0,0] ends at [3,2,0].
                tempColors[0] = ColSolver.color[5, 0, 0];
                tempColors[1] = ColSolver.color[5, 1, 0];
                tempColors[2] = ColSolver.color[5, 2, 0];

                tempColors[3] = ColSolver.color[0, 1, 2];
                tempColors[4] = ColSolver.color[0, 2, 2];

                ColSolver.color[5, 0, 0] = ColSolver.color[2, 0, 0];
                ColSolver.color[5, 1, 0] = ColSolver.color[2, 1, 0];
                ColSolver.color[5, 2, 0] = ColSolver.color[2, 2, 0];

                ColSolver.color[2, 0, 0] = ColSolver.color[4, 2, 0];
                ColSolver.color[2, 1, 0] = ColSolver.color[4, 1, 0];
                ColSolver.color[2, 2, 0] = ColSolver.color[4, 0, 0];

                ColSolver.color[4, 2, 0] = ColSolver.color[3, 2, 0];
                ColSolver.color[4, 1, 0] = ColSolver.color[3, 1, 0];
                ColSolver.color[4, 0, 0] = ColSolver.color[3, 0, 0];

                ColSolver.color[3, 2, 0] = tempColors[0];
                ColSolver.color[3, 1, 0] = tempColors[1];
                ColSolver.color[3, 0, 0] = tempColors[2];

                // Turned-face stickers: corners move [0,0,0] to [0,0,2] to [0,2,2] to [0,2,0] and
                // back, edges [0,1,0] to [0,0,1] to [0,1,2] to [0,2,1] and back; writes run
                // backwards along each cycle so only old [0,2,2] and [0,1,2] need saving.
                ColSolver.color[0, 2, 2] = ColSolver.color[0, 0, 2];
                ColSolver.color[0, 1, 2] = ColSolver.color[0, 0, 1];
                ColSolver.color[0, 0, 2] = ColSolver.color[0, 0, 0];

                ColSolver.color[0, 0, 1] = ColSolver.color[0, 1, 0];
                ColSolver.color[0, 0, 0] = ColSolver.color[0, 2, 0];
                ColSolver.color[0, 1, 0] = ColSolver.color[0, 2, 1];

                ColSolver.color[0, 2, 0] = tempColors[4];
                ColSolver.color[0, 2, 1] = tempColors[3];

                // When this face's centre is white, ColSolver.angle counts its quarter turns
                // modulo 4 (3 + 1 wraps to 0) and the logo texture for that count goes onto the
                // centre cubie's material for this face.
                if (ColSolver.color[0, 1, 1] == Col.white)
                {
                    ColSolver.angle += 1;

                    if (ColSolver.angle == 4) ColSolver.angle = 0;

                    GameObject.Find("110").renderer.materials[3].mainTexture = (Texture2D)Resources.Load("Game/logo" + ColSolver.angle.ToString());
                }
                break;

            // Exact reverse of "F": the same cycles run the other way, e.g. old [3,2,0] now lands
            // on [5,0,0].
            case "Fi":
                tempColors[0] = ColSolver.color[5, 0, 0];
                tempColors[1] = ColSolver.color[5, 1, 0];
                tempColors[2] = ColSolver.color[5, 2, 0];

                tempColors[3] = ColSolver.color[0, 0, 2];
                tempColors[4] = ColSolver.color[0, 1, 2];

                ColSolver.color[5, 0, 0] = ColSolver.color[3, 2, 0];
                ColSolver.color[5, 1, 0] = ColSolver.color[3, 1, 0];
                ColSolver.color[5, 2, 0] = ColSolver.color[3, 0, 0];

                ColSolver.color[3, 2, 0] = ColSolver.color[4, 2, 0];
                ColSolver.color[3, 1, 0] = ColSolver.color[4, 1, 0];
                ColSolver.color[3, 0, 0] = ColSolver.color[4, 0, 0];

                ColSolver.color[4, 2, 0] = ColSolver.color[2, 0, 0];
                ColSolver.color[4, 1, 0] = ColSolver.color[2, 1, 0];
                ColSolver.color[4, 0, 0] = ColSolver.color[2, 2, 0];

                ColSolver.color[2, 0, 0] = tempColors[0];
                ColSolver.color[2, 1, 0] = tempColors[1];
                ColSolver.color[2, 2, 0] = tempColors[2];

                ColSolver.color[0, 0, 2] = ColSolver.color[0, 2, 2];
                ColSolver.color[0, 1, 2] = ColSolver.color[0, 2, 1];
                ColSolver.color[0, 2, 2] = ColSolver.color[0, 2, 0];

                ColSolver.color[0, 2, 1] = ColSolver.color[0, 1, 0];
                ColSolver.color[0, 2, 0] = ColSolver.color[0, 0, 0];
                ColSolver.color[0, 1, 0] = ColSolver.color[0, 0, 1];

                ColSolver.color[0, 0, 0] = tempColors[3];
                ColSolver.color[0, 0, 1] = tempColors[4];

                if (ColSolver.color[0, 1, 1] == Col.white)
                {
                    // Counting down wraps 0 - 1 to 3, undoing the step "F" makes.
                    ColSolver.angle -= 1;

                    if (ColSolver.angle == -1) ColSolver.angle = 3;

                    GameObject.Find("110").renderer.materials[3].mainTexture = (Texture2D)Resources.Load("Game/logo" + ColSolver.angle.ToString());
                }
                break;

            // Side ring for B carries stickers from face 5 to 2, 2 to 4, 4 to 3 and 3 to 5; e.g.
            // old [5,2,2] ends at [2,2,2].
            case "B":
                tempColors[0] = ColSolver.color[5, 2, 2];
                tempColors[1] = ColSolver.color[5, 1, 2];
                tempColors[2] = ColSolver.color[5, 0, 2];

                tempColors[3] = ColSolver.color[1, 1, 2];
                tempColors[4] = ColSolver.color[1, 0, 2];

                ColSolver.color[5, 0, 2] = ColSolver.color[3, 2, 2];
                ColSolver.color[5, 1, 2] = ColSolver.color[3, 1, 2];
                ColSolver.color[5, 2, 2] = ColSolver.color[3, 0, 2];

                ColSolver.color[3, 2, 2] = ColSolver.color[4, 2, 2];
                ColSolver.color[3, 1, 2] = ColSolver.color[4, 1, 2];
                ColSolver.color[3, 0, 2] = ColSolver.color[4, 0, 2];

                ColSolver.color[4, 2, 2] = ColSolver.color[2, 0, 2];
                ColSolver.color[4, 1, 2] = ColSolver.color[2, 1, 2];
                ColSolver.color[4, 0, 2] = ColSolver.color[2, 2, 2];

                ColSolver.color[2, 0, 2] = tempColors[2];
                ColSolver.color[2, 1, 2] = tempColors[1];
                ColSolver.color[2, 2, 2] = tempColors[0];

                // Corners on face 1 move [1,0,0] to [1,2,0] to [1,2,2] to [1,0,2] and back, the
                // opposite index order to F's face.
                ColSolver.color[1, 0, 2] = ColSolver.color[1, 2, 2];
                ColSolver.color[1, 1, 2] = ColSolver.color[1, 2, 1];
                ColSolver.color[1, 2, 2] = ColSolver.color[1, 2, 0];

                ColSolver.color[1, 2, 1] = ColSolver.color[1, 1, 0];
                ColSolver.color[1, 2, 0] = ColSolver.color[1, 0, 0];
                ColSolver.color[1, 1, 0] = ColSolver.color[1, 0, 1];

                ColSolver.color[1, 0, 0] = tempColors[4];
                ColSolver.color[1, 0, 1] = tempColors[3];


                // The white-centre logo for this face sits on cubie "112", material 5.
                if (ColSolver.color[1, 1, 1] == Col.white)
                {
                    ColSolver.angle += 1;

                    if (ColSolver.angle == 4) ColSolver.angle = 0;

                    GameObject.Find("112").renderer.materials[5].mainTexture = (Texture2D)Resources.Load("Game/logo" + ColSolver.angle.ToString());
                }
                break;

            // Reverse of "B"; e.g. old [2,2,2] returns to [5,2,2].
            case "Bi":
                tempColors[0] = ColSolver.color[5, 2, 2];
                tempColors[1] = ColSolver.color[5, 1, 2];
                tempColors[2] = ColSolver.color[5, 0, 2];

                tempColors[3] = ColSolver.color[1, 1, 2];
                tempColors[4] = ColSolver.color[1, 2, 2];

                ColSolver.color[5, 0, 2] = ColSolver.color[2, 0, 2];
                ColSolver.color[5, 1, 2] = ColSolver.color[2, 1, 2];
                ColSolver.color[5, 2, 2] = ColSolver.color[2, 2, 2];

                ColSolver.color[2, 2, 2] = ColSolver.color[4, 0, 2];
                ColSolver.color[2, 1, 2] = ColSolver.color[4, 1, 2];
                ColSolver.color[2, 0, 2] = ColSolver.color[4, 2, 2];

                ColSolver.color[4, 2, 2] = ColSolver.color[3, 2, 2];
                ColSolver.color[4, 1, 2] = ColSolver.color[3, 1, 2];
                ColSolver.color[4, 0, 2] = ColSolver.color[3, 0, 2];

                ColSolver.color[3, 2, 2] = tempColors[2];
                ColSolver.color[3, 1, 2] = tempColors[1];
                ColSolver.color[3, 0, 2] = tempColors[0];

                ColSolver.color[1, 2, 2] = ColSolver.color[1, 0, 2];
                ColSolver.color[1, 1, 2] = ColSolver.color[1, 0, 1];
                ColSolver.color[1, 0, 2] = ColSolver.color[1, 0, 0];

                ColSolver.color[1, 0, 1] = ColSolver.color[1, 1, 0];
                ColSolver.color[1, 0, 0] = ColSolver.color[1, 2, 0];
                ColSolver.color[1, 1, 0] = ColSolver.color[1, 2, 1];

                ColSolver.color[1, 2, 0] = tempColors[4];
                ColSolver.color[1, 2, 1] = tempColors[3];


                if (ColSolver.color[1, 1, 1] == Col.white)
                {
                    ColSolver.angle -= 1;

                    if (ColSolver.angle == -1) ColSolver.angle = 3;

                    GameObject.Find("112").renderer.materials[5].mainTexture = (Texture2D)Resources.Load("Game/logo" + ColSolver.angle.ToString());
                }
                break;

            // Side ring for L carries stickers from face 5 to 0, 0 to 4, 4 to 1 and 1 to 5; e.g.
            // old [5,0,0] ends at [0,0,0].
            case "L":
                tempColors[0] = ColSolver.color[5, 0, 2];
                tempColors[1] = ColSolver.color[5, 0, 1];
                tempColors[2] = ColSolver.color[5, 0, 0];

                tempColors[3] = ColSolver.color[2, 2, 0];
                tempColors[4] = ColSolver.color[2, 2, 1];

                ColSolver.color[5, 0, 0] = ColSolver.color[1, 0, 2];
                ColSolver.color[5, 0, 1] = ColSolver.color[1, 0, 1];
                ColSolver.color[5, 0, 2] = ColSolver.color[1, 0, 0];

                ColSolver.color[1, 0, 2] = ColSolver.color[4, 0, 2];
                ColSolver.color[1, 0, 1] = ColSolver.color[4, 0, 1];
                ColSolver.color[1, 0, 0] = ColSolver.color[4, 0, 0];

                ColSolver.color[4, 0, 2] = ColSolver.color[0, 0, 0];
                ColSolver.color[4, 0, 1] = ColSolver.color[0, 0, 1];
                ColSolver.color[4, 0, 0] = ColSolver.color[0, 0, 2];

                ColSolver.color[0, 0, 0] = tempColors[2];
                ColSolver.color[0, 0, 1] = tempColors[1];
                ColSolver.color[0, 0, 2] = tempColors[0];

                // Corners on face 2 move [2,0,0] to [2,0,2] to [2,2,2] to [2,2,0] and back, edges
                // in the same sense.
                ColSolver.color[2, 2, 0] = ColSolver.color[2, 2, 2];
                ColSolver.color[2, 2, 1] = ColSolver.color[2, 1, 2];
                ColSolver.color[2, 2, 2] = ColSolver.color[2, 0, 2];

                ColSolver.color[2, 1, 2] = ColSolver.color[2, 0, 1];
                ColSolver.color[2, 0, 2] = ColSolver.color[2, 0, 0];
                ColSolver.color[2, 0, 1] = ColSolver.color[2, 1, 0];

                ColSolver.color[2, 0, 0] = tempColors[3];
                ColSolver.color[2, 1, 0] = tempColors[4];


                // The white-centre logo for this face sits on cubie "011", material 2.
                if (ColSolver.color[2, 1, 1] == Col.white)
                {
                    ColSolver.angle += 1;

                    if (ColSolver.angle == 4) ColSolver.angle = 0;

                    GameObject.Find("011").renderer.materials[2].mainTexture = (Texture2D)Resources.Load("Game/logo" + ColSolver.angle.ToString());
                }
                break;

            // Reverse of "L"; e.g. old [0,0,0] returns to [5,0,0].
            case "Li":
                tempColors[0] = ColSolver.color[5, 0, 2];
                tempColors[1] = ColSolver.color[5, 0, 1];
                tempColors[2] = ColSolver.color[5, 0, 0];

                tempColors[3] = ColSolver.color[2, 2, 2];
                tempColors[4] = ColSolver.color[2, 2, 1];

                ColSolver.color[5, 0, 0] = ColSolver.color[0, 0, 0];
                ColSolver.color[5, 0, 1] = ColSolver.color[0, 0, 1];
                ColSolver.color[5, 0, 2] = ColSolver.color[0, 0, 2];

                ColSolver.color[0, 0, 0] = ColSolver.color[4, 0, 2];
                ColSolver.color[0, 0, 1] = ColSolver.color[4, 0, 1];
                ColSolver.color[0, 0, 2] = ColSolver.color[4, 0, 0];

                ColSolver.color[4, 0, 2] = ColSolver.color[1, 0, 2];
                ColSolver.color[4, 0, 1] = ColSolver.color[1, 0, 1];
                ColSolver.color[4, 0, 0] = ColSolver.color[1, 0, 0];

                ColSolver.color[1, 0, 2] = tempColors[2];
                ColSolver.color[1, 0, 1] = tempColors[1];
                ColSolver.color[1, 0, 0] = tempColors[0];

                ColSolver.color[2, 2, 2] = ColSolver.color[2, 2, 0];
                ColSolver.color[2, 2, 1] = ColSolver.color[2, 1, 0];
                ColSolver.color[2, 2, 0] = ColSolver.color[2, 0, 0];

                ColSolver.color[2, 1, 0] = ColSolver.color[2, 0, 1];
                ColSolver.color[2, 0, 0] = ColSolver.color[2, 0, 2];
                ColSolver.color[2, 0, 1] = ColSolver.color[2, 1, 2];

                ColSolver.color[2, 0, 2] = tempColors[3];
                ColSolver.color[2, 1, 2] = tempColors[4];


                if (ColSolver.color[2, 1, 1] == Col.white)
                {
                    ColSolver.angle -= 1;

                    if (ColSolver.angle == -1) ColSolver.angle = 3;

                    GameObject.Find("011").renderer.materials[2].mainTexture = (Texture2D)Resources.Load("Game/logo" + ColSolver.angle.ToString());
                }
                break;

            // Side ring for R carries stickers from face 5 to 1, 1 to 4, 4 to 0 and 0 to 5; e.g.
            // old [5,2,2] ends at [1,2,0].
            case "R":
                tempColors[0] = ColSolver.color[5, 2, 2];
                tempColors[1] = ColSolver.color[5, 2, 1];
                tempColors[2] = ColSolver.color[5, 2, 0];

                tempColors[3] = ColSolver.color[3, 2, 2];
                tempColors[4] = ColSolver.color[3, 2, 1];

                ColSolver.color[5, 2, 2] = ColSolver.color[0, 2, 2];
                ColSolver.color[5, 2, 1] = ColSolver.color[0, 2, 1];
                ColSolver.color[5, 2, 0] = ColSolver.color[0, 2, 0];

                ColSolver.color[0, 2, 2] = ColSolver.color[4, 2, 0];
                ColSolver.color[0, 2, 1] = ColSolver.color[4, 2, 1];
                ColSolver.color[0, 2, 0] = ColSolver.color[4, 2, 2];

                ColSolver.color[4, 2, 0] = ColSolver.color[1, 2, 0];
                ColSolver.color[4, 2, 1] = ColSolver.color[1, 2, 1];
                ColSolver.color[4, 2, 2] = ColSolver.color[1, 2, 2];

                ColSolver.color[1, 2, 0] = tempColors[0];
                ColSolver.color[1, 2, 1] = tempColors[1];
                ColSolver.color[1, 2, 2] = tempColors[2];

                // Corners on face 3 move [3,2,0] to [3,2,2] to [3,0,2] to [3,0,0] and back.
                ColSolver.color[3, 2, 2] = ColSolver.color[3, 2, 0];
                ColSolver.color[3, 2, 1] = ColSolver.color[3, 1, 0];
                ColSolver.color[3, 2, 0] = ColSolver.color[3, 0, 0];

                ColSolver.color[3, 1, 0] = ColSolver.color[3, 0, 1];
                ColSolver.color[3, 0, 0] = ColSolver.color[3, 0, 2];
                ColSolver.color[3, 0, 1] = ColSolver.color[3, 1, 2];

                ColSolver.color[3, 0, 2] = tempColors[3];
                ColSolver.color[3, 1, 2] = tempColors[4];


                // The white-centre logo for this face sits on cubie "211", material 4.
                if (ColSolver.color[3, 1, 1] == Col.white)
                {
                    ColSolver.angle += 1;

                    if (ColSolver.angle == 4) ColSolver.angle = 0;

                    GameObject.Find("211").renderer.materials[4].mainTexture = (Texture2D)Resources.Load("Game/logo" + ColSolver.angle.ToString());
                }
                break;

            // Reverse of "R"; e.g. old [1,2,0] returns to [5,2,2].
            case "Ri":
                tempColors[0] = ColSolver.color[5, 2, 2];
                tempColors[1] = ColSolver.color[5, 2, 1];
                tempColors[2] = ColSolver.color[5, 2, 0];

                tempColors[3] = ColSolver.color[3, 2, 0];
                tempColors[4] = ColSolver.color[3, 2, 1];

                ColSolver.color[5, 2, 2] = ColSolver.color[1, 2, 0];
                ColSolver.color[5, 2, 1] = ColSolver.color[1, 2, 1];
                ColSolver.color[5, 2, 0] = ColSolver.color[1, 2, 2];

                ColSolver.color[1, 2, 0] = ColSolver.color[4, 2, 0];
                ColSolver.color[1, 2, 1] = ColSolver.color[4, 2, 1];
                ColSolver.color[1, 2, 2] = ColSolver.color[4, 2, 2];

                ColSolver.color[4, 2, 0] = ColSolver.color[0, 2, 2];
                ColSolver.color[4, 2, 1] = ColSolver.color[0, 2, 1];
                ColSolver.color[4, 2, 2] = ColSolver.color[0, 2, 0];

                ColSolver.color[0, 2, 2] = tempColors[0];
                ColSolver.color[0, 2, 1] = tempColors[1];
                ColSolver.color[0, 2, 0] = tempColors[2];

                ColSolver.color[3, 2, 0] = ColSolver.color[3, 2, 2];
                ColSolver.color[3, 2, 1] = ColSolver.color[3, 1, 2];
                ColSolver.color[3, 2, 2] = ColSolver.color[3, 0, 2];

                ColSolver.color[3, 1, 2] = ColSolver.color[3, 0, 1];
                ColSolver.color[3, 0, 2] = ColSolver.color[3, 0, 0];
                ColSolver.color[3, 0, 1] = ColSolver.color[3, 1, 0];

                ColSolver.color[3, 0, 0] = tempColors[3];
                ColSolver.color[3, 1, 0] = tempColors[4];

                if (ColSolver.color[3, 1, 1] == Col.white)
                {
                    ColSolver.angle -= 1;

                    if (ColSolver.angle == -1) ColSolver.angle = 3;

                    GameObject.Find("211").renderer.materials[4].mainTexture = (Texture2D)Resources.Load("Game/logo" + ColSolver.angle.ToString());
                }
                break;

            // Side ring for D carries stickers from face 0 to 3, 3 to 1, 1 to 2 and 2 to 0; e.g.
            // old [0,2,0] ends at [3,0,2].
            case "D":
                tempColors[0] = ColSolver.color[0, 2, 0];
                tempColors[1] = ColSolver.color[0, 1, 0];
                tempColors[2] = ColSolver.color[0, 0, 0];

                tempColors[3] = ColSolver.color[4, 2, 0];
                tempColors[4] = ColSolver.color[4, 1, 0];

                ColSolver.color[0, 2, 0] = ColSolver.color[2, 0, 0];
                ColSolver.color[0, 1, 0] = ColSolver.color[2, 0, 1];
                ColSolver.color[0, 0, 0] = ColSolver.color[2, 0, 2];

                ColSolver.color[2, 0, 0] = ColSolver.color[1, 0, 0];
                ColSolver.color[2, 0, 1] = ColSolver.color[1, 1, 0];
                ColSolver.color[2, 0, 2] = ColSolver.color[1, 2, 0];

                ColSolver.color[1, 0, 0] = ColSolver.color[3, 0, 2];
                ColSolver.color[1, 1, 0] = ColSolver.color[3, 0, 1];
                ColSolver.color[1, 2, 0] = ColSolver.color[3, 0, 0];

                ColSolver.color[3, 0, 2] = tempColors[0];
                ColSolver.color[3, 0, 1] = tempColors[1];
                ColSolver.color[3, 0, 0] = tempColors[2];

                // Corners on face 4 move [4,0,0] to [4,2,0] to [4,2,2] to [4,0,2] and back.
                ColSolver.color[4, 2, 0] = ColSolver.color[4, 0, 0];
                ColSolver.color[4, 1, 0] = ColSolver.color[4, 0, 1];
                ColSolver.color[4, 0, 0] = ColSolver.color[4, 0, 2];

                ColSolver.color[4, 0, 1] = ColSolver.color[4, 1, 2];
                ColSolver.color[4, 0, 2] = ColSolver.color[4, 2, 2];
                ColSolver.color[4, 1, 2] = ColSolver.color[4, 2, 1];

                ColSolver.color[4, 2, 2] = tempColors[3];
                ColSolver.color[4, 2, 1] = tempColors[4];


                // The white-centre logo for this face sits on cubie "101", material 6.
                if (ColSolver.color[4, 1, 1] == Col.white)
                {
                    ColSolver.angle += 1;

                    if (ColSolver.angle == 4) ColSolver.angle = 0;

                    GameObject.Find("101").renderer.materials[6].mainTexture = (Texture2D)Resources.Load("Game/logo" + ColSolver.angle.ToString());
                }
                break;

            // Reverse of "D"; e.g. old [3,0,2] returns to [0,2,0].
            case "Di":
                tempColors[0] = ColSolver.color[0, 2, 0];
                tempColors[1] = ColSolver.color[0, 1, 0];
                tempColors[2] = ColSolver.color[0, 0, 0];

                tempColors[3] = ColSolver.color[4, 0, 0];
                tempColors[4] = ColSolver.color[4, 1, 0];

                ColSolver.color[0, 2, 0] = ColSolver.color[3, 0, 2];
                ColSolver.color[0, 1, 0] = ColSolver.color[3, 0, 1];
                ColSolver.color[0, 0, 0] = ColSolver.color[3, 0, 0];

                ColSolver.color[3, 0, 2] = ColSolver.color[1, 0, 0];
                ColSolver.color[3, 0, 1] = ColSolver.color[1, 1, 0];
                ColSolver.color[3, 0, 0] = ColSolver.color[1, 2, 0];

                ColSolver.color[1, 0, 0] = ColSolver.color[2, 0, 0];
                ColSolver.color[1, 1, 0] = ColSolver.color[2, 0, 1];
                ColSolver.color[1, 2, 0] = ColSolver.color[2, 0, 2];

                ColSolver.color[2, 0, 0] = tempColors[0];
                ColSolver.color[2, 0, 1] = tempColors[1];
                ColSolver.color[2, 0, 2] = tempColors[2];

                ColSolver.color[4, 0, 0] = ColSolver.color[4, 2, 0];
                ColSolver.color[4, 1, 0] = ColSolver.color[4, 2, 1];
                ColSolver.color[4, 2, 0] = ColSolver.color[4, 2, 2];

                ColSolver.color[4, 2, 1] = ColSolver.color[4, 1, 2];
                ColSolver.color[4, 2, 2] = ColSolver.color[4, 0, 2];
                ColSolver.color[4, 1, 2] = ColSolver.color[4, 0, 1];

                ColSolver.color[4, 0, 2] = tempColors[3];
                ColSolver.color[4, 0, 1] = tempColors[4];


                if (ColSolver.color[4, 1, 1] == Col.white)
                {
                    ColSolver.angle -= 1;

                    if (ColSolver.angle == -1) ColSolver.angle = 3;

                    GameObject.Find("101").renderer.materials[6].mainTexture = (Texture2D)Resources.Load("Game/logo" + ColSolver.angle.ToString());
                }
                break;

            // Side ring for U carries stickers from face 1 to 3, 3 to 0, 0 to 2 and 2 to 1; e.g.
            // old [1,2,2] ends at [3,2,0].
            case "U":
                tempColors[0] = ColSolver.color[1, 2, 2];
                tempColors[1] = ColSolver.color[1, 1, 2];
                tempColors[2] = ColSolver.color[1, 0, 2];

                tempColors[3] = ColSolver.color[5, 2, 2];
                tempColors[4] = ColSolver.color[5, 1, 2];

                ColSolver.color[1, 2, 2] = ColSolver.color[2, 2, 2];
                ColSolver.color[1, 1, 2] = ColSolver.color[2, 2, 1];
                ColSolver.color[1, 0, 2] = ColSolver.color[2, 2, 0];

                ColSolver.color[2, 2, 2] = ColSolver.color[0, 0, 2];
                ColSolver.color[2, 2, 1] = ColSolver.color[0, 1, 2];
                ColSolver.color[2, 2, 0] = ColSolver.color[0, 2, 2];

                ColSolver.color[0, 0, 2] = ColSolver.color[3, 2, 0];
                ColSolver.color[0, 1, 2] = ColSolver.color[3, 2, 1];
                ColSolver.color[0, 2, 2] = ColSolver.color[3, 2, 2];

                ColSolver.color[3, 2, 0] = tempColors[0];
                ColSolver.color[3, 2, 1] = tempColors[1];
                ColSolver.color[3, 2, 2] = tempColors[2];

                // Corners on face 5 move [5,0,0] to [5,0,2] to [5,2,2] to [5,2,0] and back.
                ColSolver.color[5, 2, 2] = ColSolver.color[5, 0, 2];
                ColSolver.color[5, 1, 2] = ColSolver.color[5, 0, 1];
                ColSolver.color[5, 0, 2] = ColSolver.color[5, 0, 0];

                ColSolver.color[5, 0, 1] = ColSolver.color[5, 1, 0];
                ColSolver.color[5, 0, 0] = ColSolver.color[5, 2, 0];
                ColSolver.color[5, 1, 0] = ColSolver.color[5, 2, 1];

                ColSolver.color[5, 2, 0] = tempColors[3];
                ColSolver.color[5, 2, 1] = tempColors[4];

                // The white-centre logo for this face sits on cubie "121", material 0.
                if (ColSolver.color[5, 1, 1] == Col.white)
                {
                    ColSolver.angle += 1;

                    if (ColSolver.angle == 4) ColSolver.angle = 0;

                    GameObject.Find("121").renderer.materials[0].mainTexture = (Texture2D)Resources.Load("Game/logo" + ColSolver.angle.ToString());
                }
                break;

            // Reverse of "U"; e.g. old [3,2,0] returns to [1,2,2].
            case "Ui":
                tempColors[0] = ColSolver.color[1, 2, 2];
                tempColors[1] = ColSolver.color[1, 1, 2];
                tempColors[2] = ColSolver.color[1, 0, 2];

                tempColors[3] = ColSolver.color[5, 0, 2];
                tempColors[4] = ColSolver.color[5, 1, 2];

                ColSolver.color[1, 2, 2] = ColSolver.color[3, 2, 0];
                ColSolver.color[1, 1, 2] = ColSolver.color[3, 2, 1];
                ColSolver.color[1, 0, 2] = ColSolver.color[3, 2, 2];

                ColSolver.color[3, 2, 0] = ColSolver.color[0, 0, 2];
                ColSolver.color[3, 2, 1] = ColSolver.color[0, 1, 2];
                ColSolver.color[3, 2, 2] = ColSolver.color[0, 2, 2];

                ColSolver.color[0, 0, 2] = ColSolver.color[2, 2, 2];
                ColSolver.color[0, 1, 2] = ColSolver.color[2, 2, 1];
                ColSolver.color[0, 2, 2] = ColSolver.color[2, 2, 0];

                ColSolver.color[2, 2, 2] = tempColors[0];
                ColSolver.color[2, 2, 1] = tempColors[1];
                ColSolver.color[2, 2, 0] = tempColors[2];

                ColSolver.color[5, 0, 2] = ColSolver.color[5, 2, 2];
                ColSolver.color[5, 1, 2] = ColSolver.color[5, 2, 1];
                ColSolver.color[5, 2, 2] = ColSolver.color[5, 2, 0];

                ColSolver.color[5, 2, 1] = ColSolver.color[5, 1, 0];
                ColSolver.color[5, 2, 0] = ColSolver.color[5, 0, 0];
                ColSolver.color[5, 1, 0] = ColSolver.color[5, 0, 1];

                ColSolver.color[5, 0, 0] = tempColors[3];
                ColSolver.color[5, 0, 1] = tempColors[4];


                if (ColSolver.color[5, 1, 1] == Col.white)
                {
                    ColSolver.angle -= 1;

                    if (ColSolver.angle == -1) ColSolver.angle = 3;

                    GameObject.Find("121").renderer.materials[0].mainTexture = (Texture2D)Resources.Load("Game/logo" + ColSolver.angle.ToString());
                }
                break;
        }

        // Repaints all 27 cubies after every call, not only the turned layer, so a half turn runs
        // this loop twice.
        for (int i = 0; i < 3; i++)
            for (int j = 0; j < 3; j++)
                for (int k = 0; k < 3; k++)
                {
                    // Names are built as the three digits i, j, k, matching the layer lists in
                    // CheckRotationType.
                    GameObject piece = GameObject.Find(i.ToString() + j.ToString() + k.ToString());

                    // Material slots by side: 3 for k = 0, 5 for k = 2, 2 for i = 0, 4 for i = 2,
                    // 6 for j = 0 and 0 for j = 2; each takes the entry indexed by the cubie's
                    // other two coordinates, e.g. cubie "210" gets color[0,2,1] on material 3 and
                    // color[3,1,0] on material 4.
                    if (k == 0) piece.renderer.materials[3].color = ColSolver.color[0, i, j];
                    if (k == 2) piece.renderer.materials[5].color = ColSolver.color[1, i, j];
                    if (i == 0) piece.renderer.materials[2].color = ColSolver.color[2, j, k];
                    if (i == 2) piece.renderer.materials[4].color = ColSolver.color[3, j, k];
                    if (j == 0) piece.renderer.materials[6].color = ColSolver.color[4, i, k];
                    if (j == 2) piece.renderer.materials[0].color = ColSolver.color[5, i, k];
                }
    }
}
