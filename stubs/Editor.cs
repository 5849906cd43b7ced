// Stand-in for the UI editor that loads the control, as the control sees it. Nothing is drawn.
using System;
using System.Buffers.Binary;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using Common._3dpControl;
using Newtonsoft.Json.Linq;
using UnityEngine;

namespace Autofac
{
    public class RegisterAttribute : Attribute
    {
        public RegisterAttribute(Type service, object key) => (Service, Key) = (service, key);

        public Type Service { get; }
        public object Key { get; }
    }
}

namespace Common
{
    public interface IControlInfo
    {
        string Type { get; }
        Texture2D ThumbnailTexture { get; }
        string Tooltip { get; }
        string ControlName { get; }
    }

    public class ControlCatalogAttribute : Attribute
    {
        public enum CatalogType { Other }
        public enum ControlType { Inner }

        public CatalogType Type { get; set; }
        public ControlType controlType { get; set; }
    }

    public static class ResourceLoader
    {
        // Resources/Thumbnails/<type>.png beside the assembly.
        public static Texture2D GetThumbnail(string type)
        {
            var png = File.ReadAllBytes(Path.Combine(AppContext.BaseDirectory, "Resources", "Thumbnails", type + ".png"));
            return new Texture2D { name = type, width = BinaryPrimitives.ReadInt32BigEndian(png.AsSpan(16)), height = BinaryPrimitives.ReadInt32BigEndian(png.AsSpan(20)) };
        }
    }
}

namespace Common._3dpControl
{
    public interface IControl { }

    public class Control : MonoBehaviour, IControl
    {
        public bool IsInternalControl { get; set; }

        public override void Awake() => OnAwake();
        public override void Start() => OnAfterStart();
        protected virtual void OnAwake() { }
        protected virtual void OnAfterStart() { }
        public virtual void OnDeserialized() { }
    }
}

namespace UICommon
{
    public interface IListNestedControlDeserialize
    {
        System.Collections.IList OnListNestedControlDeserialize(Type memberType, string memberName, object existingList, int listCapacity, JArray jArray);
    }

    public interface IDynamicControlSetter { }

    public static class GameObjectExtensions
    {
        public static T AddComponentAndInitialize<T>(this GameObject gameObject) where T : Control, new() => gameObject.AddComponent<T>();

        public static T Mount<T>(this GameObject gameObject) where T : Control, new() => gameObject.AddComponentAndInitialize<T>();

        public static void SetLayerRecursively(this GameObject gameObject, int layer)
        {
            foreach (var transform in gameObject.GetComponentsInChildren<Transform>(true))
                transform.gameObject.layer = layer;
        }
    }
}

namespace UICommon.Serialize
{
    public class DefaultValueClassAttribute : Attribute { }
}

namespace UICommon._3dpControl
{
    public interface IControlFactory
    {
        IControl Create();
        IControl Mount(GameObject controlTemplate);
    }

    public abstract class SkinSuiteBase
    {
        private static readonly Dictionary<GameObject, SkinSuiteBase> Skins = new();

        public virtual string DefaultIdentifier { get; set; }

        public void Apply(GameObject target) => OnApply(target);

        protected virtual void OnApply(GameObject target) { }

        protected void RegisterAsSkin(GameObject target, SkinSuiteBase suite)
        {
            Skins[target] = suite;
            suite.Apply(target);
        }

        public static SkinSuiteBase SkinOf(GameObject target) => Skins.GetValueOrDefault(target);
    }
}

namespace Inspector.UI
{
    public class HideInInspectorAttribute : Attribute { }

    public class InspectorLabelAttribute : Attribute
    {
        public InspectorLabelAttribute(string label) => Label = label;

        public string Label { get; }
    }

    public class RangeAttribute : Attribute
    {
        public RangeAttribute(int min, int max) { }
    }

    public class CustomEditorAttribute : Attribute
    {
        public CustomEditorAttribute(Type type) { }
    }

    public class InspectorObject
    {
        public object TargetObject;
    }

    public interface IEditor { }

    public class Editor : IEditor
    {
        public InspectorObject inspectorObject { get; set; }

        // What the last OnInspectorGUI showed: "label: value", a line a member.
        public List<string> Shown { get; } = new();

        public virtual void OnStart() { }

        public virtual void OnInspectorGUI()
        {
            Shown.Clear();
            var target = inspectorObject.TargetObject;
            foreach (var property in target.GetType().GetProperties())
            {
                var label = property.GetCustomAttribute<InspectorLabelAttribute>();
                if (label != null && !property.IsDefined(typeof(HideInInspectorAttribute)))
                    Shown.Add(label.Label + ": " + property.GetValue(target));
            }
        }
    }
}
