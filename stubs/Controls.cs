// Stand-ins for the list widget and the controls that the list builds on, with their skin suites. Nothing is drawn.
using System.Collections.Generic;
using Common._3dpControl;
using UICommon;
using UICommon._3dpControl;
using UnityEngine;

namespace OwnBuilt.UI
{
    public static class SetPropertyUtility
    {
        public static bool SetProperty<T>(ref T currentValue, T newValue)
        {
            if (EqualityComparer<T>.Default.Equals(currentValue, newValue))
                return false;
            currentValue = newValue;
            return true;
        }
    }
}

namespace OwnBuilt.UI.List
{
    // The list widget: its items stand under Viewport/Content, and its style says which of their parts show.
    public class List : MonoBehaviour
    {
        public enum Style
        {
            TitleContent,
            HeadTitleContent
        }

        private Style _currentStyle;

        public float Spacing { get; set; }

        private Transform Content => transform.Find("Viewport/Content");

        public Style CurrentStyle
        {
            get => _currentStyle;
            set
            {
                _currentStyle = value;
                for (int i = 0; i < Content.childCount; i++)
                    Content.GetChild(i).Find("Head").gameObject.SetActive(value == Style.HeadTitleContent);
            }
        }

        public GameObject AddOneListItem()
        {
            var item = AddChild(Content.gameObject, "Item");
            var text = AddChild(item, "Text");
            AddChild(text, "Title");
            AddChild(text, "Content");
            AddChild(item, "Head");
            AddChild(item, "Icon");
            return item;
        }

        public void RemoveOneListItem() => RemoveChildItemList(Content.childCount - 1);

        public void RemoveChildItemList(int index) => Content.GetChild(index).SetParent(null);

        internal static GameObject AddChild(GameObject parent, string name)
        {
            var child = new GameObject(name);
            child.transform.SetParent(parent.transform);
            return child;
        }
    }

    public class ListCreator
    {
        public GameObject Create()
        {
            var root = new GameObject("List");
            root.AddComponent<List>();
            List.AddChild(List.AddChild(root, "Viewport"), "Content");
            return root;
        }
    }
}

namespace ScrollviewControl
{
    public class ScrollviewControl : Control { }

    public class ScrollviewSkinSuite : SkinSuiteBase { }
}

namespace UnityText
{
    public class UnityText : Control { }
}

namespace UnityButton
{
    public class UnityButton : Control
    {
        public UnityText.UnityText TextControl;

        // A button's label is its child "Text".
        protected override void OnAwake() => TextControl = transform.Find("Text").gameObject.Mount<UnityText.UnityText>();
    }

    public class ButtonSkinDefine
    {
        public string Disable { get; set; }
        public string Highlight { get; set; }
        public string Pressed { get; set; }
        public string Normal { get; set; }
    }

    public class UnityButtonSkinSuite : SkinSuiteBase
    {
        public ButtonSkinDefine ButtonSkinDefine { get; } = new();
    }
}

namespace ImageControl
{
    public class ImageControl : Control { }

    public class ImageSkinDefine
    {
        public string AssetName { get; set; }
    }

    public class ImageSkinSuite : SkinSuiteBase
    {
        public ImageSkinDefine ImageSkinDefine { get; } = new();
    }
}
