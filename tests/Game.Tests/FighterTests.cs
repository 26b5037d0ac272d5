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
        Host.Run(1);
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
        Spawn(Scenes.Prizes()[0], fighter.transform.position);
        Frames(2);
        Assert.Equal(1, PlayerPrefs.GetInt("Dinheiro"));
        Assert.Null(GameObject.Find("Coin(Clone)"));
        for (int i = 0; i < 3; i++) f.VidaA();
        Frames();
        Assert.True(fighter == null);
    }

    [Fact] public void Job12_GokuPlays() { Plays<Goku>("Goku"); }
    [Fact] public void Job13_VegetaPlays() { Plays<Vegeta>("Vegeta"); }
    [Fact] public void Job14_TrunksPlays() { Plays<Trunks>("Trunks"); }
    [Fact] public void Job15_BuuPlays() { Plays<Buu>("Buu"); }
    [Fact] public void Job16_PikkonPlays() { Plays<Pikkon>("Pikkon"); }
}
