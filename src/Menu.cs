/*
 * Switches scenes by build index: Play loads scene 1 and OmMenu loads scene 0.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Menu : MonoBehaviour
{
    public GameObject PlayButton;
    public void Play()
    {
        print("Кнопка Play нажата");
        SceneManager.LoadScene(1);
    }
    
    public void OmMenu()
    {
        print("Кнопка Play нажата");
        SceneManager.LoadScene(0);
    }
}
