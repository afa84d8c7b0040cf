// Stand-in for Unity's scenes: records the one asked for.
namespace UnityEngine.SceneManagement;

public record struct Scene(string name);

public static class SceneManager
{
    static Scene active;
    /// <summary>
    /// This takes effect at once, unlike Unity, which switches scenes on the next frame.
    /// </summary>
    public static void LoadScene(string sceneName) => active = new(sceneName);
    public static Scene GetActiveScene() => active;
}
