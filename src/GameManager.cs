/*
 * Keeps the score and item queue as statics that other scripts edit directly, shows the score each
 * frame, and once endOfLevel is set shows the final score and leaves for EndScene.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class GameManager : MonoBehaviour
{
    public static int score;
    public static List<int> item = new List<int>() { };
    public Text text;
    public Text finalScore;
    public static bool endOfLevel;

    private void Start()
    {
        // Statics outlive scene loads, so the score and the end-of-level flag are reset on each Start.
        score = 0;
        endOfLevel = false;
        finalScore.enabled = false;
    }

    private void Update()
    {
        text.text = "Score: " + score;

        if (endOfLevel)
        {
            text.enabled = false;
            finalScore.enabled = true;
            finalScore.text = "Final Score: " + score;
            // Queued again every frame while the flag holds; the first call fires ten seconds
            // after it turns true.
            Invoke("changeScene", 10f);
        }
    }

    void changeScene()
    {
        SceneManager.LoadScene("EndScene");
    }

}
