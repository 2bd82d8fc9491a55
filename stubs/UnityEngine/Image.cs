// Stand-in for Unity's UI Image.
namespace UnityEngine.UI;

public class Image : Component
{
    float fill;
    public float fillAmount { get => fill; set => fill = Math.Clamp(value, 0, 1); }
}
