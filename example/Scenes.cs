// The host's part: builds, in code, the scenes that the scripts load by name, with only the
// objects, names, tags, layers and field values that their scripts need. No art: a texture is a
// blank placeholder. Layers: 8 player, 9 enemies, 10 player attacks, 11 enemy attacks, 12 prizes.
using System;
using UnityEngine;

public static class Scenes
{
    /// <summary>
    /// Called by Program for the first scene and later through Host.SceneBuilder, after the host
    /// has destroyed every object of the old scene; a name not listed here builds nothing and
    /// leaves the scene empty.
    /// </summary>
    public static void Build(string name)
    {
        switch (name)
        {
            case "Loading": Add<Loading>("Loading").time = 2; break;
            case "Menu": Menu(); break;
            case "SelectCharacter": SelectCharacter(); break;
            case "dragon": Dragon(); break;
            // Stands in for the ad service and goes straight on to the arena.
            case "adscene": Application.LoadLevel("dragon"); break;
        }
    }

    /// <summary>
    /// Both overloads add one component: this one first makes a new, named object for it, and the
    /// other adds it to an object already built.
    /// </summary>
    static T Add<T>(string name) where T : Component, new()
    {
        return new GameObject(name).AddComponent<T>();
    }

    static T Add<T>(GameObject g) where T : Component, new()
    {
        return g.AddComponent<T>();
    }

    /// <summary>
    /// A named Texture with no pixels, set wherever a script field holds a texture.
    /// </summary>
    static Texture Blank(string name)
    {
        return new Texture { name = name };
    }

    // A GUITexture covering the pixel rectangle (x, y, w, h) of the screen, origin bottom-left.
    static GUITexture Gui(string name, float x, float y, float w, float h)
    {
        GUITexture t = Add<GUITexture>(name);
        // The object stays at position zero, so the inset is the whole screen rectangle: play at
        // (350, 200, 100, 50) covers x from 350 up to but not including 450, and y from 200 up to
        // 250.
        t.pixelInset = new Rect(x, y, w, h);
        t.texture = Blank(name);
        return t;
    }

    static GUIText Text(string name, float x, float y)
    {
        GUIText t = Add<GUIText>(name);
        // A GUIText's position is a fraction of the screen, multiplied by the screen size in
        // GUIElement.ScreenRect; its rectangle has zero size, so HitTest never hits it.
        t.transform.position = new Vector3(x, y, 0);
        return t;
    }

    // An inactive object: a prefab, never updated or found, copied by Instantiate.
    public static GameObject Prefab(string name, string tag = "Untagged", int layer = 0, float radius = 0, bool trigger = false)
    {
        var g = new GameObject(name) { tag = tag, layer = layer };
        g.active = false;
        // Every prefab gets a Rigidbody; a positive radius adds a sphere collider, solid unless
        // trigger is true, and a radius of 0 adds none.
        Add<Rigidbody>(g);
        if (radius > 0)
        {
            SphereCollider c = Add<SphereCollider>(g);
            c.radius = radius;
            c.isTrigger = trigger;
        }
        return g;
    }

    static void Menu()
    {
        Menu menu = Add<Menu>("Menu");
        // These rectangles lie within 800 by 480, the size of the Fade overlay below; play sits
        // mid-screen and close at the top right.
        menu.play = Gui("play", 350, 200, 100, 50);
        menu.close = Gui("close", 740, 420, 50, 50);
        Social social = Add<Social>("Social");
        social.youtubeicon = Gui("youtubeicon", 10, 10, 50, 50);
        social.facebookicon = Gui("facebookicon", 70, 10, 50, 50);
        social.twittericon = Gui("twittericon", 130, 10, 50, 50);
        social.aladoicon = Gui("aladoicon", 190, 10, 50, 50);
        GUITexture overlay = Gui("Fade", 0, 0, 800, 480);
        // The overlay object carries its own Fade script, which gets that same overlay as guia.
        Fade fade = Add<Fade>(overlay.gameObject);
        fade.guia = overlay;
        fade.fadeTim = 1;
    }

