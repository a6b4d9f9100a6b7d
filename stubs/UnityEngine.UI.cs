// A stand-in for the Unity engine's UI: it draws nothing.
namespace UnityEngine.UI;

public class RawImage : Component
{
    /// <summary>
    /// Starts transparent here; Unity's starts opaque white.
    /// </summary>
    public Color color;
}
