//-------------------------------------------------
//reads the six faces given as arguments into a FaceletCube
public class CubeParser
{
    // ParseInput's answer besides FaceletCube.VALID
    public const int BAD_INPUT = 6;

    /// <summary>
    /// args: "kcube", then the faces "U:", "D:", "F:", "B:", "L:", "R:" (any order), each with nine
    /// colour letters read row by row: U with B at the top, D with F at the top, the others with U
    /// at the top, each as seen looking at that face.
    /// </summary>
    public int ParseInput(string[] args, FaceletCube facelet)
    {
        int done = 0;
        for (int i = 1; i < args.Length; i++)
        {
            int face = args[i].Length == 11 && args[i][1] == ':' ? "URFDLB".IndexOf(args[i][0]) : -1;
            if (face < 0 || (done & 1 << face) != 0)
                return BAD_INPUT;
            done |= 1 << face;
            args[i].CopyTo(2, facelet.facelets, 9 * face, 9);
        }
        return done == 63 ? FaceletCube.VALID : BAD_INPUT;
    }
}
