/*
 * Returns to the Menu scene whenever goToMenu is called.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class HowToSwitcher : MonoBehaviour
{
    public void goToMenu()
    {
        SceneManager.LoadScene("Menu");
    }
}
