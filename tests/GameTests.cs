/*
 * Runs the src/Assets scripts through the Scene of example/Program.cs and checks their printed
 * numbers for rolling, steering, the camera and the tiles made. xUnit builds a new GameTests, and
 * so a new Scene, for each test, while the object list stays static, so Tiles keeps only clones
 * made after this test began.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

//One class, as the keys held and GameInfo are shared; the scene is the start's.
public class GameTests : Scene
{
    /// <summary>
    /// Field initializers of a derived class run before the base constructor, so this count is
    /// taken before this test's Scene objects exist.
    /// </summary>
    int madeBefore = Object.FindObjectsOfType<GameObject>().Length; //Leaves out the tiles of earlier tests.

    GameObject[] Tiles() => Object.FindObjectsOfType<GameObject>().Skip(madeBefore).Where(tile => tile.name.EndsWith("(Clone)")).ToArray();

    [Fact]
    public void Rolling()
    {
        Play(new string('.', 20));
        Assert.Equal("(1.01, 1.01, 1.01)", snowball.transform.localScale.ToString());
        Assert.Equal("(0.00, 0.00, 6.90)", body.velocity.ToString());
        Assert.Equal(body.velocity.z, GameInfo.snowballVelocity);
    }

    [Fact]
    public void Steering()
    {
        Play("R");
        Assert.Equal("(0.15, 0.00, 6.10)", body.velocity.ToString());
        Play("L");
        Assert.Equal("(0.00, 0.00, 6.20)", body.velocity.ToString());
    }

    [Fact]
    public void Camera()
    {
        snowball.transform.position = new Vector3(2, 1, 5);
        Play(".");
        Assert.Equal("(2.00, 2.65, 1.12)", camera.transform.position.ToString());
    }

    [Fact]
    public void NewTiles()
    {
        StringWriter log = new StringWriter();
        System.Console.SetOut(log);
        snowball.SendMessage("OnTriggerEnter", rock);
        // 8000 draws make each kind's expected count a whole thousand: weights 1, 2, 3 and 2 out
        // of 8 give 1000, 2000, 3000 and 2000.
        for (int draw = 0; draw < 8000; draw++)
        {
            snowball.SendMessage("OnTriggerEnter", senser);
        }
        Assert.EndsWith("\n8000\n", log.ToString());
        GameObject[] tiles = Tiles();
        Assert.Equal("Basic(Clone) (0.00, 4.00, 9.90)", tiles[0].name + " " + tiles[0].transform.position);
        Assert.Equal("(0.00, 4.00, 19.80)", tiles[1].transform.position.ToString());
        //Basic is drawn 1 in 8, snow mound 2, tree 3, ramp 2.
        ILookup<string, GameObject> kinds = tiles.ToLookup(tile => tile.name);
        // Adding 500 before the integer division rounds to the nearest thousand, so 2480 trees
        // give 2 and 2520 give 3.
        Assert.Equal(new[] { 1, 2, 3, 2 }, new[] { "Basic", "Snowmound", "Tree", "Ramp" }.Select(kind => (kinds[kind + "(Clone)"].Count() + 500) / 1000));
    }

    [Fact]
    public void TilesDroppingIn()
    {
        Play("S");
        Transform tile = Tiles()[0].transform;
        Assert.Equal("(0.00, 3.85, 9.90)", tile.position.ToString());
        Play(new string('.', 40));
        Assert.Equal(0f, tile.position.y);
    }
}
