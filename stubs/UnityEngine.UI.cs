// Stand-in for Unity's UI components (UnityEngine.UI) and its Sprite: a button image holds the
// sprite that it shows.
namespace UnityEngine
{
    public class Sprite : Object { }
}

namespace UnityEngine.UI
{
    public class Image : Behaviour
    {
        public Sprite sprite;
    }

    public class Button : Behaviour { }
}
