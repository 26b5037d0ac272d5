/*
 * Tests the five fighter types through three shared scenarios: Plays, LocksHoldTheStick and
 * TouchesSteerEaseAndEndTheCharge. Goku alone is used for energy costs, charging and transforming,
 * pickups and levelling. Fighter builds a mouse-mode fighter; TouchFighter builds one in touch
 * mode and runs it past its first second. Input goes through Host as mouse position and hold,
 * named buttons and touch points. Press and Tap hold an input for one frame and release it the
 * next. Fields are read through dynamic where the generic T gives no access to them.
 */
using UnityEngine;
using Xunit;

public class FighterTests : GameTest
{
    // What every fighter does: the mouse joystick sets its velocity and facing, Fire3 spends energy
    // on a ki blast, a coin raises "Dinheiro", and at life 0 it is destroyed.
    void Plays<T>(string name) where T : MonoBehaviour, new()
    {
        T fighter = Fighter<T>(name);
        dynamic f = fighter;
        // LocksHoldTheStick shows the fighter is held still during its first second, so steering
        // only starts after this run.
        Host.Run(1);
        // Holding the mouse at (240, 144) works the joystick to the right. Half a second later the
        // x velocity must exceed 5 and the fighter must face +x.
        Host.MousePosition = new Vector3(240, 144, 0);
        Host.MouseHeld = true;
        Host.Run(0.5f);
        Assert.True(fighter.rigidbody.velocity.x > 5);
        Assert.True(fighter.transform.forward.x > 0.5f);
        Host.MouseHeld = false;
        Press("Fire3");
        Host.Run(1.2f);
        Assert.True(f.energia < 95);
        Assert.NotNull(GameObject.Find("Kiblast(Clone)"));
        // Index 0 of Scenes.Prizes is the coin, which appears in the clone check below. Spawned on
        // the fighter in a fresh PlayerPrefs file, it must leave "Dinheiro" at exactly 1 and the
        // coin must be gone.
        Spawn(Scenes.Prizes()[0], fighter.transform.position);
        Frames(2);
        Assert.Equal(1, PlayerPrefs.GetInt("Dinheiro"));
        Assert.Null(GameObject.Find("Coin(Clone)"));
        // Job34 shows a fighter starts with 3 life, so these three VidaA calls are expected to
        // bring it to the 0 that destroys it.
        for (int i = 0; i < 3; i++) f.VidaA();
        Frames();
        Assert.True(fighter == null);
    }

    [Fact] public void Job12_GokuPlays() { Plays<Goku>("Goku"); }
    [Fact] public void Job13_VegetaPlays() { Plays<Vegeta>("Vegeta"); }
    [Fact] public void Job14_TrunksPlays() { Plays<Trunks>("Trunks"); }
    [Fact] public void Job15_BuuPlays() { Plays<Buu>("Buu"); }
    [Fact] public void Job16_PikkonPlays() { Plays<Pikkon>("Pikkon"); }

    [Fact]
    public void EnergyGatesEachAttack()
    {
        Goku goku = Fighter<Goku>("Goku");
        // At 8, Investida must not start a dash, and at 18 Fire3 must not start a kame.
        goku.energia = 8;
        Press("Investida");
        Assert.False(goku.Dash);
        goku.energia = 18;
        Press("Fire3");
        Assert.False(goku.kame);
        goku.energia = 50;
        Press("Fire2");
        // Fire2 is refused even at 50.
        Assert.False(goku.kiexp);
        Press("Fire3");
        Assert.True(goku.kame);
        Host.Run(0.2f);
        // The kame costs about 13 to 15 of the 50. The ranges, rather than exact values, leave
        // room for change over each 0.2 s run.
        Assert.InRange(goku.energia, 35, 37);
        Press("Investida");
        Host.Run(0.2f);
        Assert.NotNull(GameObject.Find("Punch(Clone)"));
        // The dash spawns a Punch clone and takes about another 20.
        Assert.InRange(goku.energia, 15, 18);
    }

