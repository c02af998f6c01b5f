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
        // The palette: one button a colour, its colour in its tint.
        GameObject farby = Obj("farby");
        string[] names = { "blue", "green", "red", "orange", "yellow", "white" };
        Color[] colors = { ColSolver.blue, ColSolver.green, ColSolver.red, ColSolver.orange, ColSolver.yellow, ColSolver.white };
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
        GameObject lll = Button<Lll>("lll", l => l.turns = turns), rrr = Button<Rrr2>("rrr", r => r.turns = turns);
        GameObject menu1 = Picture("menu1", "Game/menu");
        GameObject[] buttons = new GameObject[3];
        for (int i = 0; i < 3; i++) {
            buttons[i] = Picture("button" + i, "Buttons/menu" + i);
            buttons[i].tag = "touch";
        }
        foreach (GameObject g in new[] { menu1, buttons[0], buttons[1], buttons[2] }) g.SetActive(false);
        GameObject menu = Button<Menu>("menu", m => { m.menu1 = menu1; m.button0 = buttons[0]; m.button1 = buttons[1]; m.button2 = buttons[2]; });
        // The question before the saved game's scrambled cube is solved: the solve button hands
        // its tap to ask, whose panel swaps with the solve and pause buttons.
        GameObject yesNo = Picture("yes_no", "Menu/yes_no");
        GameObject yes = Picture("yes", "Buttons/yes");
        GameObject no = Picture("no", "Buttons/no");
        yes.tag = no.tag = "touch";
        GameObject ask = Obj("ask");
        GameObject solve = Button<SolveBtn>("solve", s => { s.solving = solving; s.ask = ask; });
        foreach (GameObject b in buttons) Add<ButtonMenu>(b, m => { m.menu = menu; m.controls = new[] { solve, lll, rrr }; });
        foreach (GameObject g in new[] { ask, yes, no }) {
            Add<ShowYes_No1>(g, s => { s.show = g == ask; s.yes_no = yesNo; s.yes = yes; s.no = no; s.button0 = solve; s.button1 = menu; });
        }
        yes.transform.parent = no.transform.parent = yesNo.transform;
        yesNo.SetActive(false);
    }
}
