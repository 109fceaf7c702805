// The start: plays the game through, pressing the buttons and sending the trigger messages that the
// engine's input and physics would.
using System;
using UnityEngine;
using UnityEngine.SceneManagement;

Scenes.Register();
SceneManager.LoadScene("Menu");
Engine.Frame();
Scenes.Find<MenuSwitcher>().loadHowTo();
Engine.Frame();
Scenes.Find<HowToSwitcher>().goToMenu();
Engine.Frame();
Scenes.Find<MenuSwitcher>().goToCredits();
Engine.Frame();
Scenes.Find<CreditsSwitcher>().goToMenu();
Engine.Frame();
Scenes.Find<MenuSwitcher>().goToStory();
Engine.Frame();
var story = Scenes.Find<StorySwitcher>();
for (int page = 0; page < 3; page++)
{
    story.spriteChange();
    Console.WriteLine("Story page: " + GameObject.Find("StoryPage").GetComponent<SpriteRenderer>().sprite.name);
}
story.spriteChange();
Engine.Frame();
Scenes.Find<AvoidSwitcher>().goToPlay();
Engine.Frame();

var manager = Scenes.Find<GameManager>();
var dog = GameObject.Find("rocketDog");
Input.axes["Horizontal"] = 1;
for (int i = 0; i < 10; i++) Engine.Frame();
Input.axes["Horizontal"] = 0;
Console.WriteLine("rocketDog at " + dog.transform.position);
foreach (var name in new[] { "bone", "chocolate" })
{
    var item = GameObject.Find(name);
    item.SendMessage("OnTriggerEnter2D", dog.GetComponent<Collider2D>());
    Input.keys.Add(KeyCode.Space);
    Engine.Frame();
    Input.keys.Clear();
    item.SendMessage("OnTriggerExit2D", dog.GetComponent<Collider2D>());
    Engine.Frame();
    Console.WriteLine("After grabbing " + name + ": " + manager.text.text);
}
Input.keys.Add(KeyCode.Space);
Engine.Frame();
Input.keys.Clear();
Engine.Frame();
Console.WriteLine("After Space with no item: " + manager.text.text);
for (int i = 0; i < 50; i++) Engine.Frame();
foreach (var name in new[] { "bone(Clone)", "chocolate(Clone)" })
{
    Console.WriteLine(name + " at " + GameObject.Find(name).transform.position);
}
GameObject.Find("EndTrigger").SendMessage("OnTriggerEnter2D", dog.GetComponent<Collider2D>());
Engine.Frame();
Console.WriteLine(manager.finalScore.text);
while (GameObject.Find("EndBackground") == null) Engine.Frame();
Engine.Frame();
Scenes.Find<EndSwitcher>().spriteChange();
Console.WriteLine("EndBackground shows: " + GameObject.Find("EndBackground").GetComponent<SpriteRenderer>().sprite.name);
