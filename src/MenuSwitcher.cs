/*
 * Offers three public methods, each loading one scene by name: Story, HowTo or Credits.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class MenuSwitcher : MonoBehaviour
{
    public void goToStory()
    {
        SceneManager.LoadScene("Story");
    }
    public void loadHowTo()
    {
        SceneManager.LoadScene("HowTo");
    }

    public void goToCredits()
    {
        SceneManager.LoadScene("Credits");
    }
}
