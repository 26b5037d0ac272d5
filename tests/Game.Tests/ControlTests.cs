/*
 * Builds the joystick layout, puts a controller script of the tested type on a "hero" body with a
 * Rigidbody and an Animation, and wires its ring and knob fields. Each test then drives Host's
 * mouse, touches, buttons and keys for some simulated time. It checks the knob's pixel inset, the
 * body's velocity and position, and which clones were spawned. Rig runs two frames before it
 * returns, so the script has started before any input arrives.
 */
using UnityEngine;
using Xunit;

// The arena's joystick ring (centre 160, 144, radius 80), knob, buttons Botao1..4 (Botao1 at
// 690..770, 20..100) and touch area (0..400, 0..300), with a controller script on a body.
public class ControlTests : GameTest
{
    static T Rig<T>(System.Action<T> set = null) where T : MonoBehaviour, new()
    {
        Scenes.Joystick();
        var g = new GameObject("hero");
        g.AddComponent<Rigidbody>();
        g.AddComponent<Animation>();
        // The controller types share field names such as Limite and Analogico but no shown base
        // type declares them, so dynamic binds each assignment at run time and throws if a type
        // lacks the field.
        dynamic c = g.AddComponent<T>();
        c.Limite = GameObject.Find("LimiteAnalogico").transform;
        c.Analogico = GameObject.Find("analogico").transform;
        // set runs before the two frames, so a value such as vida = 2 is in place before the
        // script's first frames.
        set?.Invoke((T)c);
        Frames(2);
        return (T)c;
    }

    static void Arm(dynamic c)
    {
        c.Botao = GameObject.Find("Botao1").transform;
        c.Kiblast = Scenes.PlayerAttacks()[0];
        // The blast's target is the body itself.
        c.targetkiblast = ((Component)c).gameObject;
        c.kiblastvelocity = 20;
        c.rotspeed = 10;
    }

    static Rect Knob() { return GameObject.Find("analogico").guiTexture.pixelInset; }

    // The mouse held inside the ring, 40 pixels right of its centre, drives the body right.
    static bool HeldInsideTheRingMovesRight(Component body)
    {
        // The ring centre is 160,144, so this point is 40 px right of it, inside the radius of 80.
        Host.MousePosition = new Vector3(200, 144, 0);
        Host.MouseHeld = true;
        Host.Run(0.2f);
        Host.MouseHeld = false;
        return body.rigidbody.velocity.x > 1;
    }

    [Fact]
    public void Job17_ATouchInsideTheRingMovesTheKnobAndDrivesTheShip()
    {
        Controles ship = Rig<Controles>();
        ship.MaxAcel = 10;
        ship.MaxRot = 90;
        Host.Touches.Add(new Vector2(200, 184));
        Host.Run(1);
        // The touch at 200,184 is 40 px right of the centre, and the ring's inset x is -320
        // (Job22), so the knob sits at -320 + 40 = -280.
        Assert.Equal(-280, Knob().x);
        Assert.True(ship.transform.position.z > 0.5f);
        Assert.True(ship.transform.forward.x > 0.1f);
    }

    [Fact]
    public void Job18_MouseJoystickMovesKnobAndBodyFire2BlastsEscapeQuits()
    {
        njj hero = Rig<njj>();
        Arm(hero);
        Host.MousePosition = new Vector3(300, 144, 0);
        Host.MouseHeld = true;
        Host.Run(0.5f);
        Host.MouseHeld = false;
        // The mouse at 300 is 140 px right of the centre, past the radius, so the knob stops at
        // -320 + 80 = -240.
        Assert.Equal(-240, Knob().x);
        Assert.True(hero.transform.position.x > 1);
        Press("Fire2");
        Assert.True(GameObject.Find("Kiblast(Clone)").rigidbody.velocity.x > 15);
        Assert.True(HeldInsideTheRingMovesRight(hero));
        Assert.False(Host.QuitRequested);
        Host.Keys.Add(KeyCode.Escape);
        Frames();
        Assert.True(Host.QuitRequested);
    }

