/*
 * Holds, by name, a list item's skin assets, which the item suite spreads over the button's
 * states, the icon and the head.
 */
namespace ListControl
{
    // 列表皮肤: the names of the skin assets that a list item's button, icon and head take
    public class ListSkinDefine
    {
        public string Normal { get; set; }
        public string Highlighted { get; set; }
        public string Disabled { get; set; }
        public string Default { get; set; }
        public string Head { get; set; }
    }
}
