// Stand-in for TextMeshPro's UI text: it holds the text that the HUD shows and, as a UI element does in Unity,
// gives its object a RectTransform. Not TextMeshPro's code; it renders nothing.
using UnityEngine;

namespace TMPro
{
    public class TextMeshProUGUI : MonoBehaviour
    {
        public string text;

        private void Awake()
        {
            if (gameObject.GetComponent<RectTransform>() == null)
            {
                gameObject.AddComponent<RectTransform>();
            }
        }
    }
}
