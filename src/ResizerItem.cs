/*
 * One resize preset: its slot index, menu label, visibility, width and height bounds in pixels,
 * file name prefix and suffix, and output subfolder.
 */
using System;

namespace QuickResizer
{
    public class ResizerItem
    {
        public int Index { get; set; }
        public string Name { get; set; }
        public bool Show { get; set; }
        public int Width { get; set; }
        public int Height { get; set; }
        public string Prefix { get; set; }
        public string Suffix { get; set; }
        public string SubFolder { get; set; }
    }
}
