// Stand-in for the Unity engine: LoadScene keeps the scene asked for, and the start loads it.
namespace UnityEngine.SceneManagement;

public static class SceneManager
{
    public static int sceneToLoad = -1;

    public static void LoadScene(int sceneBuildIndex)
    {
        sceneToLoad = sceneBuildIndex;
    }
}
