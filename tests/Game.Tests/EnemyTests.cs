/*
 * Tests for the flying enemies and ninjas. Each enemy is built by Flyer or Ninja with a player
 * object at the origin, spawned at (10, 0, 0), and then run through the shared Flies scenario.
 * Flies checks that the enemy chases the player, bounces off a wall, attacks from a trigger area,
 * and dies with one prize and one kill counted under "inimigosmortos". The way each enemy is
 * killed is passed in as a delegate: Zero sets its life field, and Struck drops a player attack
 * collider on it. StruckOnce repeats the kill check for five enemy types inside one test, so it
 * compares counts against values read just before each kill.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

public class EnemyTests : GameTest
{
    /// <summary>
    /// Clone names of the three prizes, with the "(Clone)" suffix Unity gives instantiated copies.
    /// PrizeCount matches only these names, so the prize prefabs themselves are never counted.
    /// </summary>
    static readonly string[] Prizes = { "Coin(Clone)", "HeartObj(Clone)", "PowerUp(Clone)" };

    /// <summary>
    /// Creates a bare object with a sphere collider and no Rigidbody. The trigger flag and tag
    /// decide what the enemy sees: a trigger named after an area, or a solid body tagged as a wall
    /// or an attack.
    /// </summary>
    static GameObject Body(string name, Vector3 at, bool trigger = false, string tag = "Untagged")
    {
        var g = new GameObject(name) { tag = tag };
        g.transform.position = at;
        g.AddComponent<SphereCollider>().isTrigger = trigger;
        return g;
    }

    /// <summary>
    /// True when any live object in Host.Objects has any of the given names. The tests pass clone
    /// names such as "Kunai(Clone)".
    /// </summary>
    static bool Exists(params string[] names) { return Host.Objects.Any(g => names.Contains(g.name)); }

    static int PrizeCount() { return Host.Objects.Count(g => Prizes.Contains(g.name)); }

    // Chases the player, bounces off a wall, attacks from the trigger area, and at life 0 drops a
    // prize, counts the kill once and is destroyed (set kill to make the life 0).
    void Flies<T>(T enemy, string area, string[] attacks, Action<T> kill, bool wallByTag = false) where T : MonoBehaviour
    {
        // The enemy spawns at (10, 0, 0) and the player at the origin, so start is 10. After 3.1 s
        // the enemy must be below 9, that is, at least one unit nearer the player.
        float start = enemy.transform.position.magnitude;
        Host.Run(3.1f);
        Assert.True(enemy.transform.position.magnitude < start - 1);
        // Places a wall one unit ahead on +z. The ninja tests pass wallByTag, so those enemies
        // meet it tagged "GroundedUp"; the flyers meet it untagged. Two frames later the z
        // velocity must point away from the wall.
        Body("GroundedUp", enemy.transform.position + new Vector3(0, 0, 1), false, wallByTag ? "GroundedUp" : "Untagged");
        Frames(2);
        Assert.True(enemy.rigidbody.velocity.z < 0);
        // A trigger named after the enemy's attack area, placed on the enemy. After 1.5 s at least
        // one of the listed attack clones must exist.
        Body(area, enemy.transform.position, true);
        Host.Run(1.5f);
        Assert.True(Exists(attacks));
        // The kill count is read just before the kill, so the check further down is relative to
        // it.
        int kills = PlayerPrefs.GetInt("inimigosmortos");
        kill(enemy);
        Frames(2);
        // Unity's overloaded == reports a destroyed object as null, which is how destruction is
        // checked here.
        Assert.True(enemy == null);
        Assert.Equal(1, PrizeCount());
        Assert.Equal(kills + 1, PlayerPrefs.GetInt("inimigosmortos"));
    }

    /// <summary>
    /// Creates the tagged player at the origin and builds the enemy prefab with its blast and
    /// prizes. It also builds a "MassiveAttack" prefab carrying Rise, which arm can wire into a
    /// type-specific field of the prefab's component before the enemy is spawned at (10, 0, 0).
    /// </summary>
    T Flyer<T>(string name, Action<T, GameObject> arm = null) where T : MonoBehaviour, new()
    {
        new GameObject("player").tag = "Player";
        GameObject prefab = Scenes.Enemy<T>(name, Scenes.EnemyBlast(), Scenes.Prizes());
        GameObject special = Scenes.Prefab("MassiveAttack");
        special.AddComponent<Rise>();
        arm?.Invoke(prefab.GetComponent<T>(), special);
        return Spawn(prefab, new Vector3(10, 0, 0)).GetComponent<T>();
    }

    /// <summary>
    /// Exists passes if either clone is present, so one list serves all five flyers.
    /// </summary>
    static readonly string[] Blasts = { "EnemyBlast(Clone)", "MassiveAttack(Clone)" };
    /// <summary>
    /// Because e is dynamic, the field is bound at run time: any enemy type with an inimigovida
    /// field works, and a type without one throws RuntimeBinderException.
    /// </summary>
    static void Zero(dynamic e) { e.inimigovida = 0; }

    [Fact] public void Job23_EnemiFlies() { Flies(Flyer<enemi>("inimigoNave1"), "AreaNinjasMoverProPlayer", Blasts, Zero); }
    /// <summary>
    /// enemi2 is the only flyer whose attacks are checked from "AreaNinjasFisicos"; the others use
    /// "AreaNinjasMoverProPlayer".
    /// </summary>
    [Fact] public void Job24_Enemi2Flies() { Flies(Flyer<enemi2>("inimigoNave4", (e, s) => e.RiseAttack = s), "AreaNinjasFisicos", Blasts, Zero); }
    [Fact] public void Job25_Enemi3Flies() { Flies(Flyer<Enemi3>("Inimigo1", (e, s) => e.DestructBall = s), "AreaNinjasMoverProPlayer", Blasts, Zero); }
    [Fact] public void Job26_Enemi4Flies() { Flies(Flyer<Enemi4>("Inimigo2", (e, s) => e.MassiveAttack = s), "AreaNinjasMoverProPlayer", Blasts, Zero); }
    [Fact] public void Job27_EnemiRedFlies() { Flies(Flyer<EnemiRed>("Inimigo3", (e, s) => e.MassiveSlash = s), "AreaNinjasMoverProPlayer", Blasts, Zero); }

    // A player's attack collider zeroes its life and counts the kill.
    static void Struck(Component enemy) { Body("fist", enemy.transform.position, false, "PlayersAtaqueColisor"); }

    // Struck by a player's attack collider, the flying enemy drops one prize and counts one kill.
    void StruckOnce<T>(string name) where T : MonoBehaviour, new()
    {
        // Built without arm, so any special-attack field stays unset. It then runs the same 3.1 s
        // as Flies before being struck.
        T enemy = Flyer<T>(name);
        Host.Run(3.1f);
        // Both baselines are read after the run, so prizes or kills left by earlier calls in the
        // same test do not disturb the +1 checks.
        int kills = PlayerPrefs.GetInt("inimigosmortos"), prizes = PrizeCount();
        Struck(enemy);
        Frames(2);
        Assert.True(enemy == null);
        Assert.Equal(prizes + 1, PrizeCount());
        Assert.Equal(kills + 1, PlayerPrefs.GetInt("inimigosmortos"));
        // The fist has to go before the next StruckOnce call builds another enemy at (10, 0, 0).
        // The extra frame lets Unity's deferred Destroy take effect.
        UnityEngine.Object.Destroy(GameObject.Find("fist"));
        Frames();
    }

    [Fact]
    public void APlayersAttackColliderKillsEachFlyingEnemyOnce()
    {
        // All five calls share one scene and one PlayerPrefs file; each also adds another "player"
        // object.
        StruckOnce<enemi>("inimigoNave1");
        StruckOnce<enemi2>("inimigoNave4");
        StruckOnce<Enemi3>("Inimigo1");
        StruckOnce<Enemi4>("Inimigo2");
        StruckOnce<EnemiRed>("Inimigo3");
    }

    /// <summary>
    /// inimigoArea is killed by the player attack collider rather than by Zero.
    /// </summary>
    [Fact] public void Job28_InimigoAreaFlies() { Flies(Flyer<inimigoArea>("inimigoArea"), "AreaNinjasMoverProPlayer", Blasts, Struck); }

    /// <summary>
    /// Builds a ninja by hand: a "ninja" prefab with an Animation, and T added through dynamic. It
    /// sets life 2, speed 1.5, target, myTransform, prizes and an explosion, then lets arm set the
    /// attack fields. The clone is spawned at (10, 0, 0), like the flyers.
    /// </summary>
    T Ninja<T>(Action<dynamic> arm) where T : MonoBehaviour, new()
    {
        new GameObject("player").tag = "Player";
        GameObject g = Scenes.Prefab("ninja", "Enemy", 9, 1);
        g.AddComponent<Animation>();
        dynamic e = g.AddComponent<T>();
        e.inimigovida = 2;
        e.moveSpeed = 1.5f;
        e.target = g;
        e.myTransform = g.transform;
        e.EspCoinPrefabs = Scenes.Prizes();
        e.explosaoninja = Scenes.Prefab("Explosion");
        arm(e);
        return Spawn(g, new Vector3(10, 0, 0)).GetComponent<T>();
    }

    [Fact]
    public void Job29_ZetsuThrowsItsKunaiAttack()
    {
        // Zetsu attacks from "AreaNinjasFisicos" with a kunai and meets a tagged wall.
        movementZetsu zetsu = Ninja<movementZetsu>(e => e.AttackZetsu = Scenes.Prefab("Kunai"));
        Flies(zetsu, "AreaNinjasFisicos", new[] { "Kunai(Clone)" }, Struck, true);
    }

    [Fact]
    public void Job30_RockNinjaCastsDotonAndIsConfusedByNormalAttacks()
    {
        // With life 2 and a two-second confusion cooldown, the kill delegate below hits the rock
        // twice.
        movementninjarock1 rock = Ninja<movementninjarock1>(e =>
        {
            e.speed = 1.5f;
            e.doton = Scenes.Prefab("Doton");
            e.ConfusionObj = Scenes.Prefab("Confusion");
            e.confusiontimecooldown = 2;
        });
        Flies(rock, "AreaNinjasJutsus", new[] { "Doton(Clone)" }, r =>
        {
            // The first NormalAtk hit must confuse the rock and spawn a Confusion clone.
            Body("punch", r.transform.position, false, "NormalAtk");
            Frames(2);
            Assert.True(r.confusion);
            Assert.True(Exists("Confusion(Clone)"));
            // The second hit must finish it, since Flies asserts the rock is destroyed two frames
            // later.
            Body("punch", r.transform.position, false, "NormalAtk");
        });
        // The first rock's prize is still in the scene, so the second rock's check is relative.
        int kills = PlayerPrefs.GetInt("inimigosmortos"), prizes = PrizeCount();
        // This second rock also has life 2, yet one Struck must destroy it. A player attack
        // collider therefore kills regardless of the life left.
        movementninjarock1 second = Ninja<movementninjarock1>(e => e.speed = 1.5f);
        Frames(2);
        Struck(second);
        Frames(2);
        Assert.True(second == null);
        Assert.Equal(prizes + 1, PrizeCount());
        Assert.Equal(kills + 1, PlayerPrefs.GetInt("inimigosmortos"));
    }

    [Fact]
    public void Job31_CloudNinjaCastsRaitonFromBothHands()
    {
        moventninjaclound cloud = Ninja<moventninjaclound>(e =>
        {
            e.raiton = Scenes.Prefab("Raiton");
            // Both of the cloud ninja's targets point at the same object.
            e.target1 = e.target;
        });
        Flies(cloud, "AreaNinjasMoverProPlayer", new[] { "Raiton(Clone)" }, Struck, true);
        // After Flies exactly two Raiton clones exist, one for each hand, as the test name states.
        Assert.Equal(2, Host.Objects.Count(g => g.name == "Raiton(Clone)"));
    }
}
