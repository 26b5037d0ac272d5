/*
 * Tests what hits do: a player ki blast against an enemi, an enemy blast against Goku, and the
 * ignore component turning off collisions between layers. Touches counts the collisions its object
 * receives.
 */
using UnityEngine;
using Xunit;

public class HitTests : GameTest
{
    // Records the collisions its object receives.
    class Touches : MonoBehaviour
    {
        public int count;
        void OnCollisionEnter(Collision c) { count++; }
    }

    /// <summary>
    /// Creates a sphere-collider body on a given layer at a given x, named after its layer.
    /// </summary>
    static GameObject Body(int layer, float x)
    {
        var g = new GameObject("body" + layer) { layer = layer };
        g.transform.position = new Vector3(x, 0, 0);
        g.AddComponent<SphereCollider>();
        return g;
    }

    [Fact]
    public void Job33_KiblastTakesTenLifeFromAnEnemyAndSpawnsBothHitEffects()
    {
        new GameObject("player").tag = "Player";
        // enemi spawns 10 units up z from the player at the origin, with life 20. It is run for
        // 3.1 s, as in EnemyTests, before its position is read.
        GameObject enemy = Spawn(Scenes.Enemy<enemi>("inimigoNave1", Scenes.EnemyBlast(), Scenes.Prizes()), new Vector3(0, 0, 10));
        enemy.GetComponent<enemi>().inimigovida = 20;
        Host.Run(3.1f);
        // The first player attack prefab is the Kiblast. Placed 3 units short of the enemy on z
        // and moving at 30 along +z, it reaches the enemy within the 10 frames.
        GameObject blast = Spawn(Scenes.PlayerAttacks()[0], enemy.transform.position - new Vector3(0, 0, 3));
        blast.rigidbody.velocity = new Vector3(0, 0, 30);
        Frames(10);
        // Life falls from 20 to 10, so one ki blast takes 10. Both hit effects appear and the
        // blast is gone.
        Assert.Equal(10, enemy.GetComponent<enemi>().inimigovida);
        Assert.NotNull(GameObject.Find("Hit(Clone)"));
        Assert.NotNull(GameObject.Find("Hit1(Clone)"));
        Assert.Null(GameObject.Find("Kiblast(Clone)"));
    }

    [Fact]
    public void Job34_EnemyBlastTakesOneLifeFromTheFighterAndDestroysItself()
    {
        Goku goku = Fighter<Goku>("Goku");
        // A freshly built fighter has saved "VIDA" at 3.
        Assert.Equal(3, PlayerPrefs.GetInt("VIDA"));
        // Fired from 3 units out along z towards the fighter at the origin, the blast must leave
        // goku.vida and the saved "VIDA" both at 2.
        GameObject blast = Spawn(Scenes.EnemyBlast(), new Vector3(0, 0, 3));
        blast.rigidbody.velocity = new Vector3(0, 0, -30);
        Frames(10);
        Assert.Equal(2, goku.vida);
        Assert.Equal(2, PlayerPrefs.GetInt("VIDA"));
        Assert.NotNull(GameObject.Find("EnemyHit(Clone)"));
        Assert.Null(GameObject.Find("EnemyBlast(Clone)"));
    }

    [Fact]
    public void Job40_IgnoreTurnsOffTheListedLayerPairs()
    {
        new GameObject("ignore").AddComponent<ignore>();
        // One frame lets ignore run before any of the bodies exist.
        Frames();
        GameObject attack = Body(10, 0);
        attack.AddComponent<Rigidbody>();
        Touches touches = attack.AddComponent<Touches>();
        // Unity's default sphere radius is 0.5, so the layer-10 body overlaps both the layer-11
        // body at 0.5 and the layer-9 body at -0.5.
        Body(11, 0.5f);
        Body(9, -0.5f);
        Frames(2);
        // Exactly one collision arrives, so exactly one of the two layer pairs with 10 is ignored.
        Assert.Equal(1, touches.count);
    }
}
