// The start: does the UI editor's part for the list control, on a saved list (a JSON file), and prints the result.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using Common;
using Common._3dpControl;
using Inspector.UI;
using ListControl;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using UICommon._3dpControl;
using UnityEngine;

namespace Example
{
    /// <summary>
    /// Also the tests' way into the plug-in: they import Resolve statically and build every class
    /// through it.
    /// </summary>
    public static class Program
    {
        // The editor's container: the plug-in's class registered under that service and key.
        public static T Resolve<T>(object key) => (T)Activator.CreateInstance(typeof(ListControlFactory).Assembly.GetTypes().Single(type =>
            type.GetCustomAttribute<Autofac.RegisterAttribute>() is { } register && register.Service == typeof(T) && register.Key.Equals(key)));

        public static void Main(string[] args)
        {
            // args[0] is the path of the saved list; run without an argument, this line throws
            // IndexOutOfRangeException.
            var saved = JObject.Parse(File.ReadAllText(args[0]));

            // Resolve scans every type in the assembly that holds ListControlFactory, and Single
            // throws unless exactly one type carries a Register attribute with this service and
            // key; each call builds a new instance with the parameterless constructor.
            var info = Resolve<IControlInfo>("ListControlInfo");
            var catalog = info.GetType().GetCustomAttribute<ControlCatalogAttribute>();
            var thumbnail = info.ThumbnailTexture;
            Console.WriteLine($"palette: {info.ControlName} ({info.Tooltip}), type {info.Type}, catalog {catalog.Type}/{catalog.controlType}, thumbnail {thumbnail.name} {thumbnail.width}x{thumbnail.height}");

            // Loaded as the editor's loader does, then the first frame.
            var list = (ListControl.ListControl)Resolve<IControlFactory>("ListControl").Create();
            // The saved Row, Style and Spacing are set before the items are loaded; OnDeserialized
            // then brings the item count to Row, so a file with three items and Row 2 ends with
            // two, as the loading test shows.
            list.Row = (int)saved["Row"];
            list.Style = saved["Style"].ToObject<OwnBuilt.UI.List.List.Style>();
            list.Spacing = (float)saved["Spacing"];
            var items = (JArray)saved["ListItemList"];
            list.OnListNestedControlDeserialize(typeof(List<ListItemControl>), "ListItemList", list.ListItemList, items.Count, items);
            list.OnDeserialized();
            list.Start();

            // Keyed by the control's type, this is the list's own suite; in the tests it leaves a
            // Scrollview suite registered on the list's object.
            Resolve<SkinSuiteBase>(typeof(ListControl.ListControl)).Apply(list.gameObject);
            foreach (var item in list.ListItemList)
            {
                // Resolve makes a fresh suite for each item, and each suite gets its own copy of
                // the saved Skin, deserialized anew.
                var suite = (ListItemSkinSuite)Resolve<SkinSuiteBase>(typeof(ListItemControl));
                suite.ListSkinDefine = saved["Skin"].ToObject<ListSkinDefine>();
                suite.Apply(item.gameObject);
            }

            // Shown is filled only by OnInspectorGUI, which clears it first, so that call must
            // come after the target is set.
            var editor = (Editor)Resolve<IEditor>("ListControlEditor");
            editor.inspectorObject = new InspectorObject { TargetObject = list };
            editor.OnStart();
            editor.OnInspectorGUI();
            Console.WriteLine("inspector: " + string.Join(", ", editor.Shown));
            Print(list.transform, "");
        }

        /// <summary>
        /// Walks the tree depth-first, indenting two spaces per level, and names each object's
        /// controls and the skin suite registered for exactly that object, as JSON.
        /// </summary>
        static void Print(Transform transform, string indent)
        {
            var node = transform.gameObject;
            var controls = node.GetComponents<Control>().Select(c => c.GetType().Name + (c.IsInternalControl ? " (internal)" : ""));
            var skin = SkinSuiteBase.SkinOf(node);
            Console.WriteLine($"{indent}{node.name}, layer {node.layer}{(node.activeSelf ? "" : ", hidden")} [{string.Join(", ", controls)}]"
                + (skin == null ? "" : $" skin {skin.GetType().Name} {JsonConvert.SerializeObject(skin)}"));
            for (int i = 0; i < transform.childCount; i++)
                Print(transform.GetChild(i), indent + "  ");
        }
    }
}
