// A plain stand-in for Unity's UI.
namespace UnityEngine.UI;

public class Slider : MonoBehaviour { public float maxValue, value; }
public class Image : MonoBehaviour { public Color color; }
