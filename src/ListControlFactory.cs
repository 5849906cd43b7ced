/*
 * Builds list controls: Create makes the UI hierarchy, puts it on the UI layer and mounts it,
 * while Mount turns an existing template into a ListControl.
 */
using System;
using Common._3dpControl;
using OwnBuilt.UI;
using OwnBuilt.UI.List;
using ScrollviewControl;
using UICommon;
using UICommon._3dpControl;
using UnityButton;
using UnityEngine;
using UnityText;
using ImageControl;
using Common;

namespace ListControl
{
    [Autofac.Register(typeof(IControlFactory), "ListControl")]
    public class ListControlFactory : IControlFactory
    {
        public IControl Create()
        {
            var controlCreator = new ListCreator();
            var controlUi = controlCreator.Create();
            controlUi.SetLayerRecursively(LayerMask.NameToLayer("UI"));
            return Mount(controlUi);
        }

        public IControl Mount(GameObject controlTemplate)
        {
            if (controlTemplate == null)
            {
                throw new ArgumentNullException("controlTemplate");
            }
            // The scroll view is mounted first so the new ListControl can be linked to it, and
            // ListSkinSuite later reaches the scroll view through that link.
            var scrollviewControl = controlTemplate.Mount<ScrollviewControl.ScrollviewControl>();
            var control = controlTemplate.AddComponentAndInitialize<ListControl>();
            control.ScrollviewControl = scrollviewControl;
            return control;
        }
    }
}
