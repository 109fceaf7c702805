/*
 * Steps a story page through three sprites on successive spriteChange calls and loads the
 * AvoidInfo scene on the fourth, tracking progress in count.
 */
using UnityEngine;
using UnityEngine.SceneManagement;



public class StorySwitcher : MonoBehaviour
{
    private SpriteRenderer objectRenderer;
    private int count;
    public Sprite [] spriteArray;

    // Start is called before the first frame update
    void Start()
    {
        objectRenderer = GameObject.Find("StoryPage").GetComponent<SpriteRenderer>();
    }

    public void spriteChange()
    {
        // The first three calls show spriteArray[0] to [2], so the array needs at least three
        // entries; count then stays at 3, and each later call loads AvoidInfo again.
        if (count == 0)
        {
            objectRenderer.sprite = spriteArray[count];
            count++;
        }

        else if (count == 1)
        {
            objectRenderer.sprite = spriteArray[count];
            count++;
        }

        else if (count == 2)
        {
            objectRenderer.sprite = spriteArray[count];
            count++;
        }
        else if (count == 3)
        {
            goToAvoid();
        }
        else
        {
            Debug.Log("why are you at this case you shouldn't be here");
        }
    }
    
    public void goToAvoid()
    {
        SceneManager.LoadScene("AvoidInfo");
    }
}
