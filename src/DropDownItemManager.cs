/*
 * Turns item codes queued in GameManager.item into dropped prefabs: Update takes the newest code
 * each frame, Spawn instantiates the matching prefab near a point high above, then the code leaves
 * the shared list.
 */
using System.Collections.Generic;
using UnityEngine;

public class DropDownItemManager : MonoBehaviour
{
    public GameObject dropDownItem;
    public GameObject dropDownItemBone;
    public GameObject dropDownItemBowl;
    public GameObject dropDownItemBed;
    public GameObject dropDownItemMail;
    public GameObject dropDownItemChocolate;
    public int[] pickUpItemSpawnOrder1 = { 1, 2, 3 };
    public Vector3 spawnPoint;
    public int itemCount;
    public float spawnTime = 100f;



    // Start is called before the first frame update
    void Start()
    {
       spawnPoint = new Vector3(-3, 15, 0);
        
    }

    // Update is called once per frame
    void Update()
    {
        if (GameManager.item.Count > 0)
        {
            int itemType = GameManager.item[GameManager.item.Count - 1];
            Spawn(itemType);
            // Remove deletes the first entry equal to this value, which is not necessarily the
            // last one read, but the list still shrinks by one per frame.
            GameManager.item.Remove(itemType);
        }

    }

    void Spawn(int itemType)
    {
        // Codes match PickUpItemController: 0 bone, 1 bowl, 2 chocolate, 3 mail, 4 bed; any other
        // code keeps the prefab chosen last time.
        switch (itemType)
        {
            case 0:
                dropDownItem = dropDownItemBone;
                break;
            case 1:
                dropDownItem = dropDownItemBowl;
                break;
            case 2:
                dropDownItem = dropDownItemChocolate;
                break;
            case 3:
                dropDownItem = dropDownItemMail;
                break;
            case 4:
                dropDownItem = dropDownItemBed;
                break;
        }
        //Spawn Logic
        transform.position = spawnPoint;
        // With no rotation, this puts x between -5 and -1.
        transform.Translate(Vector3.right * Random.Range(-2f, 2f));
        Instantiate(dropDownItem, transform.position, transform.rotation);
    }

    
}
