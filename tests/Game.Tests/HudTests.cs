using UnityEngine;
using Xunit;

public class HudTests : GameTest
{
    [Fact]
    public void Job43_HeartButtonsAddAndTakeHeartsThroughVida1()
    {
        vida1 row = Make<vida1>("row");
        row.Quantcoracao = 3;
        row.vida = 3;
        row.textura = new Texture { name = "empty" };
        row.textura1 = new Texture { name = "full" };
        row.coracaoprefab = Scenes.Prefab("heart").AddComponent<GUITexture>();
        Make<vidat>().vidac = row;
        Frames(2);
        // "Add Mais coracao" sits at (533, 200) in GUI space, "menos vida" 80 pixels below.
        Click(540, 480 - 210);
        Assert.Equal(4, row.vida);
        Click(540, 480 - 290);
        Assert.Equal(1, row.vida);
        Assert.Equal("full", GameObject.Find("coracaoClone0").guiTexture.texture.name);
        Assert.Equal("empty", GameObject.Find("coracaoClone1").guiTexture.texture.name);
    }
}
