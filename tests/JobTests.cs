/*
 * Xunit tests that load scenes through the stub host and drive frames, input and trigger messages
 * by hand to check screen changes, the dog's movement, grabbing and scoring, item drops and the
 * end of the level. The constructor resets the game's statics and the input before every test and
 * registers the scene builders again. Load runs one frame after a load so Start has run, HoldSpace
 * keeps Space down for a set number of frames, and Trigger stands in for a collision by sending
 * the message with the dog's collider.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;
using static Scenes;
using static UnityEngine.Engine;

// One class, so the tests run one at a time: the game keeps its state in statics.
public class JobTests
{
    public JobTests()
    {
        GameManager.score = 0;
        GameManager.item.Clear();
        GameManager.endOfLevel = false;
        Input.axes.Clear();
        Input.keys.Clear();
        Register();
    }

    static void Load(string scene)
    {
        SceneManager.LoadScene(scene);
        Frame();
    }

    static void Frames(int count)
    {
        for (int i = 0; i < count; i++) Frame();
    }

    static bool Loaded(string objectName) => GameObject.Find(objectName) != null;

    static void Trigger(string objectName, string message) =>
        GameObject.Find(objectName).SendMessage(message, GameObject.Find("rocketDog").GetComponent<Collider2D>());

    static void HoldSpace(int frames)
    {
        Input.keys.Add(KeyCode.Space);
        Frames(frames);
        Input.keys.Clear();
    }

    [Fact]
    public void ScreensOpenTheirScenes()
    {
        Load("Menu");
        Find<MenuSwitcher>().loadHowTo();
        Assert.True(Loaded("HowToSwitcher"));
        Find<HowToSwitcher>().goToMenu();
        Find<MenuSwitcher>().goToCredits();
        Assert.True(Loaded("CreditsSwitcher"));
        Find<CreditsSwitcher>().goToMenu();
        Find<MenuSwitcher>().goToStory();
        Assert.True(Loaded("StorySwitcher"));
        Load("AvoidInfo");
        Find<AvoidSwitcher>().goToPlay();
        Assert.True(Loaded("GameManager"));
    }

    [Fact]
    public void StoryShowsThreePagesThenAvoidInfo()
    {
        Load("Story");
        var page = GameObject.Find("StoryPage").GetComponent<SpriteRenderer>();
        foreach (var name in new[] { "page1", "page2", "page3" })
        {
            Find<StorySwitcher>().spriteChange();
            Assert.Equal(name, page.sprite.name);
        }
        Find<StorySwitcher>().spriteChange();
        Assert.True(Loaded("AvoidSwitcher"));
    }

    [Fact]
    public void DogMovesByAxisTimesSpeedUntilTheLevelEnds()
    {
        Load("SampleScene");
        Input.axes["Horizontal"] = -1;
        Frames(2);
        var dog = GameObject.Find("rocketDog").transform;
        // Axis -1 times speed 0.1 over two frames gives -0.2, compared to four decimal places.
        Assert.Equal(-0.2f, dog.position.x, 4);
        GameManager.endOfLevel = true;
        Frames(2);
        // Once endOfLevel is set, two more frames leave the dog where it was.
        Assert.Equal(-0.2f, dog.position.x, 4);
    }

    [Fact]
    public void OverlappingItemIsGrabbedOnceAndRisesUntilGone()
    {
        Load("SampleScene");
        var bone = GameObject.Find("bone");
        float x = bone.transform.position.x;
        Frame();
        Assert.True(bone.transform.position.x < x);
        Trigger("bone", "OnTriggerEnter2D");
        // Space is held for three frames, yet the score rises by one only.
        HoldSpace(3);
        Assert.Equal(1, GameManager.score);
        Assert.True(Loaded("bone(Clone)"));
        Assert.True(bone.transform.position.y > 0);
        // 250 frames are five seconds of game time at 0.02 a frame.
        Frames(250);
        Assert.False(Loaded("bone"));
    }

    [Fact]
    public void ChocolateAndMailmanTakeAPointAway()
    {
        Load("SampleScene");
        Trigger("chocolate", "OnTriggerEnter2D");
        Trigger("mailman", "OnTriggerEnter2D");
        HoldSpace(2);
        // Each of the two items takes a point, so 0 becomes -2.
        Assert.Equal(-2, GameManager.score);
        Assert.True(Loaded("chocolate(Clone)") && Loaded("mail(Clone)"));
    }

    [Fact]
    public void SpaceWithoutOverlapDoesNothing()
    {
        Load("SampleScene");
        // Space before any overlap, then after an enter and exit pair, must both leave the score
        // at 0.
        HoldSpace(1);
        Trigger("bowl", "OnTriggerEnter2D");
        Trigger("bowl", "OnTriggerExit2D");
        HoldSpace(1);
        Assert.Equal(0, GameManager.score);
    }

    [Fact]
    public void QueuedTypesDropTheirPrefabsOneAFrameAndFall()
    {
        Load("SampleScene");
        GameManager.item.AddRange(new[] { 0, 1, 2, 3, 4 });
        Frame();
        var bed = GameObject.Find("bed(Clone)").transform;
        // The first frame drops the bed, type 4, the last queued, leaving four entries; it appears
        // at y 15 and x between -5 and -1.
        Assert.Equal(15f, bed.position.y);
        Assert.InRange(bed.position.x, -5f, -1f);
        Assert.Equal(4, GameManager.item.Count);
        Frames(4);
        Assert.True(Loaded("bone(Clone)") && Loaded("bowl(Clone)") && Loaded("chocolate(Clone)") && Loaded("mail(Clone)"));
        // Four frames of falling at 2 a second: 15 - 4 * 2 * 0.02 = 14.84.
        Assert.Equal(15f - 4 * 2 * Time.deltaTime, bed.position.y, 4);
    }

    [Fact]
    public void TypeOutsideTheRangeDropsThePreviousPrefabAgain()
    {
        Load("SampleScene");
        GameManager.item.Add(1);
        Frame();
        // Renaming the first copy means bowl(Clone) can only be found if type 7 dropped the bowl
        // again.
        GameObject.Find("bowl(Clone)").name = "first bowl";
        GameManager.item.Add(7);
        Frame();
        Assert.True(Loaded("bowl(Clone)"));
    }

    [Fact]
    public void EndTriggerShowsFinalScoreAndLoadsEndSceneTenSecondsLater()
    {
        Load("SampleScene");
        GameManager.score = 2;
        var manager = Find<GameManager>();
        Frame();
        Assert.Equal("Score: 2", manager.text.text);
        Trigger("EndTrigger", "OnTriggerEnter2D");
        Frame();
        Assert.False(manager.text.enabled);
        Assert.True(manager.finalScore.enabled);
        Assert.Equal("Final Score: 2", manager.finalScore.text);
        // 496 frames after the trigger, 9.92 seconds, the end scene is not there yet; by 506,
        // 10.12 seconds, it is.
        Frames(495);
        Assert.False(Loaded("EndBackground"));
        Frames(10);
        Assert.True(Loaded("EndBackground"));
        Load("SampleScene");
        // A fresh SampleScene starts with the final score hidden again.
        Assert.False(Find<GameManager>().finalScore.enabled);
    }

    [Fact]
    public void EndButtonSwapsTheBackground()
    {
        Load("EndScene");
        Find<EndSwitcher>().spriteChange();
        Assert.Equal("end", GameObject.Find("EndBackground").GetComponent<SpriteRenderer>().sprite.name);
    }
}
