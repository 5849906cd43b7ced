/*
 * Attaches a ListItemControl to a newly created list item and mounts its button, title and content
 * texts, and head and icon images by fixed child paths, then puts the item on the UI layer.
 */
using UICommon;
using OwnBuilt.UI;
using ImageControl;
using UnityText;
using Common._3dpControl;
using UICommon._3dpControl;
using UnityButton;
using UnityEngine;

namespace ListControl
{
    class ListControlMountFactory
    {
        public GameObject MountListItem(GameObject item)
        {
            var listItemControl = item.AddComponentAndInitialize<ListItemControl>();
            listItemControl.Button = item.Mount<UnityButton.UnityButton>();
            // A missing child path makes Find return null, and the gameObject access then throws.
            listItemControl.TitleText = item.transform.Find("Text/Title").gameObject.Mount<UnityText.UnityText>();
            listItemControl.ContentText = item.transform.Find("Text/Content").gameObject.Mount<UnityText.UnityText>();

            var head = item.transform.Find("Head").gameObject;
            var icon = item.transform.Find("Icon").gameObject;

            // Head is mounted while active and is always left inactive afterward, whatever its
            // starting state.
            if(!head.activeSelf)
                head.SetActive(true);
            listItemControl.Head = head.Mount<ImageControl.ImageControl>();
            head.SetActive(false);
            
            listItemControl.Icon = icon.Mount<ImageControl.ImageControl>();

            item.SetLayerRecursively(LayerMask.NameToLayer("UI"));
            return item;

        }

    }
}
