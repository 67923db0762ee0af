//Stand-in for Unity's SceneManager: a load waits for the end of the step.
namespace UnityEngine.SceneManagement;

public record struct Scene(int buildIndex);

public static class SceneManager {
    /// <summary>
    /// Any index is taken here; Unity reports an error for one missing from the build settings.
    /// </summary>
    public static void LoadScene(int sceneBuildIndex) => Engine.next = sceneBuildIndex;
    public static Scene GetActiveScene() => new(Engine.index);
}
