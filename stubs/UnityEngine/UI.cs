// Stand-in of Unity's UI (not the engine): Graphic, Image, Text, Button and Mask, as the game's
// scripts use them. Nothing is drawn.
namespace UnityEngine.UI
{
    public class Graphic : MonoBehaviour
    {
        public Color color = Color.white;
        float fadeFrom = 1f, fadeTo = 1f, fadeDuration;
        double fadeStart;

        /// <summary>Moves the drawn alpha to the target over the duration (in game time).</summary>
        public void CrossFadeAlpha(float alpha, float duration, bool ignoreTimeScale)
        {
            fadeFrom = drawnAlpha;
            fadeTo = alpha;
            fadeDuration = duration;
            fadeStart = EngineHost.time;
        }

        /// <summary>STAND-IN ONLY: the alpha that CrossFadeAlpha has reached now.</summary>
        public float drawnAlpha
        {
            get
            {
                double t = fadeDuration <= 0 ? 1 : (EngineHost.time - fadeStart) / fadeDuration;
                return t >= 1 ? fadeTo : fadeFrom + (fadeTo - fadeFrom) * (float)t;
            }
        }
    }

    public class Image : Graphic
    {
        public Sprite sprite;
        float fill = 1f;

        /// <summary>Kept within 0..1, as in Unity.</summary>
        public float fillAmount { get { return fill; } set { fill = System.Math.Clamp(value, 0f, 1f); } }
    }

    public class Text : Graphic
    {
        public string text;
    }

    public class Button : MonoBehaviour
    {
        public bool interactable = true;
    }

    public class Mask : MonoBehaviour { }
}
