// Plain stand-in of Unity's UI: the hearts' image.
namespace UnityEngine.UI;

public class Image : Component
{
}