    [Fact]
    public void Job19_MouseFighterGatesItsAttacksByEnergyKeepsVidaAndDiesAtZero()
    {
        njjj hero = Rig<njjj>(h => h.vida = 2);
        Arm(hero);
        hero.socoatk = Scenes.PlayerAttacks()[1];
        hero.investieffect = Scenes.Prefab("Effect");
        Host.MousePosition = new Vector3(300, 144, 0);
        Host.MouseHeld = true;
        Host.Run(0.5f);
        Host.MouseHeld = false;
        Assert.True(hero.transform.position.x > 1);
        Assert.True(HeldInsideTheRingMovesRight(hero));
        // Energia 30 is expected to be too little for Fire3 and Fire2, while Fire1's punch still
        // fires. At 80 the dash runs, and at 50 the blast fires and leaves under 25.
        hero.energia = 30;
        Press("Fire3");
        Press("Fire2");
        Assert.False(hero.kame || hero.investida);
        Press("Fire1");
        Host.Run(0.6f);
        Assert.NotNull(GameObject.Find("Punch(Clone)"));
        hero.energia = 80;
        Press("Fire2");
        Host.Run(1.1f);
        Assert.NotNull(GameObject.Find("Effect(Clone)"));
        hero.energia = 50;
        Press("Fire3");
        Host.Run(1.1f);
        Assert.NotNull(GameObject.Find("Kiblast(Clone)"));
        Assert.True(hero.energia < 25);
        // The VIDA pref is expected to mirror vida as set through Rig.
        Assert.Equal(2, PlayerPrefs.GetInt("VIDA"));
        hero.vida = 0;
        Frames();
        Assert.True(hero == null);
    }

    [Fact]
    public void Job20_TouchFighterSteersOnTheAreaAndFiresFromBotao()
    {
        recover hero = Rig<recover>();
        Arm(hero);
        hero.area = GameObject.Find("AreaDeToque").guiTexture;
        Assert.True(TouchSteersRight(hero));
        Frames();
        // One frame after the touch ends, the body is expected to stop completely.
        Assert.True(hero.rigidbody.velocity == Vector3.zero);
        // 730,60 lies inside Botao1 (690..770, 20..100). The blast is not spawned on that frame
        // but within a second.
        Tap(730, 60);
        Assert.Null(GameObject.Find("Kiblast(Clone)"));
        Host.Run(1);
        Assert.NotNull(GameObject.Find("Kiblast(Clone)"));
    }

    [Fact]
    public void Job21_TouchHeroSteersAndItsButtonsAndFireKeysStartBlastsAndADash()
    {
        movementacao hero = Rig<movementacao>();
        Arm(hero);
        hero.Botao2 = GameObject.Find("Botao2").transform;
        hero.Botao3 = GameObject.Find("Botao3").transform;
        hero.area = GameObject.Find("AreaDeToque").guiTexture;
        hero.investidavelocity = 50;
        Assert.True(TouchSteersRight(hero));
        Tap(550, 60);
        Host.Run(1);
        Assert.NotNull(GameObject.Find("Kiblast(Clone)"));
        Press("Fire3");
        Host.Run(1);
        // One blast comes from the tapped button and one from Fire3, so two clones are counted.
        Assert.Equal(2, Host.Objects.FindAll(g => g.name == "Kiblast(Clone)").Count);
        Press("Fire2");
        Host.Run(1);
        // A dash speed of 50 is expected to show as a velocity above 40.
        Assert.True(hero.rigidbody.velocity.magnitude > 40);
    }

    [Fact]
    public void Job22_JoystickLayoutSizesByScreenShareAndPlacesTheRingByTheMargin()
    {
        Scenes.Joystick();
        Frames();
        Rect ring = GameObject.Find("LimiteAnalogico").guiTexture.pixelInset;
        // The screen is 800x480 here, so 160 is a third of the height.
        Assert.Equal(new[] { -320f, -176f, 160f, 160f }, new[] { ring.x, ring.y, ring.width, ring.height });
        Assert.Equal(160, Knob().width);
        Rect button = GameObject.Find("Botao1").guiTexture.pixelInset;
        // A button is a sixth of the 480 height: 80 px.
        Assert.Equal(new[] { 80f, 80f }, new[] { button.width, button.height });
    }
}
