using System;
using Ixrorio.SimpleModel.Interfaces;

namespace Ixrorio.Views.Fern
{
    /// <summary>The shapes of the marker that shows where a dragged box would go.</summary>
    public enum MarkerStyle
    {
        Vertical,
        Horizontal,
        VerticalCenter,
        HorizontalCenter,
        Box,
        InsVer = VerticalCenter,
        InsHor = HorizontalCenter
    }

    /// <summary>The keys of the node tags the map view reads and writes.</summary>
    public static class Tags
    {
        public const string SiblingOfExternal = "SiblingOfExternal";
        public const string HeadingLocked = "HeadingLocked";
        public const string ImageWidth = "ImageWidth";
        public const string Orientation = "Orientation";
    }

    /// <summary>What is printed: every map, or the map of the selection.</summary>
    public enum PrintRange
    {
        Workspace,
        Map
    }

    /// <summary>How big the maps print.</summary>
    public enum PrintZoom
    {
        FitToPage,
        ActualSize,
        FitToWidth
    }

    /// <summary>How a map is laid out.</summary>
    public enum LayoutStyle
    {
        Normal,
        Context,
        Path,
        Compact
    }

    /// <summary>What the context and path layouts show besides the selection.</summary>
    [Flags]
    public enum LayoutOptions
    {
        None = 0,
        ShowAncestors = 1,
        ShowDescendants = 2,
        ShowChildren = 4,
        ShowParent = 8
    }

    /// <summary>Whether the map overview shows.</summary>
    public enum DisplayOption
    {
        Off,
        On,
        Auto
    }

    /// <summary>A number the user sets for the maps.</summary>
    public class MapSetting
    {
        public MapSetting(int value)
        {
            Value = value;
        }

        public int Value { get; set; }
    }

    /// <summary>The default spacing of the boxes of new maps.</summary>
    public static class MapSettings
    {
        public static readonly MapSetting NodeSpacing = new MapSetting(20);
        public static readonly MapSetting BranchSpacing = new MapSetting(40);
        public static readonly MapSetting LevelSpacing = new MapSetting(50);
    }

    /// <summary>The kind of box a "change box to" choice makes.</summary>
    public class ItemOptions
    {
        public NodeFlavor Flavor { get; set; }
        public string CustomGroup { get; set; }
        public string CustomType { get; set; }
    }
}
