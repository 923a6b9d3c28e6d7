using System.Collections.Generic;
using UnityEngine;

public class MapCreation : MonoBehaviour
{
    //variables
    public GameObject basicTile; //This is the object for the basic tile.
    public GameObject snowmoundTile; //This is the object for the snowmound tile.
    public GameObject treeTile; //This is the object for the tree tile.
    public GameObject rampTile; //This is the object for the ramp tile.
    private GameObject tileType; //This stores the type of tile being created.
    Vector3 tilePosition = new Vector3(0, 4, 9.9f); //This stores the position of the newest tile.
    private bool tileCanFloat; //This controls whether a tile can float in the air.  It's more of an internal variable than something to be set in the inspector.
    List<GameObject> tiles = new List<GameObject>(); //This list holds all of the tiles.
    /// <summary>
    /// Stays -1 until the first tile exists, so Update never indexes an empty list; afterwards it
    /// always points at the last tile added.
    /// </summary>
    private int nextTile = -1; //This holds a marker for where along the tiles list the next new tile resides.

    // Start is called before the first frame update
    void Start()
    {
        tileType = basicTile; //Make sure the map always starts with a basic tile.
    }

    // Update is called once per frame
    void Update()
    {
        if (nextTile >= 0 && tiles[nextTile].transform.position.y > 0) //Find the most recent tile and check to see if it is not where it's supposed to be.
        {
            // The fall rate scales with the snowball's forward speed; at speed 10 a tile drops
            // 0.25 units per frame.
            tiles[nextTile].transform.position += new Vector3(0, GameInfo.snowballVelocity * -0.025f, 0); //Create the falling motion for the newest tile.
        }
        else if (nextTile >= 0) //This code will only run if the tile is at ground level.
        {
            //Snaps the tile to ground level when it reaches it.
            tiles[nextTile].transform.position = new Vector3(tiles[nextTile].transform.position.x, 0, tiles[nextTile].transform.position.z);
        }
    }

    private void OnTriggerEnter(Collider other)
    {
        if (other.name == "Senser")
        {
            // This spawns the type picked on the previous trigger, so the first tile is always the
            // basic one set in Start.
            tiles.Add(Instantiate(tileType, tilePosition, basicTile.transform.rotation)); //Create a new tile and add it to the list of tiles.

            //The following code holds the possible types of tiles.  At random, a new type is selected.
            int tileTypeNumber = Random.Range(0, 8);
            // The integer Random.Range excludes 8, giving basic 1/8, snowmound 2/8, tree 3/8 and
            // ramp 2/8.
            if (tileTypeNumber == 0)
            {
                tileType = basicTile;
            }
            if (tileTypeNumber == 1 || tileTypeNumber == 4)
            {
                tileType = snowmoundTile;
            }
            if (tileTypeNumber == 2 || tileTypeNumber == 5 || tileTypeNumber == 7)
            {
                tileType = treeTile;
            }
            if (tileTypeNumber == 3 || tileTypeNumber == 6)
            {
                tileType = rampTile;
            }
            nextTile += 1; //Go to the next tile for the falling motion.
            // New tiles start 9.9 units further along z at height 4 and fall to 0.
            tilePosition += new Vector3(0f, 0f, 9.9f); //Update the tilePosition to the next positon on the z-axis.
            Debug.Log(tiles.Count);
        }
        else return;
    }
}
