/*
 * Drives the example host frame by frame and checks the line it prints. Walking checks position
 * and dir for each key, and that the Animator's speed is 0 after an empty frame. Attack checks
 * that space after a direction key adds one sword entry with that direction's rotation and force,
 * and that it is gone ten empty frames later. Health checks that P turns hearts off and E turns
 * them on, up to saludMaxima. Each test calls BuildScene first, since scene and input are static.
 */
using UnityEngine;
using Xunit;

// One class, as the stand-in's state is static.
public class JuegoTests
{
    [Fact]
    public void Walking()
    {
        var p = Program.BuildScene();
        Assert.Equal("player 0 0.1 dir 0 hearts 5", Program.Frame("w"));
        Assert.Equal("player 0 0 dir 1 hearts 5", Program.Frame("s"));
        Assert.Equal("player 0.1 0 dir 2 hearts 5", Program.Frame("d"));
        Assert.Equal("player 0 0 dir 3 hearts 5", Program.Frame("a"));
        Assert.Equal("player 0 0 dir 3 hearts 5", Program.Frame(""));
        Assert.Equal(0, p.GetComponent<Animator>().speed);
    }

    [Theory]
    [InlineData("w", "sword 0 force 0 300")]
    [InlineData("s", "sword 180 force 0 -300")]
    [InlineData("d", "sword -90 force 300 0")]
    [InlineData("a", "sword 90 force -300 0")]
    public void Attack(string key, string espada)
    {
        var p = Program.BuildScene();
        var antes = Program.Frame(key);
        var lanzada = Program.Frame("space");
        Assert.Equal(antes + " " + espada, lanzada);
        // scene[1] is the first object added after the player, the sword copy, which starts where
        // the player stands.
        Assert.Equal(p.transform.position, GameObject.scene[1].transform.position);
        Assert.Equal(lanzada, Program.Frame(key));
        Pulsa("", 5);
        Assert.Equal(antes, Program.Frame(""));
        Assert.NotEqual(antes, Program.Frame(key));
    }

    [Fact]
    public void Health()
    {
        Program.BuildScene().saludMaxima = 3;
        Assert.EndsWith("hearts 2", Pulsa("p", 1));
        Assert.EndsWith("hearts 0", Pulsa("p", 3));
        Assert.EndsWith("hearts 1", Pulsa("e", 1));
        Assert.EndsWith("hearts 3", Pulsa("e", 3));
    }

    // Lets go, then presses the key, that many times.
    static string Pulsa(string key, int veces)
    {
        var linea = "";
        for (int i = 0; i < veces; i++)
        {
            // The empty frame releases the key, so each following press counts as a new
            // GetKeyDown.
            Program.Frame("");
            linea = Program.Frame(key);
        }
        return linea;
    }
}
