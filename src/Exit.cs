/*
 * Logs a message, then quits the application when Quit is called.
 */
using UnityEngine;

public class Exit : MonoBehaviour
{
  public void Quit()
    {
        Debug.Log("Произведён Выход");
        Application.Quit();
    }
}
