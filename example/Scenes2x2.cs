// The 2x2 solver's scene: the cube whose colours the player paints (or brings from the saved 2x2
// game), the palette, the solve button, the solution's steps and the pause menu.
using UnityEngine;

public static partial class Scenes
{
    static void SolverManualInput2()
    {
        Common();
        Backdrop();
        GameObject cube = Obj("cube");
        Add<Renderer>(cube, Cubie2);
        cube.AsPrefab();
        Add<CreateCubeSolverMI2>(Obj("createCube"), c => c.cube = cube);
        Add<RotateSolverMI2>(Obj("rotateSolver"));
        GameObject solving = Palette(ColSolver2.blue, ColSolver2.green, ColSolver2.red, ColSolver2.orange, ColSolver2.yellow, ColSolver2.white);
        GameObject turns = GameObject.Find("turns");
        GameObject lll = Button<Lll2>("lll", l => l.turns = turns), rrr = Button<Rrr2>("rrr", r => r.turns = turns);
        GameObject solve = Button<SolveBtn2>("solve", s => s.solving = solving);
        // No new cube here: button1 only starts the 3x3's input again.
        Pause("menu", false, m => m.controls = new[] { solve, lll, rrr });
    }
}
