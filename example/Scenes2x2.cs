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
        Add<Renderer>(cube, r => r.Slots(7));
        cube.AsPrefab();
        Add<CreateCubeSolverMI2>(Obj("createCube"), c => c.cube = cube);
        Add<RotateSolverMI2>(Obj("rotateSolver"));
        GameObject farby = Obj("farby");
        string[] names = { "blue", "green", "red", "orange", "yellow", "white" };
        Color[] colors = { ColSolver2.blue, ColSolver2.green, ColSolver2.red, ColSolver2.orange, ColSolver2.yellow, ColSolver2.white };
        for (int i = 0; i < 6; i++) {
            GameObject b = Picture(names[i], "Buttons/" + names[i]);
            b.tag = "touch";
            b.guiTexture.color = colors[i];
            b.transform.parent = farby.transform;
        }
        GameObject solving = Text("solving", "Solving...");
        solving.SetActive(false);
        Text("found", "Solution found").guiText.enabled = false;
        GameObject turns = Text("turns");
        turns.guiText.enabled = false;
        GameObject lll = Button<Lll2>("lll", l => l.turns = turns), rrr = Button<Rrr2>("rrr", r => r.turns = turns);
        // No new cube here: button1 only starts the 3x3's input again.
        GameObject menu1 = Picture("menu1", "Game/menu");
        GameObject button0 = Picture("button0", "Buttons/menu0"), button2 = Picture("button2", "Buttons/menu2");
        foreach (GameObject g in new[] { menu1, button0, button2 }) g.SetActive(false);
        GameObject menu = Button<Menu>("menu", m => { m.menu1 = menu1; m.button0 = button0; m.button2 = button2; });
        GameObject solve = Button<SolveBtn2>("solve", s => s.solving = solving);
        foreach (GameObject g in new[] { button0, button2 }) {
            g.tag = "touch";
            Add<ButtonMenu>(g, b => { b.menu = menu; b.controls = new[] { solve, lll, rrr }; });
        }
    }
}