    static void SelectCharacter()
    {
        Selectcharacter select = Add<Selectcharacter>("Selectcharacter");
        // The arrays have six slots and only 1 to 5 are filled; slot 0 stays null, like index 0 of
        // playerPrefabs in Dragon, so slot numbers line up with the fighters there.
        select.chars = new GUITexture[6];
        select.area = new GameObject[6];
        select.CharSelecionado = new GameObject[6];
        select.cam = new GameObject("Main Camera");
        string[] names = { "", "Trunks", "Buu", "Vegeta", "Goku", "Pikkon" };
        for (int i = 1; i <= 5; i++)
        {
            // Portrait buttons run left to right 150 pixels apart: slot 1 at x 50 and slot 5 at x
            // 650, all at y 300.
            select.chars[i] = Gui("char" + i, 50 + 150 * (i - 1), 300, 100, 100);
            select.area[i] = new GameObject("area" + i);
            select.area[i].transform.position = new Vector3(20 * i, 0, 0);
            select.CharSelecionado[i] = new GameObject(names[i]);
            // Each character stands on the same x as its area, 20 units per slot, but 5 units
            // further along z.
            select.CharSelecionado[i].transform.position = new Vector3(20 * i, 0, 5);
            Add<Animation>(select.CharSelecionado[i]);
            Add<charcMenu>(select.CharSelecionado[i]);
        }
        MenuSelectCharacter buttons = Add<MenuSelectCharacter>("MenuSelectCharacter");
        buttons.back = Gui("back", 10, 10, 100, 50);
        buttons.play = Gui("playbutton", 690, 10, 100, 50);
        CharacterSelect panel = Add<CharacterSelect>("CharacterSelect");
        panel.indicador = Gui("indicador", 740, 200, 50, 50);
        // Two textures for the indicator, besides the one it starts with.
        panel.indicadornormal = Blank("indicadornormal");
        panel.indicadorback = Blank("indicadorback");
        panel.characArarea = new GameObject("characArarea");
        panel.limitmove = -1;
        panel.limitmovemin = 0;
        // Text labels use screen fractions: level at the top left, coins at the top right.
        Add<LevelText>("LevelText").lvltext = Text("LevelLabel", 0.1f, 0.9f);
        Add<contadorsedinheiro>("contadorsedinheiro").CoinText = Text("CoinLabel", 0.9f, 0.9f);
    }

