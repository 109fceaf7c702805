/*
 * Loads the scene named SampleScene when goToPlay is called.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class AvoidSwitcher : MonoBehaviour
{
    public void goToPlay()
    {
        SceneManager.LoadScene("SampleScene");
    }
}
