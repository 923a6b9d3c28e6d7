using UnityEngine;

public class Movement : MonoBehaviour
{
    //variables
    private Rigidbody body;

    // Start is called before the first frame update.
    void Start()
    {
        body = GetComponent<Rigidbody>();
        body.velocity = new Vector3(0,0,6); //Start by launching the snowball forward on the z-axis.
    }

    // Update is called once per frame.  
    void Update()
    {
        // These increments are per frame, so growth and acceleration depend on frame rate.
        transform.localScale += new Vector3(0.0005f, 0.0005f, 0.0005f); //The sphere always becomes larger.
        body.velocity += new Vector3(0, 0, 0.045f); //The sphere always moves forward.

        // MapCreation reads this to set how fast new tiles fall.
        GameInfo.snowballVelocity = body.velocity.z; //Allows the falling object motion to stay in sync with the snowball's velocity.

        if (Input.GetKey(KeyCode.RightArrow))
        {
            //Changes direction to the right, while maintaining general z-axis drift.  Do NOT set the velocity with this movement.
            body.velocity += new Vector3(0.15f, 0, 0.055f);
        }
        // Holding both arrows cancels the sideways push but still adds 0.11 to z.
        if (Input.GetKey(KeyCode.LeftArrow))
        {
            //Changes direction to the left, while maintaining general z-axis drift.  Do NOT set the velocity with this movement.
            body.velocity += new Vector3(-0.15f, 0, 0.055f);
        }
    }
}
