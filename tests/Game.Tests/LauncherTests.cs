/*
 * Tests timed launchers, a growing impact ring and objects that follow a target. Each component is
 * built with Make and given fields; the host is run for set times, and clones are counted by name.
 * With each interval at 0.5 s, nothing has spawned at 0.3 s. By 0.6 s and 1.6 s each launcher has
 * reached its own count.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class LauncherTests : GameTest
{
    /// <summary>
    /// Counts clones of a prefab by the "(Clone)" suffix Unity appends.
    /// </summary>
    static int Count(string name) { return Host.Objects.Count(g => g.name == name + "(Clone)"); }

    /// <summary>
    /// Creates n spawn points turned 90° about y, so each one's forward is +x.
    /// </summary>
    static GameObject[] Points(int n)
    {
        var points = new GameObject[n];
        for (int i = 0; i < n; i++)
        {
            points[i] = new GameObject("point" + i);
            points[i].transform.rotation = Quaternion.Euler(0, 90, 0);
        }
        return points;
    }

    [Fact]
    public void Job35_LaunchersFireOnTheirTimingsAndDirections()
    {
        ProjetilVelocity laser = Make<ProjetilVelocity>();
        laser.gameObject.AddComponent<Rigidbody>();
        // The laser faces +x with spd 10, so its x velocity must exceed 9.9.
        laser.transform.rotation = Quaternion.Euler(0, 90, 0);
        laser.spd = 10;
        // The genki must sit at genkitarget's height of 5 by 0.3 s. After 1.3 s its z velocity
        // must pass 3.9, close to its Spvelocity of 4.
        new GameObject("genkitarget").transform.position = new Vector3(0, 5, 0);
        new GameObject("genkitarget1");
        Geki genki = Make<Geki>();
        genki.gameObject.AddComponent<Rigidbody>();
        genki.tim = 0.5f;
        genki.Spvelocity = 4;
        Shuriken shuriken = Make<Shuriken>();
        shuriken.target = Points(3);
        shuriken.qc = Scenes.Prefab("Star");
        shuriken.tim = 0.5f;
        shuriken.spd = 7;
        EnergiBallsLaucher balls = Make<EnergiBallsLaucher>();
        balls.target = Points(3);
        balls.Kiblast = Scenes.Prefab("Ball");
        balls.tim = 0.5f;
        // max caps the balls at 2, which is why the ball count stops at 2 while stars and meteors
        // reach 3.
        balls.max = 2;
        balls.kiblastvelocity = 3;
        fc fury = Make<fc>();
        fury.target = Points(3);
        fury.kiblastF = Scenes.Prefab("Fury");
        fury.tim = 0.5f;
        fury.kiblastvelocity = 6;
        Meteors meteors = Make<Meteors>();
        meteors.spawnPoints = new[] { Points(1)[0].transform };
        meteors.Kiblast = Scenes.Prefab("Meteor");
        meteors.vz = 2;
        meteors.yieldTimeMin = meteors.yieldTimeMax = 0.5f;
        meteors.kiblastvelocity = 2;

        Host.Run(0.3f);
        Assert.True(laser.rigidbody.velocity.x > 9.9f);
        Assert.Equal(5, genki.transform.position.y, 1);
        Assert.Equal(0, Count("Star") + Count("Ball") + Count("Fury") + Count("Meteor"));
        Host.Run(0.3f);
        // At 0.6 s there is one star, ball and meteor each, but no fury yet. The first ball's x
        // velocity must be close to its kiblastvelocity of 3.
        Assert.Equal(new[] { 1, 1, 0, 1 }, new[] { Count("Star"), Count("Ball"), Count("Fury"), Count("Meteor") });
        Assert.True(GameObject.Find("Ball(Clone)").rigidbody.velocity.x > 2.9f);
        Host.Run(1);
        Assert.True(genki.rigidbody.velocity.z > 3.9f);
        Assert.Equal(new[] { 3, 2, 2, 3 }, new[] { Count("Star"), Count("Ball"), Count("Fury"), Count("Meteor") });
        // The stars move along z at close to their spd of 7, even though the points face +x.
        Assert.True(GameObject.Find("Star(Clone)").rigidbody.velocity.z > 6.9f);
        Host.Run(1.5f);
        // At 3.1 s fury has reached 5 clones.
        Assert.Equal(5, Count("Fury"));
    }

    [Fact]
    public void Job36_ImpactRingGrowsToMaxyAndGoesWithItsObject()
    {
        GameObject owner = new GameObject("owner");
        impactcircle ring = Make<impactcircle>();
        ring.obj = owner;
        // With tim 2 and maxy 3, the ring's x scale must be about 1 at 0.5 s, with z kept equal.
        // At 2.5 s it must be exactly 3.
        ring.tim = 2;
        ring.maxy = 3;
        Host.Run(0.5f);
        Assert.InRange(ring.transform.localScale.x, 0.9f, 1.1f);
        Assert.Equal(ring.transform.localScale.x, ring.transform.localScale.z);
        Host.Run(2);
        Assert.Equal(3, ring.transform.localScale.x);
        // Destroying the owner must destroy the ring within two frames.
        Object.Destroy(owner);
        Frames(2);
        Assert.True(ring == null);
    }

    [Fact]
    public void Job37_FollowersFollowTheirTargetsAndTheSpinnerSpins()
    {
        GameObject player = new GameObject("player") { tag = "Player" };
        Rise rise = Make<Rise>();
        rise.target = player.transform;
        parentiador follow = Make<parentiador>();
        follow.rot = true;
        ParentiadorSemY copy = Make<ParentiadorSemY>();
        copy.rot11 = true;
        rotateobjct spin = Make<rotateobjct>();
        spin.yrot = 90;
        // One frame runs before the player moves.
        Frames();
        player.transform.position = new Vector3(1, 2, 3);
        player.transform.rotation = Quaternion.Euler(0, 90, 0);
        // After a second each follower must sit on the player. The checks on rotation.y compare
        // quaternion components, not angles: Rise keeps 0 while the other two copy the player's.
        Host.Run(1);
        Assert.True(rise.transform.position == player.transform.position);
        Assert.Equal(0, rise.transform.rotation.y);
        Assert.True(follow.transform.position == player.transform.position);
        Assert.Equal(player.transform.rotation.y, follow.transform.rotation.y);
        Assert.True(copy.transform.position == player.transform.position);
        Assert.Equal(player.transform.rotation.y, copy.transform.rotation.y, 2);
        // At 90° a second for one second, the spinner's forward swings from +z to +x.
        Assert.True(spin.transform.forward.x > 0.99f);
        // With the player pitched 30° and turned 45°, the ParentiadorSemY object must copy the 45°
        // yaw but keep its pitch at 0.
        player.transform.rotation = Quaternion.Euler(30, 45, 0);
        Frames();
        Assert.Equal(45, copy.transform.eulerAngles.y, 1);
        Assert.Equal(0, copy.transform.eulerAngles.x, 1);
    }
}
