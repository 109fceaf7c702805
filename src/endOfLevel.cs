using UnityEngine;

public class endOfLevel : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    private void OnTriggerEnter2D(Collider2D other)
    {
        // Matches the object's name, so the player object must be named exactly "rocketDog".
        if (other.name == "rocketDog")
        {
            Debug.Log("endOfLevel");
            // Shared static flag that stops player input and brings up the final score.
            GameManager.endOfLevel = true;
        }
    }
}
