using UnityEngine;


public class EndSwitcher : MonoBehaviour
{
    private SpriteRenderer objectRenderer;
    private int count;
    public Sprite newSprite;


    // Start is called before the first frame update
    void Start()
    {
        // Needs an object named "EndBackground" with a SpriteRenderer in the scene.
        objectRenderer = GameObject.Find("EndBackground").GetComponent<SpriteRenderer>();
    }

    public void spriteChange()
    {
        objectRenderer.sprite = newSprite;
    }

}
