/*
 * Scroll list control that keeps its item controls in step with a persisted row count. Changing
 * the count, deserializing and finishing start all run GenerateItems, which adds or trims items at
 * the end. It then walks the content hierarchy to mark the controls under inactive children as
 * internal. OnAwake caches the List component and content transform that every other member relies
 * on.
 */
using System;
using System.Collections.Generic;
using Common._3dpControl;
using Inspector.UI;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using OwnBuilt.UI;
using OwnBuilt.UI.List;
using ScrollviewControl;
using UICommon;
using UICommon._3dpControl;
using UnityEngine;
using HideInInspector = Inspector.UI.HideInInspectorAttribute;

namespace ListControl
{
    [UICommon.Serialize.DefaultValueClass]
    [Autofac.Register(typeof(IControl), "ListControl")]
    public class ListControl : Common._3dpControl.Control, IListNestedControlDeserialize, IDynamicControlSetter
    {
        public ScrollviewControl.ScrollviewControl ScrollviewControl;

        /// <summary>
        /// Persisted row count; deserialization writes it directly, bypassing RowNum's clamp, and
        /// OnDeserialized then reconciles the items.
        /// </summary>
        [Inspector.UI.HideInInspector]
        [JsonProperty]
        public int Row = 1;


        [Inspector.UI.InspectorLabel("样式")]
        public List.Style Style
        {
            get => _list.CurrentStyle;
            set
            {
                _list.CurrentStyle = value;
                RefreshControl(_content);
            }
        }

        /// <summary>
        /// Each direct child's controls become internal when the child is inactive and editable
        /// when it is active, so an active Icon and an inactive Head give false and true.
        /// </summary>
        void RefreshStyle(GameObject item)
        {
            for (int c = 0; c < item.transform.childCount; c++)
            {
                SetInternal(item.transform.GetChild(c).gameObject, !item.transform.GetChild(c).gameObject.activeSelf);
            }
        }
        



        //行数
        [InspectorLabel("行")]
        [Inspector.UI.Range(1, 50)]
        [JsonIgnore]
        public int RowNum
        {
            get { return Row; }
            set
            {
                // So 0 becomes 1 and 80 becomes 50.
                value = Mathf.Clamp(value, 1, 50);

                if (SetPropertyUtility.SetProperty(ref Row, value))
                    GenerateItems();
            }
        }
        // 总行数
        public int Count => ListItemList.Count;

        //项间隔距离
        [InspectorLabel("间距")]
        public float Spacing
        {
            get { return _list.Spacing; }
            set
            {
                _list.Spacing = value;
            }
        }

        public List<ListItemControl> ListItemList = new List<ListItemControl>();
        private Transform _content;//内循环hierarchy顶盘子直接子物体
        private List _list;
        protected override void OnAwake()
        {
            base.OnAwake();
            _list = transform.GetComponent<List>();
            _content = transform.Find("Viewport/Content");
        }

        public void AddOneItemList()
        {

            // The List component builds the raw item, and the mount factory attaches its controls
            // before it is recorded.
            GameObject item = new ListControlMountFactory().MountListItem(_list.AddOneListItem());
            var listItem = item.GetComponent<ListItemControl>();
            SetInternal(listItem.Button.TextControl.gameObject, true);//将textcontrol设置为true,不能操作，不然会报错

            ListItemList.Add(listItem);//Control add to ListItemList

        }

        public void RemoveOneItemList()
        {
            _list.RemoveOneListItem();
            // With no items, RemoveAt(-1) throws ArgumentOutOfRangeException after the List
            // removal has already run.
            ListItemList.RemoveAt(ListItemList.Count - 1);
        }

        internal void GenerateItems()
        {
            int rowNum = RowNum;
            if (Count > rowNum)
            {
                // Trims from the end so indexes stay valid: 5 items and 3 rows remove index 4,
                // then index 3, from both lists.
                for (int num = Count; num > rowNum; num--)
                {
                    int index = num - 1;

                    ListItemList.RemoveAt(index);

                    _list.RemoveChildItemList(index);
                }
            }
            else
            {
                for (int i = ListItemList.Count; i < rowNum; i++)
                {
                    AddOneItemList();
                }
            }
            RefreshControl(_content);
            // Reassigning runs the Style setter, which reapplies the current style and refreshes
            // the hierarchy again.
            Style = Style;
        }
        
        /// <summary>
        /// Walks depth first, so a deeper level can overwrite flags set for an ancestor, because
        /// SetInternal reaches inactive descendants too.
        /// </summary>
        private void RefreshControl(Transform content)
        {
            for (int c = 0; c < content.childCount; c++)
            {
                RefreshStyle(content.GetChild(c).gameObject);

                if (content.GetChild(c).childCount > 0)
                    RefreshControl(content.GetChild(c));

            }
        }

        public override void OnDeserialized()
        {
            base.OnDeserialized();

            GenerateItems();
        }

        protected override void OnAfterStart()
        {
            base.OnAfterStart();

            GenerateItems();
        }

        /// <summary>
        /// Pre-creates listCapacity items for the deserializer to fill; other member types get the
        /// current list unchanged.
        /// </summary>
        public System.Collections.IList OnListNestedControlDeserialize(System.Type memberType, string memberName, object existingList, int listCapacity, JArray jArray)
        {
            if (memberType == typeof(List<ListItemControl>))
            {
                for (int i = 0; i < listCapacity; i++)
                {
                    AddOneItemList();
                }
            }
            return ListItemList;
        }

        public void SetInternal(GameObject objControl, bool isInternal)
        {
            if (objControl == null)
                throw new ArgumentNullException("objControl");
            // Passing true includes controls on inactive objects.
            foreach (Control control in objControl.GetComponentsInChildren<Control>(true))
            {
                control.IsInternalControl = isInternal;
            }
        }
    }
}
