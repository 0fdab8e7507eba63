// A stand-in for Unity's UI text: holds what it shows.
namespace UnityEngine.UI;

public class Text : Component
{
    public string text;
}
