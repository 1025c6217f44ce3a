// Stand-in for Unity's scene manager (UnityEngine.SceneManagement): a load replaces the open
// scene's objects at the next frame with those that the host builds for that name.
using Stubs;

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name;
    }

    public static class SceneManager
    {
        public static void LoadScene(string sceneName)
        {
            Engine.next = sceneName;
        }

        public static Scene GetActiveScene()
        {
            return new Scene { name = Engine.scene };
        }
    }
}
