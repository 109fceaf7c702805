/*
 * Scrolls an item leftwards; pressing Space while it overlaps rocketDog flings it upward,
 * schedules its destruction, queues its code for DropDownItemManager and changes the shared score.
 * The trigger callbacks decide whether it is collectable.
 */
using UnityEngine;

public class PickUpItemController : MonoBehaviour
{
    public Rigidbody2D rBody;
    public float speed = 1;
    public float timeTillDestroy = 5;
    public bool itemCollectable;
    private bool flingItem;
    private int itemNum;
    public SpriteRenderer sprite;

    // Start is called before the first frame update
    void Start()
    {
        flingItem = false;
        // Codes mirror DropDownItemManager's switch; a sprite matching none of these names keeps
        // the default code 0, bone.
        if (sprite.sprite.name == "bone")
        {
            itemNum = 0;
        }

        if (sprite.sprite.name == "bowl")
        {
            itemNum = 1;
        }

        if (sprite.sprite.name == "chocolate")
        {
            itemNum = 2;
        }

        if (sprite.sprite.name == "mailman")
        {
            itemNum = 3;
        }

        if (sprite.sprite.name == "bed")
        {
            itemNum = 4;
        }
    }

    // Update is called once per frame
    void Update()
    {
        rBody.velocity = new Vector2(-speed, 0);

        // flingItem makes this fire once per item, even while Space stays held.
        if (Input.GetKey(KeyCode.Space) && itemCollectable && !flingItem)
        {
            Debug.Log(sprite.sprite.name);
            Destroy(this.gameObject, timeTillDestroy);
            flingItem = true;
            GameManager.item.Add(itemNum);

            // Bed, bone and bowl add a point; chocolate, mailman or any other sprite takes one
            // away.
            if ((sprite.sprite.name == "bed") || (sprite.sprite.name == "bone")
            || (sprite.sprite.name == "bowl"))
            {
                GameManager.score++;
            }

            else
            {
                GameManager.score--;
            }

        }

        if (flingItem == true)
        {
            // On every later frame this overrides the leftward velocity set above, so a flung item
            // rises at 5 units per second until it is destroyed.
            rBody.velocity = new Vector2(0, 5);
        }
    }


    private void OnTriggerEnter2D(Collider2D other)
    {
        if (other.name == "rocketDog")
        {
            itemCollectable = true;
        }
    }

    private void OnTriggerExit2D(Collider2D collision)
    {
        if (collision.name == "rocketDog")
        {
            itemCollectable = false;
        }
    }

}
