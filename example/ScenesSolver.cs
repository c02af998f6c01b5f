// The 3x3 solver's scene: the cube whose colours the player paints (or brings from the saved game
// or the camera), the palette, the solve button, the solution's steps and the pause menu.
using UnityEngine;

public static partial class Scenes
{
    static void SolverManualInput()
    {
        Common();
        Backdrop();
        GameObject cube = Obj("cube");
        Add<Renderer>(cube, r => r.Slots(7));
        cube.AsPrefab();
        Add<CreateCubeSolverMI>(Obj("createCube"), c => c.cube = cube);
        Add<RotateSolver>(Obj("rotateSolver"));
        GameObject solving = Palette(ColSolver.blue, ColSolver.green, ColSolver.red, ColSolver.orange, ColSolver.yellow, ColSolver.white);
        GameObject turns = GameObject.Find("turns");
        GameObject lll = Button<Lll>("lll", l => l.turns = turns), rrr = Button<Rrr2>("rrr", r => r.turns = turns);
        // The question before the saved game's scrambled cube is solved: the solve button hands
        // its tap to ask, whose panel swaps with the solve and pause buttons.
        GameObject yesNo = Picture("yes_no", "Menu/yes_no");
        GameObject yes = Picture("yes", "Buttons/yes");
        GameObject no = Picture("no", "Buttons/no");
        yes.tag = no.tag = "touch";
        GameObject ask = Obj("ask");
        GameObject solve = Button<SolveBtn>("solve", s => { s.solving = solving; s.ask = ask; });
        GameObject menu = Pause("menu", true, m => m.controls = new[] { solve, lll, rrr });
        foreach (GameObject g in new[] { ask, yes, no }) {
            Add<ShowYes_No1>(g, s => { s.show = g == ask; s.yes_no = yesNo; s.yes = yes; s.no = no; s.button0 = solve; s.button1 = menu; });
        }
        yes.transform.parent = no.transform.parent = yesNo.transform;
        yesNo.SetActive(false);
    }
}
