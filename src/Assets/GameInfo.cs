using UnityEngine;

//This class should be used to house any variables that will be accessed by multiple scripts.
public static class GameInfo
{
    //Stores the velocity of the snowball.
    public static float snowballVelocity;
}
