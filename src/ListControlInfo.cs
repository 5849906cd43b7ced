/*
 * Catalog entry for the list control, listed as an inner control of the other category; its type
 * key, which also selects its thumbnail, is the fixed string ListControl.
 */
using System;
using Common;
using UnityEngine;
namespace ListControl
{
    [ControlCatalogAttribute(
        Type = ControlCatalogAttribute.CatalogType.Other,
        controlType = ControlCatalogAttribute.ControlType.Inner)]
    [Autofac.Register(typeof(IControlInfo), "ListControlInfo")]
    public class ListControlInfo : IControlInfo
    {
        public const string ControlType = "ListControl";

        public string Type
        {
            get
            {
                return ControlType;
            }
        }

        public Texture2D ThumbnailTexture
        {
            get
            {
                return ResourceLoader.GetThumbnail(this.Type);
            }
        }

        public string Tooltip
        {
            get
            {
                // Tooltip and display name are fixed Chinese labels meaning list control and list.
                return "列表控件";
            }
        }

        public string ControlName
        {
            get
            {
                return "列表";
            }
        }
    }
}
