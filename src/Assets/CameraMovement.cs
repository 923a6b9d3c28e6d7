using UnityEngine;

/// <summary>
/// The offset is added in world space, so the camera keeps this offset and never turns with the
/// snowball.
/// </summary>
public class CameraMovement : MonoBehaviour
{
    //variables
    public GameObject snowball;

    // Start is called before the first frame update
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        //the camera follows behind the snowball on the z-axis and is rendered on standard height on the y-axis.  It does not change the x-axis.
        transform.position = snowball.transform.position + new Vector3(0, 1.65f, -4);
    }

}
