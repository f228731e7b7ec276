// Stand-in for Unity's UI components: nothing is drawn; the host's text renderer reads them.
namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text = "";
    }

    public class Image : Behaviour
    {
    }
}
