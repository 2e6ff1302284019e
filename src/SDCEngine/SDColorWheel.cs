/*
 * Holds a fixed table of 51 named colors, hands them out by index, and maps a color back to its
 * name. A wheel is built for a given number of items, and init records whether that number is 20
 * or more. getColor then either walks the table in order or, for smaller sizes, doubles low
 * indexes so consecutive picks land two entries apart. NameOf works on the static table alone and
 * needs no instance.
 */
using System.Linq;
using System.Drawing;
using System.Collections.Generic;

namespace SDCEngine
{
    // http://en.wikipedia.org/wiki/List_of_colors_(alphabetical)

    public class SDColorWheel
    {
        /// <summary>
        /// Reset to 0 on every init call.
        /// </summary>
        protected int colorIndex;

        /// <summary>
        /// True when the wheel was set up for 20 or more items. It decides whether getColor steps
        /// through low indexes one entry at a time or two at a time.
        /// </summary>
        protected bool fineGrained;

        /// <summary>
        /// Shared by all wheels. getColor picks entries by position, so reordering or inserting
        /// entries changes which color each index gets. Keys must stay unique, because the
        /// collection initializer adds each pair and throws on a repeated key.
        /// </summary>
        public static readonly Dictionary<string, Color> SDColors = new Dictionary<string, Color>
        {
            { "pure bright white",     Color.FromArgb(0xFF, 0xFF, 0xFF, 0xFF) },
            { "bright yellow",  Color.FromArgb(0xFF, 0xFF, 0xF8, 0xAC) },
            { "yellow",         Color.FromArgb(0xFF, 0xF4, 0xDC, 0x2A) },
            { "gold",           Color.FromArgb(0xFF, 0xFF, 0xC0, 0x20) },
            { "rosé gold",      Color.FromArgb(0xFF, 0xFF, 0xA0, 0x10) },
            { "orange",         Color.FromArgb(0xFF, 0xF0, 0x84, 0x00) },
            { "orange red",     Color.FromArgb(0xFF, 0xF8, 0x54, 0x00) },
            { "red",            Color.FromArgb(0xFF, 0xF0, 0x00, 0x00) },
            { "purple red",     Color.FromArgb(0xFF, 0xD4, 0x00, 0x40) },
            { "purple",         Color.FromArgb(0xFF, 0xB8, 0x00, 0x60) },
            { "magenta",        Color.FromArgb(0xFF, 0xD0, 0x00, 0x7C) },
            { "lilac",          Color.FromArgb(0xFF, 0xC4, 0x18, 0x98) },
            { "violet",         Color.FromArgb(0xFF, 0xAC, 0x00, 0xB4) },
            { "blue violet",    Color.FromArgb(0xFF, 0x94, 0x00, 0xE0) },
            { "usambara",       Color.FromArgb(0xFF, 0x70, 0x00, 0xC0) },
            { "dark blue",      Color.FromArgb(0xFF, 0x18, 0x00, 0x94) },
            { "blue",           Color.FromArgb(0xFF, 0x20, 0x00, 0xB4) },
            { "aqua marine",    Color.FromArgb(0xFF, 0x28, 0x50, 0xCC) },
            { "sea blue",       Color.FromArgb(0xFF, 0x20, 0x70, 0xE0) },
            { "light sea blue", Color.FromArgb(0xFF, 0x18, 0x98, 0xE8) },
            { "bright cyan",    Color.FromArgb(0xFF, 0x20, 0xB4, 0xC0) },
            { "cyan green",     Color.FromArgb(0xFF, 0x18, 0xAC, 0x90) },
            { "dark cyan",      Color.FromArgb(0xFF, 0x20, 0xA0, 0x60) },
            { "dark green",     Color.FromArgb(0xFF, 0x28, 0x88, 0x20) },
            { "forest green",   Color.FromArgb(0xFF, 0x40, 0xAC, 0x00) },
            { "grass green",    Color.FromArgb(0xFF, 0x4C, 0xC4, 0x18) },
            { "green",          Color.FromArgb(0xFF, 0x58, 0xDC, 0x28) },
            { "bright green",   Color.FromArgb(0xFF, 0x90, 0xEC, 0x60) },
            { "bright lime",    Color.FromArgb(0xFF, 0xAC, 0xE8, 0x4C) },
            { "bright olive",   Color.FromArgb(0xFF, 0xC8, 0xDC, 0x40) },
            { "olive",          Color.FromArgb(0xFF, 0xB8, 0xC0, 0x00) },
            { "dark gold",      Color.FromArgb(0xFF, 0xEC, 0xB4, 0x00) },
            { "clay",           Color.FromArgb(0xFF, 0xDC, 0x90, 0x28) },
            { "dark orange",    Color.FromArgb(0xFF, 0xD0, 0x68, 0x00) },
            { "maroon",         Color.FromArgb(0xFF, 0xB8, 0x34, 0x18) },
            { "dark red",       Color.FromArgb(0xFF, 0xA4, 0x00, 0x00) },
            { "dark earth",     Color.FromArgb(0xFF, 0xAC, 0x40, 0x20) },
            { "earth",          Color.FromArgb(0xFF, 0xB4, 0x64, 0x3A) },
            { "warm gray",      Color.FromArgb(0xFF, 0xA0, 0x7C, 0x70) },
            { "light gray",     Color.FromArgb(0xFF, 0x98, 0x8C, 0x88) },
            { "gray",           Color.FromArgb(0xFF, 0x88, 0x88, 0x88) },
            { "shaded gray",    Color.FromArgb(0xFF, 0x5C, 0x54, 0x60) },
            { "cold gray",      Color.FromArgb(0xFF, 0x64, 0x5C, 0x78) },
            { "grey violet",    Color.FromArgb(0xFF, 0x70, 0x4C, 0x84) },
            { "lilac grey",     Color.FromArgb(0xFF, 0x84, 0x68, 0x90) },
            { "lavender grey",  Color.FromArgb(0xFF, 0xAC, 0x8C, 0xB4) },
            { "lavender",       Color.FromArgb(0xFF, 0xC4, 0x98, 0xD0) },
            { "light lavender", Color.FromArgb(0xFF, 0xD8, 0xC4, 0xE4) },
            { "gainsboro",      Color.FromArgb(0xFF, 0xF8, 0xE4, 0xEC) },
            { "beige",          Color.FromArgb(0xFF, 0xE4, 0xD4, 0xCC) },
            { "stdwhite",       Color.FromArgb(0xFF, 0xDC, 0xDC, 0xDC) },

        };