    static void Dragon()
    {
        Add<ignore>("ignore");
        Joystick();
        GameObject[] attacks = PlayerAttacks();
        spawnplayer spawner = Add<spawnplayer>("spawnplayer");
        // Index 0 is null and 1 to 5 follow the slot order of SelectCharacter, since spawnplayer
        // picks the prefab by the saved PlayerSelecionado number.
        spawner.playerPrefabs = new GameObject[]
        {
            null,
            Fighter<Trunks>("Trunks", attacks, new Color(0.9f, 0.8f, 0.2f, 1)),
            Fighter<Buu>("Buu", attacks, new Color(1, 0.5f, 0.8f, 1)),
            Fighter<Vegeta>("Vegeta", attacks, new Color(0.3f, 0.4f, 1, 1)),
            Fighter<Goku>("Goku", attacks, new Color(1, 0.9f, 0.3f, 1)),
            Fighter<Pikkon>("Pikkon", attacks, new Color(1, 1, 1, 1)),
        };
        // The larger area has radius 15 and the smaller radius 10; both are triggers without a
        // Rigidbody, as Area adds none.
        Area("AreaNinjasMoverProPlayer", 15);
        Area("AreaNinjasFisicos", 10);

        GameObject enemyBlast = EnemyBlast();
        // This EnemyHit serves only the rise attack's ImpactWave; EnemyBlast makes another one for
        // the blasts.
        GameObject enemyHit = Prefab("EnemyHit");
        GameObject[] prizes = Prizes();
        // Both attacks are on layer 11, enemy attacks; the rise attack is a trigger sphere of
        // radius 2, while the massive one has no collider because its radius stays at 0.
        GameObject rise = Prefab("RiseAttack", "Untagged", 11, 2, true);
        Add<Rise>(rise);
        Add<ImpactWave>(rise).hit = enemyHit;
        GameObject massive = Prefab("MassiveAttack", "Untagged", 11);
        Add<Rise>(massive);

        spawnenemy waves = Add<spawnenemy>("spawnenemy");
        // The lines below reach each enemy by index, so this order, 0 to 4, must stay in step with
        // them.
        waves.enemyPrefabs = new GameObject[]
        {
            Enemy<enemi>("inimigoNave1", enemyBlast, prizes),
            Enemy<enemi2>("inimigoNave4", enemyBlast, prizes),
            Enemy<Enemi3>("Inimigo1", enemyBlast, prizes),
            Enemy<Enemi4>("Inimigo2", enemyBlast, prizes),
            Enemy<EnemiRed>("Inimigo3", enemyBlast, prizes),
        };
        waves.enemyPrefabs[1].GetComponent<enemi2>().RiseAttack = rise;
        waves.enemyPrefabs[2].GetComponent<Enemi3>().DestructBall = massive;
        waves.enemyPrefabs[3].GetComponent<Enemi4>().MassiveAttack = massive;
        waves.enemyPrefabs[4].GetComponent<EnemiRed>().MassiveSlash = massive;
        // Both fields hold the same array object, so a change to one shows in the other.
        waves.enemyPrefabs2 = waves.enemyPrefabs;
        waves.spawnPoints = new Transform[4];
        for (int i = 0; i < 4; i++)
        {
            waves.spawnPoints[i] = new GameObject("SpawnPoint" + i).transform;
            // Four corners 15 units out: 0 at (-15, 0, -15), 1 at (15, 0, -15), 2 at (-15, 0, 15)
            // and 3 at (15, 0, 15).
            waves.spawnPoints[i].position = new Vector3(i % 2 == 0 ? -15 : 15, 0, i < 2 ? -15 : 15);
        }
        waves.Mira = waves.transform;
        waves.amountEnemies = 4;
        waves.yieldTimeMin = 0.5f;
        waves.yieldTimeMax = 1.5f;
        waves.aai = 2;
        waves.Spawnbool = true;

        // Up and Down are the +z and -z sides, Left and Right the -x and +x sides, each 30 units
        // out.
        Wall("GroundedUp", 0, 1);
        Wall("GroundedDown", 0, -1);
        Wall("GroundedLeft", -1, 0);
        Wall("GroundedRight", 1, 0);

        vida2 hearts = Add<vida2>("vida2");
        hearts.Quantcoracao = 3;
        // Three heart icons 35 pixels apart along the top left, all made inactive just below.
        hearts.coracaoprefab = Gui("c1", 10, 440, 30, 30).gameObject;
        hearts.coracaoprefab1 = Gui("c2", 45, 440, 30, 30).gameObject;
        hearts.coracaoprefab2 = Gui("c3", 80, 440, 30, 30).gameObject;
        foreach (GameObject c in new[] { hearts.coracaoprefab, hearts.coracaoprefab1, hearts.coracaoprefab2 }) c.active = false;
        Add<contadorsedinheiro>("contadorsedinheiro").CoinText = Text("CoinLabel", 0.9f, 0.95f);
        Add<LevelText>("LevelText").lvltext = Text("LevelLabel", 0.5f, 0.95f);
        Add<Score>("Score").Highinimigosmortoscontador = Text("HighLabel", 0.7f, 0.95f);
        cameralimits cam = Add<cameralimits>("Main Camera");
        // Both limit pairs are set to -30 and 30, the distance of the walls.
        cam.xleftLimit = cam.yleftLimit = -30;
        cam.xrightLimit = cam.yrightLimit = 30;
        cam.zz = 20;
        cam.zzz = 10;

        pause pause = Add<pause>("pause");
        pause.BotaoPause = Gui("BotaoPause", 740, 420, 50, 50);
        pause.Pausedtext = Text("Pausedtext", 0.45f, 0.6f).gameObject;
        // The label gets its text here; Text leaves it empty.
        pause.Pausedtext.GetComponent<GUIText>().text = "Paused";
        pause.Menub = Gui("Menub", 300, 250, 200, 50);
        pause.Returnb = Gui("Returnb", 300, 180, 200, 50);

        GameOver over = Add<GameOver>("GameOver");
        over.tim = 1;
        over.gameoverObj = new GameObject("GameOverObj");
        GameOverButtons buttons = Add<GameOverButtons>(over.gameoverObj);
        buttons.menu = Gui("GameOverMenu", 250, 150, 100, 50);
        buttons.play = Gui("GameOverPlay", 450, 150, 100, 50);
        GameOverRecordResult record = Add<GameOverRecordResult>(over.gameoverObj);
        record.inimigosmortoscontador = Text("KillsLabel", 0.4f, 0.6f);
        record.Highinimigosmortoscontador = Text("RecordLabel", 0.6f, 0.6f);
        GameOverResult result = Add<GameOverResult>(over.gameoverObj);
        result.resulttext = Text("ResultLabel", 0.5f, 0.5f);
        result.NewRecord = Gui("NewRecord", 350, 300, 100, 30);
        // The game-over object and the three scripts on it start inactive; its buttons and labels
        // are separate objects and stay active.
        over.gameoverObj.active = false;
    }