    [Fact]
    public void AFullChargeTransformsAndTheCannonThenReplacesTheSpecial()
    {
        Goku goku = Fighter<Goku>("Goku");
        Host.Run(1);
        // Held from the second second, Fire1 charges and shows a Charge clone without
        // transforming. Held for about eleven seconds in all and then released, it must have
        // transformed: there is an Aura clone and the Charge clone is gone.
        Host.Buttons.Add("Fire1");
        Host.Run(1);
        Assert.True(goku.charge);
        Assert.NotNull(GameObject.Find("Charge(Clone)"));
        Assert.False(goku.transforme);
        Host.Run(10);
        Host.Buttons.Clear();
        Frames(2);
        Assert.True(goku.transforme);
        Assert.NotNull(GameObject.Find("Aura(Clone)"));
        Assert.Null(GameObject.Find("Charge(Clone)"));
        Press("Fire2");
        // Once transformed, Fire2 must set investida instead of kiexp. Ten seconds later the
        // transformation must have worn off.
        Assert.True(goku.investida);
        Assert.False(goku.kiexp);
        Host.Run(10);
        Assert.False(goku.transforme);
    }

    [Fact]
    public void PowerUpTransformsAndHeartsAddLifeUpToFive()
    {
        Goku goku = Fighter<Goku>("Goku");
        // Index 2 of Scenes.Prizes is the power-up and index 1 the heart. They are spawned at the
        // origin, where the fighter stands.
        Spawn(Scenes.Prizes()[2], Vector3.zero);
        Frames(2);
        Assert.True(goku.transforme);
        Assert.Null(GameObject.Find("PowerUp(Clone)"));
        for (int i = 0; i < 3; i++)
        {
            Spawn(Scenes.Prizes()[1], Vector3.zero);
            Frames(2);
        }
        // Life starts at 3, so three hearts would reach 6; it must stop at 5. The coin sound must
        // still play once for each of the three pickups.
        Assert.Equal(5, goku.vida);
        Assert.Equal(3, goku.coinsound.timesPlayed);
    }

    [Fact]
    public void KillsGiveExperienceAndMoreThanThirtyALevelUpToLevelHundred()
    {
        PlayerPrefs.SetInt("levelExpKami", 30);
        PlayerPrefs.SetInt("LevelKami", 4);
        Goku goku = Fighter<Goku>("Goku");
        // One kill on top of 30 experience must raise LevelKami from 4 to 5 and reset the
        // experience to 0. The second kill then leaves 1.
        PlayerPrefs.SetInt("inimigosmortos", 1);
        Frames(2);
        Assert.Equal(5, PlayerPrefs.GetInt("LevelKami"));
        Assert.Equal(0, PlayerPrefs.GetInt("levelExpKami"));
        PlayerPrefs.SetInt("inimigosmortos", 2);
        Frames(2);
        Assert.Equal(1, PlayerPrefs.GetInt("levelExpKami"));
        // A level forced above the top must come back to 100 within one frame.
        PlayerPrefs.SetInt("LevelKami", 101);
        Frames();
        Assert.Equal(100, PlayerPrefs.GetInt("LevelKami"));
    }

    // The arena's fighter of type T in touch mode (Mouse off), past its first second.
    static T TouchFighter<T>(string name) where T : MonoBehaviour, new()
    {
        Scenes.Joystick();
        GameObject prefab = Scenes.Fighter<T>(name, Scenes.PlayerAttacks(), new Color());
        ((dynamic)prefab.GetComponent<T>()).Mouse = false;
        T fighter = Spawn(prefab, Vector3.zero).GetComponent<T>();
        // 1.1 s carries the fighter past the first-second lock that LocksHoldTheStick checks.
        Host.Run(1.1f);
        return fighter;
    }

    [Fact]
    public void InTouchModeTheAreaSteersAndBotao1FiresABlast()
    {
        Vegeta vegeta = TouchFighter<Vegeta>("Vegeta");
        Assert.True(TouchSteersRight(vegeta));
        // The tap at (730, 60) lands on Botao1, which must set kame; the ki blast clone follows
        // within 1.2 s.
        Tap(730, 60);
        Assert.True(vegeta.kame);
        Host.Run(1.2f);
        Assert.NotNull(GameObject.Find("Kiblast(Clone)"));
    }

