// Stand-in for Unity's UI and scene manager: only what the game's scripts use.
namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text;
    }

    public class Image : Component
    {
        public Sprite sprite;
    }

    public struct SpriteState
    {
        public Sprite highlightedSprite, pressedSprite;
    }

    public class Button : Component
    {
        public SpriteState spriteState;
    }

    public class ScrollRect : Component
    {
        public float verticalNormalizedPosition;
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name;
    }

    // Scenes hold nothing here: loading one leaves no object of the old one.
    public static class SceneManager
    {
        static Scene active;
        public static Scene GetActiveScene() => active;

        public static void LoadScene(string name)
        {
            // Drops objects at once, with no OnDisable; Unity loads next frame.
            GameObject.all.Clear();
            active.name = name;
        }
    }
}