    // The joystick ring and knob, the four buttons and the touch area, found by name.
    public static void Joystick()
    {
        // The ring and knob have zero-size insets, so their rectangles are empty and HitTest never
        // hits them; both sit at the screen centre, in fractions.
        GUITexture ring = Gui("LimiteAnalogico", 0, 0, 0, 0);
        ring.transform.position = new Vector3(0.5f, 0.5f, 0);
        GUITexture knob = Gui("analogico", 0, 0, 0, 0);
        knob.transform.position = ring.transform.position;
        funcaoAnalogico stick = Add<funcaoAnalogico>(ring.gameObject);
        stick.Analogico = knob.transform;
        stick.Proporcao = 20;
        stick.Margem = 5;
        for (int i = 1; i <= 4; i++)
            Add<scalegui>(Gui("Botao" + i, 780 - 90 * i, 20, 0, 0).gameObject).Proporcao = 10;
        // The touch area covers the lower-left 400 by 300 pixels.
        Gui("AreaDeToque", 0, 0, 400, 300);

    }

    // The fighters' shared attacks: blast, punch, special, charge, aura and a plain effect.
    public static GameObject[] PlayerAttacks()
    {
        // Hit and Hit1 are shared by all three attacks.
        GameObject hit = Prefab("Hit"), hit1 = Prefab("Hit1");
        // Attacks are on layer 10, player attacks; the blast (radius 0.5) and the punch (1.5) are
        // solid spheres, and the special is a trigger of radius 4.
        GameObject blast = Prefab("Kiblast", "Untagged", 10, 0.5f);
        Kiblast kiblast = Add<Kiblast>(blast);
        kiblast.hit = hit;
        kiblast.hit1 = hit1;
        kiblast.destroi = true;
        GameObject punch = Prefab("Punch", "Untagged", 10, 1.5f);
        Soco soco = Add<Soco>(punch);
        soco.hit = hit;
        soco.hit1 = hit1;
        soco.destroi = true;
        GameObject special = Prefab("Special", "Untagged", 10, 4, true);
        GenkiHit genki = Add<GenkiHit>(special);
        genki.hit = hit;
        genki.hit1 = hit1;
        genki.destroi = true;
        GameObject charge = Prefab("Charge");
        Add<parentiador>(charge);
        GameObject aura = Prefab("Aura");
        // Only the aura sets rot and carries a Renderer and a Changecolor.
        Add<parentiador>(aura).rot = true;
        Add<Renderer>(aura);
        Add<Changecolor>(aura);
        // Fighter reads this array by index, 0 to 5, so the order is fixed.
        return new[] { blast, punch, special, charge, aura, Prefab("Effect") };
    }

