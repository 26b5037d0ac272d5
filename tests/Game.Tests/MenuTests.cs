/*
 * Tests the menu and selection scenes. Scene loads are recorded in Loaded, quitting in
 * Host.QuitRequested, and opened addresses in the captured console Output. Screens are either
 * built whole with Scenes.Build or assembled from single components with Make. Clicks and taps are
 * given in pixels, measured from the bottom left.
 */
using UnityEngine;
using Xunit;

public class MenuTests : GameTest
{
    [Fact]
    public void Job01_LoadingResetsGameOverCountAndLoadsMenuAfterItsTime()
    {
        PlayerPrefs.SetInt("ContGameOver", 3);
        // After one frame "ContGameOver" must be 0 and the screen set never to sleep. With time 2,
        // nothing is loaded at 1.9 s and "Menu" is loaded by 2.1 s.
        Make<Loading>().time = 2;
        Frames();
        Assert.Equal(0, PlayerPrefs.GetInt("ContGameOver"));
        Assert.Equal(SleepTimeout.NeverSleep, Screen.sleepTimeout);
        Host.Run(1.9f);
        Assert.Empty(Loaded);
        Host.Run(0.2f);
        Assert.Equal(new[] { "Menu" }, Loaded);
    }

    [Fact]
    public void Job02_MenuPlayLoadsSelectCharacterCloseQuitsElsewhereNothing()
    {
        Menu menu = Make<Menu>();
        // Gui's default size is 50 by 50, so play covers 100..150 and close 300..350 on both axes.
        menu.play = Gui("play", 100, 100);
        menu.close = Gui("close", 300, 100);
        // A click outside both buttons must neither load a scene nor quit.
        Click(500, 400);
        Assert.Empty(Loaded);
        Assert.False(Host.QuitRequested);
        Click(320, 120);
        Assert.True(Host.QuitRequested);
        Assert.Empty(Loaded);
        Click(120, 120);
        Assert.Equal(new[] { "SelectCharacter" }, Loaded);
    }

    [Fact]
    public void Job03_SocialIconsOpenTheirAddressesAndPauseStopsTime()
    {
        Scenes.Build("Menu");
        Frames();
        // A tap at (500, 30) must open nothing, while one at (30, 30) must print an "OpenURL"
        // line.
        Tap(500, 30);
        Assert.DoesNotContain("OpenURL", Output.ToString());
        Tap(30, 30);
        Assert.Contains("OpenURL: https://www.youtube.com/", Output.ToString());
        // Pausing must set timeScale to 0, and resuming must set it back to 1.
        Host.ApplicationPause(true);
        Assert.Equal(0, Time.timeScale);
        Host.ApplicationPause(false);
        Assert.Equal(1, Time.timeScale);
    }

    [Fact]
    public void Job04_FadeGoesFromOneToZeroAndBackOut()
    {
        Fade fade = Make<Fade>();
        fade.guia = fade.gameObject.AddComponent<GUITexture>();
        // With fadeTim 1, alpha must be about 0.5 at 0.5 s and 0 by 1.5 s. The fade out starts at
        // InicFadeOut 2: about 0.5 at 2.5 s and 1 by 3.5 s.
        fade.fadeTim = 1;
        fade.FOut = true;
        fade.InicFadeOut = 2;
        Host.Run(0.5f);
        Assert.InRange(fade.guia.color.a, 0.45f, 0.55f);
        Host.Run(1);
        Assert.True(fade.guia.color.a <= 0);
        Host.Run(1);
        Assert.InRange(fade.guia.color.a, 0.45f, 0.55f);
        Host.Run(1);
        Assert.True(fade.guia.color.a >= 1);
    }

