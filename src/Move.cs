using UnityEngine;


public class Move : MonoBehaviour
{
    protected Rigidbody rb;
    public float speed;

    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        if (!GameManager.endOfLevel)
        {
            // Not scaled by Time.deltaTime, so the distance moved per second depends on the frame
            // rate.
            transform.Translate(Input.GetAxis("Horizontal") * speed, 0, 0);
        }
    }



}