    // The enemies' blast; Enemi4 also expects a Rise on it.
    public static GameObject EnemyBlast()
    {
        GameObject enemyHit = Prefab("EnemyHit");
        // The blast is on layer 11 with a solid sphere of radius 0.5.
        GameObject enemyBlast = Prefab("EnemyBlast", "Untagged", 11, 0.5f);
        Add<KiblastEnemi>(enemyBlast).hit = enemyHit;
        Add<Rise>(enemyBlast);
        return enemyBlast;
    }

    // What a killed enemy drops.
    public static GameObject[] Prizes()
    {
        GameObject coin = Prefab("Coin", "Untagged", 12, 1);
        // Only the coin gets a rotateobjct; all three prizes are on layer 12 with solid spheres of
        // radius 1.
        Add<rotateobjct>(coin).yrot = 90;
        return new[] { coin, Prefab("HeartObj", "Untagged", 12, 1), Prefab("PowerUp", "Untagged", 12, 1) };
    }

    // A trigger sphere that follows the fighter: the enemies attack when they enter it.
    static void Area(string name, float radius)
    {
        SphereCollider sense = Add<SphereCollider>(name);
        sense.radius = radius;
        sense.isTrigger = true;
        // No Rigidbody is added here, unlike the objects made by Prefab.
        Add<parentiador>(sense.gameObject);
    }

    // A wall 30 units from the centre on the side (x, z): a sphere so large that it is flat there.
    static void Wall(string name, float x, float z)
    {
        GameObject wall = new GameObject(name);
        // Worked example: GroundedLeft is centred at (-1030, 0, 0) with radius 1000, so its
        // surface nearest the centre is at x = -30.
        wall.transform.position = new Vector3(x, 0, z) * 1030;
        Add<SphereCollider>(wall).radius = 1000;
    }

    // A fighter prefab: the joystick and button scripts find the HUD by name; its attacks are the
    // shared prefabs; the spawn point of its blasts is the fighter itself.
    public static GameObject Fighter<T>(string name, GameObject[] attacks, Color colour) where T : MonoBehaviour, new()
    {
        // Tag Player, layer 8 and a solid sphere of radius 1, all from Prefab.
        GameObject g = Prefab(name, "Player", 8, 1);
        Add<Animation>(g);
        AudioSource sound = Add<AudioSource>(g);
        // With dynamic, one method sets same-named fields on five unrelated script types; a type
        // lacking one of them throws a RuntimeBinderException here at run time, not at compile
        // time.
        dynamic f = Add<T>(g);
        f.vida = 3;
        f.Mouse = true;
        f.Velocidade = 100;
        f.rotspeed = 5;
        f.kiblastvelocity = 30;
        f.Dashvelocity = 30;
        f.targetMode = 0.1f;
        f.tcTime = 10;
        f.col = colour;
        f.coinsound = sound;
        f.targetkiblast = g;
        f.Kiblast = attacks[0];
        f.socoatk = attacks[1];
        // The punch prefab also serves as the dash attack, and the plain Effect fills all three
        // fields in the next line.
        f.Dashatk = attacks[1];
        f.kiexpansionatk = attacks[2];
        f.chargeeffect = attacks[3];
        f.aura = attacks[4];
        f.Dasheffect = f.investieffect = f.investidaat = attacks[5];
        return g;
    }

    // An enemy prefab: it fires from itself and drops one of the prizes when its life reaches 0.
    public static GameObject Enemy<T>(string name, GameObject blast, GameObject[] prizes) where T : MonoBehaviour, new()
    {
        // Tag Enemy, layer 9 and a solid sphere of radius 1.
        GameObject g = Prefab(name, "Enemy", 9, 1);
        Add<Animation>(g);
        dynamic e = Add<T>(g);
        e.inimigovida = 10;
        e.moveSpeed = 1.5f;
        e.x = -10;
        e.xx = 10;
        e.target = g;
        e.myTransform = g.transform;
        e.Kiblast = blast;
        e.EspCoinPrefabs = prizes;
        // The blast and prizes are shared by all five enemies, but each enemy gets its own
        // Explosion prefab.
        e.explosao = Prefab("Explosion");
        return g;
    }
}