    [Fact]
    public void Job05_PickingAFighterMovesTheCameraShowsItAndSavesItOnlyWhenUnlocked()
    {
        // Fighters 4 and 5 are marked 1 under their "PlayerLocked" keys; fighter 3 is left at 0.
        PlayerPrefs.SetInt("PlayerLocked4", 1);
        PlayerPrefs.SetInt("PlayerLocked5", 1);
        Scenes.Build("SelectCharacter");
        Selectcharacter select = GameObject.Find("Selectcharacter").GetComponent<Selectcharacter>();
        Frames();
        // Clicking fighter 3 must record it as clicked, move the camera to its area and show only
        // its model. "PlayerSelecionado" must stay at 1.
        Click(400, 350);
        Assert.Equal(3, PlayerPrefs.GetInt("PlayerSelecClick"));
        Assert.Equal(1, PlayerPrefs.GetInt("PlayerSelecionado"));
        Assert.Equal(0, PlayerPrefs.GetInt("PlayerLocked3"));
        Assert.True(select.cam.transform.position == select.area[3].transform.position);
        for (int i = 1; i <= 5; i++) Assert.Equal(i == 3, select.CharSelecionado[i].active);
        // Fighters 4 and 5, marked 1, are saved when clicked.
        Click(550, 350);
        Assert.Equal(4, PlayerPrefs.GetInt("PlayerSelecionado"));
        Assert.True(select.CharSelecionado[4].active);
        Click(700, 350);
        Assert.Equal(5, PlayerPrefs.GetInt("PlayerSelecionado"));
    }

    [Fact]
    public void Job06_SelectScreenBackLoadsMenuAndPlayLoadsTheArena()
    {
        Scenes.Build("SelectCharacter");
        // Back at (60, 35) loads "Menu". The scene is built again before Play at (740, 35) loads
        // "dragon".
        Click(60, 35);
        Scenes.Build("SelectCharacter");
        Click(740, 35);
        Assert.Equal(new[] { "Menu", "dragon" }, Loaded);
    }

    [Fact]
    public void Job07_TheFighterPanelSlidesOutAndBackSwitchingTheIndicator()
    {
        Scenes.Build("SelectCharacter");
        CharacterSelect panel = GameObject.Find("CharacterSelect").GetComponent<CharacterSelect>();
        // Each click at (765, 225) moves the panel; after 1.2 s it sits at x -1 with the back
        // indicator, and after the second click at 0 with the normal one.
        Click(765, 225);
        Host.Run(1.2f);
        Assert.Equal(-1, panel.characArarea.transform.position.x);
        Assert.Equal("indicadorback", panel.indicador.texture.name);
        Click(765, 225);
        Host.Run(1.2f);
        Assert.Equal(0, panel.characArarea.transform.position.x);
        Assert.Equal("indicadornormal", panel.indicador.texture.name);
    }

    [Fact]
    public void Job08_TheFighterModelPlaysItsIdlePose()
    {
        charcMenu model = Make<charcMenu>();
        model.gameObject.AddComponent<Animation>();
        Frames();
        // After one frame the model must be playing "voo_parado".
        Assert.True(model.animation.IsPlaying("voo_parado"));
    }

    [Fact]
    public void Job09_LevelLabelShowsTheSelectedFightersLevel()
    {
        // keys[i] is the level key read for fighter i. Index 0 is never used because the loop
        // starts at 1.
        string[] keys = { "", "LevelTrey", "LevelFu", "LevelOzin", "LevelKami", "LevelHan" };
        for (int i = 1; i <= 5; i++)
        {
            // Each fighter gets a distinct level, 10 + i, and a new label, so the text shows which
            // key was read.
            PlayerPrefs.SetInt(keys[i], 10 + i);
            PlayerPrefs.SetInt("PlayerSelecionado", i);
            LevelText label = Make<LevelText>();
            label.lvltext = Make<GUIText>();
            Frames();
            Assert.Equal((10 + i).ToString(), label.lvltext.text);
        }
    }

    [Fact]
    public void Job10_CoinCountersShowTheSavedMoney()
    {
        // Both counters must show 12 coins, and the second must also show 4 under "DinheiroCube".
        PlayerPrefs.SetInt("Dinheiro", 12);
        PlayerPrefs.SetInt("DinheiroCube", 4);
        contadorsedinheiro one = Make<contadorsedinheiro>();
        one.CoinText = Make<GUIText>();
        contadorsedinheiro1 two = Make<contadorsedinheiro1>();
        two.CoinText = Make<GUIText>();
        two.CubeText = Make<GUIText>();
        Frames();
        Assert.Equal("12", one.CoinText.text);
        Assert.Equal("12", two.CoinText.text);
        Assert.Equal("4", two.CubeText.text);
    }
}
