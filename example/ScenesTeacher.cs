// The interactive tutorial's scene, as Menu1's tutorial button loads it.
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;

public static partial class Scenes
{
    /// <summary>
    /// A picture tagged "touch", as Button makes one, but with no script added.
    /// </summary>
    static GameObject Touch(string name, string texture)
    {
        GameObject g = Picture(name, texture);
        g.tag = "touch";
        return g;
    }

    static void Teacher()
    {
        Common();
        Obj("cameras");
        GameObject cube = Obj("cube");
        Add<Renderer>(cube, r => r.Slots(7));
        Add<Flicker>(cube);
        // The cube gets its seven material slots and Flicker before it becomes the prefab;
        // AsPrefab returns the object, so it can be assigned in place.
        Add<CreateCubeTeacher>(Obj("createCube"), c => c.cube = cube.AsPrefab());
        GameObject wrong = Picture("wrongmove", "Teacher/wrongmove"), well = Picture("welldone", "Teacher/welldone");
        Add<WrongWell>(wrong);
        Add<WrongWell>(well);
        // Each banner gets WrongWell before becoming a prefab for RotateTeacher.
        Add<RotateTeacher>(Obj("rotateTeacher"), r => { r.wrongmove = wrong.AsPrefab(); r.welldone = well.AsPrefab(); });
        GameObject ram = Obj("ram");
        ram.SetActive(false);
        Add<ControlTeacher>(Obj("controlTeacher"), c => c.ram = ram);
        // The texts start empty.
        foreach (string t in new[] { "title", "title1", "text1nadpis", "text2nadpis", "text1", "text2", "text3", "text4", "text5", "text6", "text7" }) Text(t);
        // This makes ob0-ob4, obm0-obm7, obms0-obms5 and obmp0-obmp6.
        foreach (string p in new[] { "ob", "obm", "obms", "obmp" })
            for (int i = 0; i < (p == "ob" ? 5 : p == "obm" ? 8 : p == "obms" ? 6 : 7); i++) Picture(p + i);
        Picture("kocky", "Teacher/Interactive/kocky");
        Touch("lll", "Buttons/lll");
        Touch("rrr", "Buttons/rrr");
        Touch("back", "Buttons/back");
        GameObject stages = Obj("chosestage");
        // The six stage buttons hang under chosestage.
        for (int i = 1; i <= 6; i++) Touch("stage" + i, "Teacher/stage" + i).transform.parent = stages.transform;
        // The pause menu here has no button1 and no fields set on its buttons.
        Pause("pause", false, m => { });
        // Teacher comes last, because each of its public GameObject fields is filled by finding
        // the object with that field's name, so every such object must already exist.
        Add<Teacher>(Obj("teacher"), t => {
            foreach (FieldInfo f in typeof(Teacher).GetFields())
                if (f.FieldType == typeof(GameObject)) f.SetValue(t, GameObject.Find(f.Name));
        });
    }
}
