/*
 * Each test builds a scene, either the arena through Scenes.Build or a fresh object carrying one
 * game script, and then advances simulated frames or seconds through Host. It then checks the
 * result through objects found by name or tag, Time.timeScale, the loaded levels, the console
 * output and the saved prefs. Arena() is the shared setup: it picks fighter 1, builds "dragon" and
 * runs two frames so the scene's scripts have started.
 */
using UnityEngine;
using Xunit;

public class ArenaTests : GameTest
{
    [Fact]
    public void Job11_TheArenaCreatesTheChosenFighterTaggedPlayer()
    {
        Host.SceneBuilder = Scenes.Build;
        // The test expects 4 to give "Goku(Clone)" and, after LoadLevel rebuilds through the
        // builder set above, 1 to give "Trunks(Clone)".
        PlayerPrefs.SetInt("PlayerSelecionado", 4);
        Scenes.Build("dragon");
        Frames(2);
        GameObject goku = GameObject.FindGameObjectWithTag("Player");
        Assert.Equal("Goku(Clone)", goku.name);
        // The third argument is a decimal precision of 0, so energia only has to round to 100.
        Assert.Equal(100, goku.GetComponent<Goku>().energia, 0);
        PlayerPrefs.SetInt("PlayerSelecionado", 1);
        Application.LoadLevel("dragon");
        Frames(2);
        Assert.Equal("Trunks(Clone)", GameObject.FindGameObjectWithTag("Player").name);
    }

    static GameObject[] Drones() { return GameObject.FindGameObjectsWithTag("Enemy"); }

    [Fact]
    public void Job32_WavesSpawnWhenNoEnemyIsLeftAndSpawn2TopsUp()
    {
        spawnenemy waves = Make<spawnenemy>();
        waves.enemyPrefabs = new[] { Scenes.Prefab("Drone", "Enemy") };
        waves.spawnPoints = new[] { new GameObject("point").transform };
        waves.Mira = waves.transform;
        waves.amountEnemies = 3;
        // With both times 0.5 the test expects one drone every 0.5 s, starting 0.5 s in: by 1.1 s
        // drones exist from 0.5 and 1.0, and by 1.6 s the third arrives.
        waves.yieldTimeMin = waves.yieldTimeMax = 0.5f;
        waves.aai = 1;
        waves.Spawnbool = true;
        Host.Run(1.1f);
        Assert.Equal(2, Drones().Length);
        Host.Run(0.5f);
        Assert.Equal(3, Drones().Length);
        // Two of three drones are gone but one is left, so no new wave starts; the count is
        // expected to be back at 3 within three frames, without the 0.5 s wait.
        Object.Destroy(Drones()[0]);
        Object.Destroy(Drones()[1]);
        Frames(3);
        Assert.Equal(3, Drones().Length);
        foreach (GameObject drone in Drones()) Object.Destroy(drone);
        Frames(2);
        Assert.Empty(Drones());
        // With no drone left a new wave starts, and its first drone again comes only after the 0.5
        // s wait.
        Host.Run(0.5f);
        Assert.Single(Drones());
        // A wave still spawning when its drones are all gone is not started a second time.
        waves.aai = 10;
        Object.Destroy(Drones()[0]);
        Host.Run(1.1f);
        Assert.Equal(2, Drones().Length);
    }

    static void Arena()
    {
        Host.SceneBuilder = Scenes.Build;
        PlayerPrefs.SetInt("PlayerSelecionado", 1);
        Scenes.Build("dragon");
        Frames(2);
    }

    [Fact]
    public void Job24_InTheArenaEnemi2RisesNearTheFighter()
    {
        Arena();
        Object.Instantiate(GameObject.Find("spawnenemy").GetComponent<spawnenemy>().enemyPrefabs[1], new Vector3(13, 0, 0), Quaternion.identity);
        Host.Run(3.5f);
        Assert.NotNull(GameObject.Find("RiseAttack(Clone)"));
    }

    [Fact]
    public void Job46_PauseFreezesTimeAndReturnOrMenuResume()
    {
        Arena();
        pause menu = GameObject.Find("pause").GetComponent<pause>();
        // The same point toggles pause: the first click sets timeScale to 0 and shows the three
        // objects, and the second sets it back to 1 and hides them.
        Click(765, 445);
        Assert.Equal(0, Time.timeScale);
        Assert.True(menu.Pausedtext.active && menu.Menub.active && menu.Returnb.active);
        Click(765, 445);
        Assert.Equal(1, Time.timeScale);
        Assert.False(menu.Pausedtext.active || menu.Menub.active || menu.Returnb.active);
        // Unpaused, a click where the menu button sits loads nothing, because that button only
        // acts while shown.
        Click(400, 275);
        Assert.DoesNotContain("LoadLevel", Output.ToString());
        Click(765, 445);
        Click(400, 205);
        Assert.Equal(1, Time.timeScale);
        Assert.False(menu.Returnb.active);
        Click(765, 445);
        Click(400, 275);
        Assert.Equal(1, Time.timeScale);
        Assert.Contains("LoadLevel: SelectCharacter", Output.ToString());
        // Leaving for the menu is expected to have written the prefs file as key=value lines.
        Assert.Contains("PlayerSelecionado=1", System.IO.File.ReadAllText(System.Environment.GetEnvironmentVariable("PLAYERPREFS")));
    }

    [Fact]
    public void Job47_GameOverShowsWhenThePlayerIsGoneAndTimHasRunOut()
    {
        Arena();
        GameOver over = GameObject.Find("GameOver").GetComponent<GameOver>();
        Trunks trunks = GameObject.Find("Trunks(Clone)").GetComponent<Trunks>();
        for (int i = 0; i < 3; i++) trunks.VidaA();
        Frames(2);
        // The overloaded == makes a destroyed component equal null.
        Assert.True(trunks == null);
        Assert.False(over.gameoverObj.active);
        // Game over is not shown at the moment the fighter dies, only after a further second.
        Host.Run(1);
        Assert.True(over.gameoverObj.active);
        Assert.Equal(1, PlayerPrefs.GetInt("GameOver"));
    }

    [Fact]
    public void Job48_GameOverButtonsStopTimeAndLeaveRestoringIt()
    {
        GameOverButtons buttons = Make<GameOverButtons>();
        buttons.menu = Gui("menu", 100, 100);
        buttons.play = Gui("play", 300, 100);
        Frames();
        Assert.Equal(0, Time.timeScale);
        // The click at 320,120 is expected to land on "play", made at 300,100, and to restore
        // timeScale before loading "adscene".
        Click(320, 120);
        Assert.Equal(1, Time.timeScale);
        Assert.Equal(new[] { "adscene" }, Loaded);
        buttons = Make<GameOverButtons>();
        buttons.menu = Gui("menu", 100, 100);
        buttons.play = Gui("play", 300, 100);
        Frames();
        Click(120, 120);
        Assert.Equal(1, Time.timeScale);
        Assert.Equal(new[] { "adscene", "SelectCharacter" }, Loaded);
    }
}
