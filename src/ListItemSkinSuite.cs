/*
 * Skin suite for list items that splits one list skin definition across three child skins. The
 * item root gets a button skin, and its Icon and Head children get image skins, all sharing this
 * suite's default identifier.
 */
using ImageControl;
using OwnBuilt.UI; using UnityButton;
using UICommon._3dpControl;
using UnityEngine;
namespace ListControl
{
    [Autofac.Register(typeof(UICommon._3dpControl.SkinSuiteBase), typeof(ListItemControl))]
    public class ListItemSkinSuite : SkinSuiteBase
    {
        public override string DefaultIdentifier { get; set; } = "f3c9f330-6559-485c-845b-3787fd6a0d43";
        public ListSkinDefine ListSkinDefine { get; set; } = new ListSkinDefine();

        /// <summary>
        /// The button skin's Pressed state reuses the highlighted asset, so pressed and highlighted
        /// rows look the same.
        /// </summary>
        protected override void OnApply(GameObject target)
        {
            //应用样式
            RegisterAsSkin(target, new UnityButtonSkinSuite()
            {
                DefaultIdentifier = DefaultIdentifier,
                ButtonSkinDefine =
                    {
                    Disable=ListSkinDefine.Disabled,
                    Highlight = ListSkinDefine.Highlighted,
                    Pressed = ListSkinDefine.Highlighted,
                    Normal = ListSkinDefine.Normal
                }
            }) ;

         
            // Icon takes the Default asset and Head the Head asset; if either child is missing,
            // Find returns null and the gameObject access throws.
            GameObject icon = target.transform.Find("Icon").gameObject;
            RegisterAsSkin(icon, new ImageControl.ImageSkinSuite()
            {
                DefaultIdentifier = DefaultIdentifier,
                ImageSkinDefine ={
                    AssetName = ListSkinDefine.Default
                }
            });


            GameObject head = target.transform.Find("Head").gameObject;
            RegisterAsSkin(head, new ImageControl.ImageSkinSuite()
            {
                DefaultIdentifier = DefaultIdentifier,
                ImageSkinDefine = {
                    AssetName = ListSkinDefine.Head
                }
            }) ;
            
        }
    }
}