        public SDColorWheel(int size)
        {
            // Setup lives in the public init, so an existing wheel can be reset for another size
            // without building a new one.
            this.init(size);
        }

        public void init(int size)
        {
            this.colorIndex = 0;
            // Example: size 12 gives false, while size 20 or 40 gives true.
            fineGrained = (size >= 20);
        }

        public Color getColor(int i)
        {
            int count = SDColors.Count;

            // With 51 entries, count/2 is 25, so only indexes 0 to 24 are doubled. For example, i
            // = 3 becomes 6 (orange) and i = 24 becomes 48 (gainsboro), while i = 25 stays 25
            // (grass green). Negative i also passes this test.
            if (!fineGrained && i < count/2)
            {
                i = i*2;
            }

            // The modulo wraps larger indexes around the table, so 51 gives entry 0 and 53 gives
            // entry 2. A negative index stays negative after %, and ElementAt then throws
            // ArgumentOutOfRangeException. ElementAt walks the value collection from the start on
            // each call.
            return SDColors.Values.ElementAt(i % count);
        }

        public static string NameOf(Color c)
        {
            // Compares with Color's == operator against the stored FromArgb values. When nothing
            // matches, FirstOrDefault yields a default pair whose Key is null, so callers get null
            // rather than an exception.
            return SDColors.FirstOrDefault(x => x.Value == c).Key;
        }
    }
}
