/*
 * Tests HUD and camera components. Each test creates the component with Make, sets its public
 * fields and runs a few frames. Results are read from the created GUITextures and objects, from
 * the camera transforms, or from the text Host.Drawn records for GUI drawing. Textures are told
 * apart only by the names the tests give them.
 */
using UnityEngine;
using Xunit;

public class HudTests : GameTest
{
    // A row of three hearts: "full" and "empty" textures, vida full ones.
    static vida1 HeartRow(int vida)
    {
        // Builds a three-heart vida1 row. "empty" and "full" mark which texture each heart shows,
        // and the heart prefab carries the GUITexture that the row's "coracaoClone" + index
        // objects show.
        vida1 row = Make<vida1>("row");
        row.Quantcoracao = 3;
        row.vida = vida;
        row.textura = new Texture { name = "empty" };
        row.textura1 = new Texture { name = "full" };
        row.coracaoprefab = Scenes.Prefab("heart").AddComponent<GUITexture>();
        return row;
    }

    [Fact]
    public void Job43_HeartButtonsAddAndTakeHeartsThroughVida1()
    {
        vida1 row = HeartRow(3);
        // vidat is handed the row whose vida its buttons change.
        Make<vidat>().vidac = row;
        Frames(2);
        // "Add Mais coracao" sits at (533, 200) in GUI space, "menos vida" 80 pixels below.
        Click(540, 480 - 210);
        // Each click's y is 480 minus the GUI y, taking 480 as the screen height. The first click
        // must raise vida from 3 to 4; the second, 80 pixels lower, must leave 1.
        Assert.Equal(4, row.vida);
        Click(540, 480 - 290);
        Assert.Equal(1, row.vida);
        // With vida 1, only heart 0 shows the full texture.
        Assert.Equal("full", GameObject.Find("coracaoClone0").guiTexture.texture.name);
        Assert.Equal("empty", GameObject.Find("coracaoClone1").guiTexture.texture.name);
    }

    [Fact]
    public void Job38_CamerasFollowThePlayerInsideTheLimitsAndChaseBehindIt()
    {
        GameObject player = new GameObject("player") { tag = "Player" };
        // The fixed camera is limited to -10..10 on both axes, with height 20 and z offset 5.
        cameralimits fixedCam = Make<cameralimits>();
        fixedCam.xleftLimit = fixedCam.yleftLimit = -10;
        fixedCam.xrightLimit = fixedCam.yrightLimit = 10;
        fixedCam.zz = 20;
        fixedCam.zzz = 5;
        facil chase = Make<facil>();
        chase.toplimitZ = 4;
        chase.toplimitY = 2;
        chase.speed = 50;
        chase.rspeed = 50;
        // The player stands at (3, 0, 4), inside the limits.
        player.transform.position = new Vector3(3, 0, 4);
        Frames(5);
        // Worked out: x follows as 3, height is zz = 20, and z is 4 - zzz = -1. The chase camera
        // sits at x 3, height toplimitY 2 and z 4 - toplimitZ = 0, looking along +z.
        Assert.True(fixedCam.transform.position == new Vector3(3, 20, -1));
        Assert.True(Vector3.Distance(chase.transform.position, new Vector3(3, 2, 0)) < 0.01f);
        Assert.True(chase.transform.forward.z > 0.8f);
        // From (30, 0, -30), the fixed camera's x and z are clamped to 10 and -10.
        player.transform.position = new Vector3(30, 0, -30);
        Frames();
        Assert.True(fixedCam.transform.position == new Vector3(10, 20, -10));
    }

    [Fact]
    public void Job39_TheAuraTakesThePlayersColour()
    {
        Goku goku = Fighter<Goku>("Goku");
        // Two frames after the aura is made, both its color field and its material's "_TintColor"
        // must equal the fighter's col.
        goku.col = new Color(0.1f, 0.2f, 0.3f, 1);
        Changecolor aura = Make<Changecolor>();
        aura.gameObject.AddComponent<Renderer>();
        Frames(2);
        Assert.Equal(goku.col, aura.color);
        Assert.Equal(goku.col, aura.renderer.material.colors["_TintColor"]);
    }

    [Fact]
    public void Job41_HeartsShowAsManyAsVida()
    {
        // Saved "VIDA" 2 must leave the first two of the three heart objects active. "VIDA" 0 must
        // turn both off within a frame.
        PlayerPrefs.SetInt("VIDA", 2);
        vida2 hearts = Make<vida2>();
        hearts.Quantcoracao = 3;
        hearts.coracaoprefab = Scenes.Prefab("c1");
        hearts.coracaoprefab1 = Scenes.Prefab("c2");
        hearts.coracaoprefab2 = Scenes.Prefab("c3");
        Frames(2);
        Assert.True(hearts.GUIcoracao0.active && hearts.GUIcoracao1.active);
        Assert.False(hearts.GUIcoracao2.active);
        PlayerPrefs.SetInt("VIDA", 0);
        Frames();
        Assert.False(hearts.GUIcoracao0.active || hearts.GUIcoracao1.active);
    }

    [Fact]
    public void Job42_HeartRowMakesNamedHeartsFullOrEmptyByVida()
    {
        // vida 2 of 3 hearts shows full, full, empty in index order.
        vida1 row = HeartRow(2);
        Frames(2);
        string[] shown = new string[3];
        for (int i = 0; i < 3; i++) shown[i] = GameObject.Find("coracaoClone" + i).guiTexture.texture.name;
        Assert.Equal(new[] { "full", "full", "empty" }, shown);
    }

    [Fact]
    public void Job44_HudSizesTheEnergyTextureDrawsTheBarAndTheLabel()
    {
        cora energy = Make<cora>();
        energy.gameObject.AddComponent<GUITexture>();
        // Worked out: width 0.5 × 800 = 400 and height 0.25 × 480 = 120. x and y come out as 0.625
        // of the set values: 100 becomes 62.5 and 40 becomes 25.
        energy.x = 100;
        energy.y = 40;
        energy.w = 0.5f;
        energy.h = 0.25f;
        fbar bar = Make<fbar>();
        bar.texture = new Texture2D { name = "bar" };
        // The bar is drawn at 0.5 × 800 = 400 by 0.1 × 480 = 48, as the "texture bar 400x48" entry
        // shows.
        bar.po3 = 0.5f;
        bar.po4 = 0.1f;
        levtext label = Make<levtext>();
        label.labelText = "Level 3";
        Frames(2);
        Rect inset = energy.guiTexture.pixelInset;
        Assert.Equal(new[] { 62.5f, 25, 400, 120 }, new[] { inset.x, inset.y, inset.width, inset.height });
        Assert.Contains("texture bar 400x48", Host.Drawn);
        Assert.Contains("Level 3", Host.Drawn);
    }
}
