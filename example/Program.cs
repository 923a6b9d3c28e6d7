// Plays Unity's part for src/Assets: builds the scene, sends Start, then runs a frame for each letter of the argument.
using System.Linq;
using UnityEngine;

// With no argument the letters are empty, so no frame runs and only Start is sent.
new Scene().Play(args.Length > 0 ? args[0] : "");

//The scene: the snowball, the four tile prefabs, the camera, and two colliders to roll into.
public class Scene
{
    public GameObject snowball = new GameObject("Snowball");
    public GameObject camera = new GameObject("Main Camera");
    public Collider senser = new GameObject("Senser").AddComponent<Collider>();
    public Collider rock = new GameObject("Rock").AddComponent<Collider>();
    public Rigidbody body;

    public Scene()
    {
        body = snowball.AddComponent<Rigidbody>();
        snowball.AddComponent<Movement>();
        MapCreation map = snowball.AddComponent<MapCreation>();
        map.basicTile = new GameObject("Basic");
        map.snowmoundTile = new GameObject("Snowmound");
        map.treeTile = new GameObject("Tree");
        map.rampTile = new GameObject("Ramp");
        camera.AddComponent<CameraMovement>().snowball = snowball;
        // The prefabs are set before Start is sent, so Start sees them; the snowball starts before
        // the camera.
        snowball.SendMessage("Start");
        camera.SendMessage("Start");
    }

    public void Play(string letters)
    {
        for (int frame = 1; frame <= letters.Length; frame++)
        {
            char letter = letters[frame - 1];
            // Clearing the keys each frame means a key is held only in the frame of its letter.
            Input.keys.Clear(); //R holds the right arrow in this frame, L the left one.
            if (letter == 'R' || letter == 'L')
            {
                Input.keys.Add(letter == 'R' ? KeyCode.RightArrow : KeyCode.LeftArrow);
            }
            // Each frame moves the snowball by velocity times 0.02 seconds before the triggers and
            // Update, so a z velocity of 6.90 moves it 0.138.
            snowball.transform.position += body.velocity * 0.02f; //The physics step.
            if (letter == 'S' || letter == 'O')
            {
                // S hits the senser and O the rock; any other letter just rolls.
                snowball.SendMessage("OnTriggerEnter", letter == 'S' ? senser : rock);
            }
            snowball.SendMessage("Update");
            camera.SendMessage("Update");
            // Objects are listed in the order made, so the last clone is the newest tile, or null
            // before any tile exists.
            GameObject newest = Object.FindObjectsOfType<GameObject>().LastOrDefault(tile => tile.name.EndsWith("(Clone)"));
            System.Console.WriteLine($"{frame} {letter} snowball {snowball.transform.position} velocity {body.velocity} scale {snowball.transform.localScale.x:F4} camera {camera.transform.position}"
                + (newest == null ? "" : $" newest {newest.name} {newest.transform.position}"));
        }
    }
}
