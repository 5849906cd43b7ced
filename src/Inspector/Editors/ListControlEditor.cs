/*
 * Inspector editor for list controls: on start it caches the inspected target as a ListControl,
 * and all drawing is left to the base editor.
 */
using Inspector.UI;
using ListControl;

using UnityEngine;
namespace UIEditorStage.Inspector
{
    [CustomEditor(typeof(ListControl.ListControl))]
    [Autofac.Register(typeof(IEditor), "ListControlEditor")]
    public class ListControlEditor : Editor
    {
        private ListControl.ListControl _listControl;
        public override void OnStart()
        {
            base.OnStart();

            // The as cast leaves the field null for any other target type.
            _listControl = inspectorObject.TargetObject as ListControl.ListControl;
        }

        public override void OnInspectorGUI()
        {
            base.OnInspectorGUI();
        }
    }
}
