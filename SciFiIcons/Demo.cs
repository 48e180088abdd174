/*
 * Shows a chosen set of sprites as a grid of previews. At startup the container's first child
 * becomes a hidden template, the dropdown gets one option per set, and set 0 is shown. ChangeSet
 * sets the background, resizes the pool of cloned previews to the set's icon count, then assigns
 * the sprites in order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

namespace SciFiIcons
{
    public class Demo : MonoBehaviour
    {
        [Serializable]
        public class IconSet
        {
            public string Name;
            public Color BackgroundColor;
            public Sprite BackgroundImage;
            public List<Sprite> Icons;
        }
    
        [SerializeField] private List<IconSet> _iconSets;
        [SerializeField] private Image _background;
        [SerializeField] private Transform _container;
        [SerializeField] private Dropdown _dropdown;
    
        private readonly List<IconPreview> _previews = new List<IconPreview>();
    
        private IconPreview _iconTemplate;
        private int _setIndex;
    
        private void Awake()
        {
            // The container's first child is the template; it needs an IconPreview and stays
            // hidden, serving only as the clone source.
            _iconTemplate = _container.GetChild(0).GetComponent<IconPreview>();
            _iconTemplate.gameObject.SetActive(false);
    
            _dropdown.options = _iconSets.Select(e => new Dropdown.OptionData(e.Name)).ToList();
            _dropdown.value = 0;
            ChangeSet(0);
        }
    
        public void ChangeSet(int setIndex)
        {
            _setIndex = setIndex;
            var set = _iconSets[_setIndex];
    
            _background.color = set.BackgroundColor;
            _background.sprite = set.BackgroundImage;
            
            // Clones are reused across sets; for example, going from 12 icons to 8 keeps 8 and the
            // next loop destroys 4.
            for (var i = _previews.Count; i < set.Icons.Count; i++)
            {
                var preview = Instantiate(_iconTemplate, _container);
                preview.gameObject.SetActive(true);
                _previews.Add(preview);
            }
    
            // Walks backward so RemoveAt never shifts an index still to be visited.
            for (var i = _previews.Count - 1; i >= set.Icons.Count; i--)
            {
                Destroy(_previews[i].gameObject);
                _previews.RemoveAt(i);
            }
            
            for (int i = 0; i < set.Icons.Count; i++)
            {
                _previews[i].SetIcon(set.Icons[i]);
            }
        }
    }
}
