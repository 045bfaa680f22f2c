// Stand-in for the game engine's UI components (UnityEngine.UI): what an image, a text and a slider
// hold, with nothing drawn.
namespace UnityEngine.UI
{
    public class Image : Component
    {
        public Sprite sprite;

        public Color color = new Color(1f, 1f, 1f, 1f);

        // Blank sprites have no size to take, so the rectangle stays as it is.
        public void SetNativeSize()
        {
        }
    }

    public class Text : Component
    {
        public string text = "";
    }

    public class Slider : Component
    {
        public float value;
    }
}
