// Stand-in for the Unity engine's UI components (not the engine): values only, nothing drawn.
namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text { get; set; }
    }

    public class Image : Behaviour
    {
        float fill = 1;

        public float fillAmount { get => fill; set => fill = Mathf.Clamp(value, 0, 1); }
    }

    public class Slider : Behaviour
    {
        float current;

        public float minValue { get; set; }
        public float maxValue { get; set; } = 1;
        public float value { get => current; set => current = Mathf.Clamp(value, minValue, maxValue); }
    }

    /// <summary>Its value stays within 0..1, as the arrow logic relies on.</summary>
    public class Scrollbar : Behaviour
    {
        float current;

        public float value { get => current; set => current = Mathf.Clamp(value, 0, 1); }
    }
}
