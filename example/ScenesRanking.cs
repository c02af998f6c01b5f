// The host's ranking scene: the board with the network components and Rank, its buttons and texts.
using UnityEngine;

public static partial class Scenes
{
    /// <summary>
    /// Builds the ranking board. keepAliver and gt are made into prefabs and handed to Rank, which
    /// sits on the board with the two network components.
    /// </summary>
    static void Achievements()
    {
        Common();
        GameObject keepAliver = Obj("keepAliver");
        Add<KeepAliver>(keepAliver);
        keepAliver.AsPrefab();
        GameObject gt = Text("gt");
        gt.AsPrefab();
        GameObject board = Obj("RankingBoard");
        Add<WUNC_Core>(board);
        Add<WUNA_Ranking>(board);
        Add<Rank>(board, r => { r.keepAliverPrefab = keepAliver; r.gt = gt.guiText; });
        Text("title", "SCORE CUBE SIZE 3x3x3 TOTAL");
        Text("info");
        Button<AchievButtons>("update");
        Button<AchievButtons>("back");
        // Button first loads Buttons/type, and that picture is then replaced with the 2x2x2 one.
        Button<AchievButtons>("type").guiTexture.texture = Resources.Load<Texture2D>("Buttons/2x2x2");
        // This button's picture, position and scale are all set after Button creates it.
        GameObject tScope = Button<AchievButtons>("btn_rankingTScope");
        tScope.guiTexture.texture = Resources.Load<Texture2D>("Ranking/tScope1");
        tScope.transform.position = new Vector3(0.638f, 0.9f, 1);
        tScope.transform.localScale = new Vector3(0.666f, 0.075f, 1);
        Button<AchievButtons>("btn_rankingUp");
        Button<AchievButtons>("btn_rankingDown");
    }
}
