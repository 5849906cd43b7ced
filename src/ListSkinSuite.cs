/*
 * Skin suite for the list control itself: applying it only registers a plain scroll view skin on
 * the linked scroll view, so the factory must already have set ScrollviewControl.
 */
using OwnBuilt.UI;
using UICommon._3dpControl;
using UnityEngine;
using ScrollviewControl;
namespace ListControl
{
    [Autofac.Register(typeof(UICommon._3dpControl.SkinSuiteBase), typeof(ListControl))]
    public class ListSkinSuite : SkinSuiteBase
    {
        public override string DefaultIdentifier { get; set; } = "f3c9f330-6559-485c-845b-3787fd6a0d43";
        public ListSkinDefine ListSkinDefine { get; set; } = new ListSkinDefine();

        protected override void OnApply(GameObject target)
        {
            ListControl listControl = target.GetComponent<ListControl>();

            RegisterAsSkin(listControl.ScrollviewControl.gameObject, new ScrollviewSkinSuite());

        }
    }
}
