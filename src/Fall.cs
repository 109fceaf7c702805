using UnityEngine;


public class Fall : MonoBehaviour
{
    public float fallSpeed;

    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        // Scaled by Time.deltaTime, so the fall rate is fallSpeed units per second.
        transform.Translate(Vector2.down * fallSpeed * Time.deltaTime);
    }
}
