/*
 * Checks the list control end to end on the stub engine, getting every class through
 * Program.Resolve as the example does. Create builds a list with its factory and by default runs
 * Start, after which one item exists; the loading test skips Start so it can run the loader's
 * steps itself. Item counts are always checked twice, on the control and on the children under
 * Viewport/Content, so the two must stay in step. Skins are read back from the static registry
 * that suites fill as they apply.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Common;
using Inspector.UI;
using ListControl;
using Newtonsoft.Json.Linq;
using OwnBuilt.UI.List;
using UICommon._3dpControl;
using UnityEngine;
using Xunit;
using static Example.Program;

public class ListControlTests
{
    static ListControl.ListControl Create(bool start = true)
    {
        var list = (ListControl.ListControl)Resolve<IControlFactory>("ListControl").Create();
        if (start)
            list.Start();
        return list;
    }

    static void AssertItems(ListControl.ListControl list, int count) =>
        Assert.Equal((count, count), (list.Count, list.transform.Find("Viewport/Content").childCount));

    [Fact]
    public void PaletteEntryNamesTheListWithItsThumbnail()
    {
        var info = Resolve<IControlInfo>("ListControlInfo");
        var catalog = info.GetType().GetCustomAttribute<ControlCatalogAttribute>();
        // The expected tuple pairs each value with its source: type, name, tooltip, the catalog as
        // Type/controlType, and the thumbnail width that ResourceLoader reads from the PNG header.
        Assert.Equal(("ListControl", "列表", "列表控件", "Other/Inner", 64), (info.Type, info.ControlName, info.Tooltip, $"{catalog.Type}/{catalog.controlType}", info.ThumbnailTexture.width));
    }

    [Fact]
    public void CreateThenStartMountsOneItemWithItsPartsOnTheUiLayer()
    {
        var list = Create();
        AssertItems(list, 1);
        var item = list.ListItemList[0];
        var parts = new Component[] { item.Button, item.TitleText, item.ContentText, item.Head, item.Icon };
        Assert.Equal(new[] { "Item", "Title", "Content", "Head", "Icon" }, parts.Select(p => p.gameObject.name));
        Assert.False(item.Head.gameObject.activeSelf);
        // Layer 5 is UI in the stub's LayerMask table; passing true includes the hidden Head, so
        // every part is checked, shown or not.
        Assert.All(list.gameObject.GetComponentsInChildren<Transform>(true), t => Assert.Equal(5, t.gameObject.layer));
    }

    [Fact]
    public void MountPutsTheControlsOnTheTemplateAndRefusesNull()
    {
        var template = new ListCreator().Create();
        var list = (ListControl.ListControl)new ListControlFactory().Mount(template);
        // Mount uses the template object itself instead of building a new one, and the
        // ScrollviewControl already on it becomes the list's.
        Assert.Equal(template, list.gameObject);
        Assert.Same(template.GetComponent<ScrollviewControl.ScrollviewControl>(), list.ScrollviewControl);
        Assert.Throws<ArgumentNullException>(() => new ListControlFactory().Mount(null));
    }

    [Fact]
    public void RowsFollowAddRemoveAndRowNumWithinOneToFifty()
    {
        var list = Create();
        list.AddOneItemList();
        list.RemoveOneItemList();
        AssertItems(list, 1);
        // RowNum is kept within 1 to 50: 4 and then 2 add and remove items, 0 leaves one item and
        // 51 gives fifty.
        foreach (var (rowNum, count) in new[] { (4, 4), (2, 2), (0, 1), (51, 50) })
        {
            list.RowNum = rowNum;
            AssertItems(list, count);
        }
    }

    [Fact]
    public void StyleShowsTheHeadAndOnlyHiddenPartsAreInternal()
    {
        var list = Create();
        var widget = list.GetComponent<List>();
        var item = list.ListItemList[0];
        list.Spacing = 8;
        list.Style = List.Style.HeadTitleContent;
        // Spacing and style pass through to the widget, and Head is internal exactly while it is
        // hidden; Icon, which stays shown, is never internal.
        Assert.Equal((8f, List.Style.HeadTitleContent, true, false), (widget.Spacing, widget.CurrentStyle, item.Head.gameObject.activeSelf, item.Head.IsInternalControl));
        list.Style = List.Style.TitleContent;
        Assert.Equal((false, true, false), (item.Head.gameObject.activeSelf, item.Head.IsInternalControl, item.Icon.IsInternalControl));
        Assert.Throws<ArgumentNullException>(() => list.SetInternal(null, true));
    }

    [Fact]
    public void LoadingCreatesTheSavedItemsThenBringsThemToRow()
    {
        var list = Create(start: false);
        var saved = new JArray(1, 2, 3);
        // A member other than ListItemList gets a new, empty list; ListItemList gets the same list
        // object back, with one item per saved element.
        Assert.Empty(list.OnListNestedControlDeserialize(typeof(List<int>), "Numbers", null, 3, saved));
        Assert.Same(list.ListItemList, list.OnListNestedControlDeserialize(typeof(List<ListItemControl>), "ListItemList", list.ListItemList, 3, saved));
        AssertItems(list, 3);
        // OnDeserialized brings the three loaded items down to the Row of 2.
        list.Row = 2;
        list.OnDeserialized();
        AssertItems(list, 2);
    }

    [Fact]
    public void SkinSuitesSkinTheScrollviewAndEachItemsParts()
    {
        var list = Create();
        var item = list.ListItemList[0];
        Resolve<SkinSuiteBase>(typeof(ListControl.ListControl)).Apply(list.gameObject);
        Assert.IsType<ScrollviewControl.ScrollviewSkinSuite>(SkinSuiteBase.SkinOf(list.gameObject));

        var suite = (ListItemSkinSuite)Resolve<SkinSuiteBase>(typeof(ListItemControl));
        suite.DefaultIdentifier = "id";
        suite.ListSkinDefine = new ListSkinDefine { Normal = "n", Highlighted = "h", Disabled = "d", Default = "i", Head = "hd" };
        suite.Apply(item.gameObject);
        var button = (UnityButton.UnityButtonSkinSuite)SkinSuiteBase.SkinOf(item.gameObject);
        var icon = (ImageControl.ImageSkinSuite)SkinSuiteBase.SkinOf(item.Icon.gameObject);
        var head = (ImageControl.ImageSkinSuite)SkinSuiteBase.SkinOf(item.Head.gameObject);
        var skin = button.ButtonSkinDefine;
        // Disabled maps to Disable, Highlighted to both Highlight and Pressed, Default to the
        // icon's asset and Head to the head's, and the item suite's DefaultIdentifier reaches both
        // the button suite and the head suite.
        Assert.Equal(("d", "h", "h", "n", "i", "hd", "id", "id"), (skin.Disable, skin.Highlight, skin.Pressed, skin.Normal, icon.ImageSkinDefine.AssetName, head.ImageSkinDefine.AssetName, button.DefaultIdentifier, head.DefaultIdentifier));
    }

    [Fact]
    public void InspectorShowsTheLabelledMembersButNotRow()
    {
        var list = Create();
        list.Spacing = 3;
        var editor = (Editor)Resolve<IEditor>("ListControlEditor");
        editor.inspectorObject = new InspectorObject { TargetObject = list };
        editor.OnStart();
        editor.OnInspectorGUI();
        // Each entry is the label, a colon and the value's ToString, so a Spacing of 3f shows as 3
        // and the default style shows by its enum name.
        Assert.Equal(new[] { "样式: TitleContent", "行: 1", "间距: 3" }, editor.Shown);
    }
}
