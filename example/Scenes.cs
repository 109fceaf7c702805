// The engine's part: the build settings and each scene the scripts load by name, built in code with just
// the objects the scripts look up or are attached to. Sprites are blank named placeholders.
using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Scenes
{
    // Each builder is named after its scene.
    public static void Register()
    {
        // The scene name is the builder method's name, so renaming a builder changes the string
        // LoadScene must be given.
        foreach (var build in new Action[] { Menu, HowTo, Credits, Story, AvoidInfo, SampleScene, EndScene })
        {
            // Each foreach pass has its own build variable, so every closure keeps its own
            // builder; the indexer overwrites, so Register can run again without an error.
            SceneManager.buildSettings[build.Method.Name] = () =>
            {
                Console.WriteLine("Scene: " + build.Method.Name);
                build();
            };
        }
    }

    // The script of type T on the object named after it in the current scene.
    public static T Find<T>() => GameObject.Find(typeof(T).Name).GetComponent<T>();

    public static void Menu() => Add<MenuSwitcher>();
    public static void HowTo() => Add<HowToSwitcher>();
    public static void Credits() => Add<CreditsSwitcher>();
    public static void AvoidInfo() => Add<AvoidSwitcher>();

    public static void Story()
    {
        new GameObject("StoryPage").AddComponent<SpriteRenderer>();
        Add<StorySwitcher>().spriteArray = new[] { new Sprite("page1"), new Sprite("page2"), new Sprite("page3") };
    }

    public static void SampleScene()
    {
        var manager = Add<GameManager>();
        manager.text = new GameObject("Score").AddComponent<Text>();
        manager.finalScore = new GameObject("FinalScore").AddComponent<Text>();
        var dog = new GameObject("rocketDog");
        // Going by the movement test, the dog moves axis times 0.1 each frame.
        dog.AddComponent<Move>().speed = 0.1f;
        dog.AddComponent<Collider2D>();
        string[] items = { "bone", "bowl", "chocolate", "mailman", "bed" };
        for (int i = 0; i < items.Length; i++)
        {
            var item = new GameObject(items[i]);
            // Items start 2 apart from x = 2: bone 2, bowl 4, chocolate 6, mailman 8, bed 10.
            item.transform.position = new Vector3(2 + 2 * i, 0, 0);
            var controller = item.AddComponent<PickUpItemController>();
            controller.sprite = Sprite(item, items[i]);
            // The stub host moves each object with a Rigidbody2D by its velocity every frame.
            controller.rBody = item.AddComponent<Rigidbody2D>();
        }
        // Item types 0 to 4 drop these prefabs in this order, going by the drop test; the
        // mailman's prefab is named mail, so its copy is mail(Clone).
        var drops = Add<DropDownItemManager>();
        drops.dropDownItemBone = Prefab("bone");
        drops.dropDownItemBowl = Prefab("bowl");
        drops.dropDownItemChocolate = Prefab("chocolate");
        drops.dropDownItemMail = Prefab("mail");
        drops.dropDownItemBed = Prefab("bed");
        new GameObject("EndTrigger").AddComponent<endOfLevel>().transform.position = new Vector3(30, 0, 0);
    }

    public static void EndScene()
    {
        Sprite(new GameObject("EndBackground"), "endBackground");
        Add<EndSwitcher>().newSprite = new Sprite("end");
    }

    /// <summary>
    /// Naming the object after the type is what Find&lt;T&gt; relies on.
    /// </summary>
    static T Add<T>() where T : Component, new() => new GameObject(typeof(T).Name).AddComponent<T>();

    static SpriteRenderer Sprite(GameObject owner, string name)
    {
        var renderer = owner.AddComponent<SpriteRenderer>();
        renderer.sprite = new Sprite(name);
        return renderer;
    }

    static GameObject Prefab(string name)
    {
        // Kept out of the scene, the prefab is neither found nor run by frames until Instantiate
        // copies it.
        var prefab = new GameObject(name, inScene: false);
        Sprite(prefab, name);
        prefab.AddComponent<Fall>().fallSpeed = 2;
        return prefab;
    }
}
