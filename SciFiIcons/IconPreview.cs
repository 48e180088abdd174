/*
 * Displays one sprite in its image and that sprite's name in its text label.
 */
using UnityEngine;
using UnityEngine.UI;

namespace SciFiIcons
{
    public class IconPreview : MonoBehaviour
    {
        [SerializeField] private Image _image;
        [SerializeField] private Text _text;
    
        public void SetIcon(Sprite sprite)
        {
            _image.sprite = sprite;
            _text.text = sprite?.name;
        }
    }
}
