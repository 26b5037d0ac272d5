using UnityEngine;
using Xunit;

public class ArenaTests : GameTest
{
    [Fact]
    public void Job11_TheArenaCreatesTheChosenFighterTaggedPlayer()
    {
        Host.SceneBuilder = Scenes.Build;
        PlayerPrefs.SetInt("PlayerSelecionado", 4);
        Scenes.Build("dragon");
        Frames(2);
        GameObject goku = GameObject.FindGameObjectWithTag("Player");
        Assert.Equal("Goku(Clone)", goku.name);
        Assert.Equal(100, goku.GetComponent<Goku>().energia, 0);
        PlayerPrefs.SetInt("PlayerSelecionado", 1);
        Application.LoadLevel("dragon");
        Frames(2);
        Assert.Equal("Trunks(Clone)", GameObject.FindGameObjectWithTag("Player").name);
    }
}
