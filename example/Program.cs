// The start: plays the game through, pressing the buttons and sending the trigger messages that the
// engine's input and physics would.
using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using static Scenes;
using static UnityEngine.Engine;

// Fills the build settings, so each LoadScene by name below finds its builder.
Register();
SceneManager.LoadScene("Menu");
Frame();
Find<MenuSwitcher>().loadHowTo();
Find<HowToSwitcher>().goToMenu();
Find<MenuSwitcher>().goToCredits();
Find<CreditsSwitcher>().goToMenu();
Find<MenuSwitcher>().goToStory();
Frame();
// The first three presses show the three story pages and the fourth loads AvoidInfo, as the story
// test checks.
for (int page = 0; page < 4; page++) Find<StorySwitcher>().spriteChange();
Frame();
Find<AvoidSwitcher>().goToPlay();
Frame();

var manager = Find<GameManager>();
var dog = GameObject.Find("rocketDog").GetComponent<Collider2D>();
Input.axes["Horizontal"] = 1;
// At axis times speed per frame, ten frames carry the dog 1.0 to the right.
for (int i = 0; i < 10; i++) Frame();
Input.axes["Horizontal"] = 0;
foreach (var name in new[] { "bone", "chocolate" })
{
    var item = GameObject.Find(name);
    // With no collision detection, the overlap is reported by sending the trigger message with the
    // dog's collider.
    item.SendMessage("OnTriggerEnter2D", dog);
    Input.keys.Add(KeyCode.Space);
    Frame();
    Input.keys.Clear();
    item.SendMessage("OnTriggerExit2D", dog);
    Frame();
    Console.WriteLine("After grabbing " + name + ": " + manager.text.text);
}
Input.keys.Add(KeyCode.Space);
Frame();
Input.keys.Clear();
Frame();
Console.WriteLine("After Space with no item: " + manager.text.text);
for (int i = 0; i < 50; i++) Frame();
foreach (var name in new[] { "bone(Clone)", "chocolate(Clone)" })
{
    Console.WriteLine(name + " at " + GameObject.Find(name).transform.position);
}
GameObject.Find("EndTrigger").SendMessage("OnTriggerEnter2D", dog);
Frame();
Console.WriteLine(manager.finalScore.text);
while (GameObject.Find("EndBackground") == null) Frame();
// One more frame runs Start on the end scene's objects.
Frame();
Find<EndSwitcher>().spriteChange();
Console.WriteLine("EndBackground shows: " + GameObject.Find("EndBackground").GetComponent<SpriteRenderer>().sprite.name);