    // With the mouse, the first second and then the ki expansion (Fire2) hold the fighter still
    // while the stick is held; each lock ends by itself, and a dash then moves it again.
    void LocksHoldTheStick<T>(string name) where T : MonoBehaviour, new()
    {
        T fighter = Fighter<T>(name);
        // The stick is held from the start. At 0.5 s the fighter must still be at rest, and by 1.5
        // s it must be moving right.
        Host.MousePosition = new Vector3(240, 144, 0);
        Host.MouseHeld = true;
        Host.Run(0.5f);
        Assert.True(fighter.rigidbody.velocity.magnitude < 0.01f);
        Host.Run(1);
        Assert.True(fighter.rigidbody.velocity.x > 5);
        // Fire2 starts the ki expansion lock, so 0.5 s later the fighter is still again. After 3
        // more seconds the lock has ended and the held stick moves it once more.
        Press("Fire2");
        Host.Run(0.5f);
        Assert.True(fighter.rigidbody.velocity.magnitude < 0.01f);
        Host.Run(3);
        Assert.True(fighter.rigidbody.velocity.x > 5);
        Host.MouseHeld = false;
        float x = fighter.transform.position.x;
        // With the stick released, a dash must carry the fighter more than 3 units along x within
        // 0.2 s.
        Press("Investida");
        Host.Run(0.2f);
        Assert.True(fighter.transform.position.x > x + 3);
    }

    [Fact] public void GokuIsHeldByItsLocks() { LocksHoldTheStick<Goku>("Goku"); }
    [Fact] public void VegetaIsHeldByItsLocks() { LocksHoldTheStick<Vegeta>("Vegeta"); }
    [Fact] public void TrunksIsHeldByItsLocks() { LocksHoldTheStick<Trunks>("Trunks"); }
    [Fact] public void BuuIsHeldByItsLocks() { LocksHoldTheStick<Buu>("Buu"); }
    [Fact] public void PikkonIsHeldByItsLocks() { LocksHoldTheStick<Pikkon>("Pikkon"); }

    // In touch mode a finger on Botao1 does not hide a second finger on the area, the stick's
    // acceleration eases back to 0 once every finger is lifted, and a charge on Botao3 ends when
    // its finger slides off the button and lifts.
    void TouchesSteerEaseAndEndTheCharge<T>(string name) where T : MonoBehaviour, new()
    {
        T fighter = TouchFighter<T>(name);
        dynamic f = fighter;
        // MaxAcel is set to 10 so that the acceleration checks below have a known ceiling.
        f.MaxAcel = 10;
        // The Botao1 finger is added first and the area finger second. The area finger must still
        // steer, with x velocity above 5 and AcelAtual above 1.
        Host.Touches.Add(new Vector2(730, 60));
        Host.Touches.Add(new Vector2(300, 200));
        Host.Run(0.5f);
        Assert.True(fighter.rigidbody.velocity.x > 5);
        Assert.True(f.AcelAtual > 1);
        // With every finger lifted, AcelAtual must ease below 0.5 within 3 s.
        Host.Touches.Clear();
        Host.Run(3);
        Assert.True(f.AcelAtual < 0.5f);
        // One second on Botao3 at (550, 60) must start a charge.
        Host.Touches.Add(new Vector2(550, 60));
        Host.Run(1);
        Assert.True(f.charge);
        // The same finger slides to (650, 300), off the button, and then lifts. The charge must
        // end and control must return.
        Host.Touches[0] = new Vector2(650, 300);
        Frames();
        Host.Touches.Clear();
        Frames(2);
        Assert.False(f.charge);
        Assert.True(f.control);
    }

    [Fact] public void GokuTouchesSteerEaseAndEndTheCharge() { TouchesSteerEaseAndEndTheCharge<Goku>("Goku"); }
    [Fact] public void VegetaTouchesSteerEaseAndEndTheCharge() { TouchesSteerEaseAndEndTheCharge<Vegeta>("Vegeta"); }
    [Fact] public void TrunksTouchesSteerEaseAndEndTheCharge() { TouchesSteerEaseAndEndTheCharge<Trunks>("Trunks"); }
    [Fact] public void BuuTouchesSteerEaseAndEndTheCharge() { TouchesSteerEaseAndEndTheCharge<Buu>("Buu"); }
    [Fact] public void PikkonTouchesSteerEaseAndEndTheCharge() { TouchesSteerEaseAndEndTheCharge<Pikkon>("Pikkon"); }
}
