/*
 * Hands out colours from a fixed table of named opaque colours through one shared form instance,
 * CF. That instance holds a single cursor, colorIndex, so every caller moves and resets the same
 * position. init chooses where to start, nextColor reads the colour at the cursor and moves it on
 * by one or two, and NameOf maps a colour from the table back to its key. The form itself carries
 * only designer layout settings.
 */
using SDCEngine;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace SDUIElements
{
    public class SDUI_ColorFactory : Form
    {
        /// <summary>
        /// nextColor picks by position in the enumeration of Values, and NameOf searches the same
        /// enumeration. If a value were listed twice, the first key found would always be its name.
        /// </summary>
        protected static readonly Dictionary<string, Color> sduiColors = new Dictionary<string, Color>()
        {
            { "pure bright white", Color.FromArgb(0xFF, 0xFF, 0xFF, 0xFF) },
            { "bright yellow", Color.FromArgb(0xFF, 0xFF, 0xF8, 0xAC) },
            { "yellow", Color.FromArgb(0xFF, 0xF4, 0xDC, 0x2A) },
            { "gold", Color.FromArgb(0xFF, 0xff, 0xc0, 0x20) },
            { "rosé gold", Color.FromArgb(0xFF, 0xff, 0xA0, 0x10) },
            { "orange", Color.FromArgb(0xFF, 0xF0, 0x84, 0x00) },
            { "orange red", Color.FromArgb(0xFF, 0xF8, 0x54, 0x00) },
            { "red", Color.FromArgb(0xFF, 0xF0, 0x00, 0x00) },
            { "purple red", Color.FromArgb(0xFF, 0xD4, 0x00, 0x40) },
            { "purple", Color.FromArgb(0xFF, 0xB8, 0x00, 0x60) },
            { "magenta", Color.FromArgb(0xFF, 0xD0, 0x00, 0x7C) },
            { "lilac", Color.FromArgb(0xFF, 0xC4, 0x18, 0x98) },
            { "violet", Color.FromArgb(0xFF, 0xAC, 0x00, 0xC8) },
            { "blue violet", Color.FromArgb(0xFF, 0x90, 0x00, 0xE4) },
            { "usambara", Color.FromArgb(0xFF, 0x68, 0x18, 0xC4) },
            { "dark blue", Color.FromArgb(0xFF, 0x18, 0x00, 0x94) },
            { "blue", Color.FromArgb(0xFF, 0x20, 0x00, 0xBC) },
            { "aqua marine", Color.FromArgb(0xFF, 0x28, 0x50, 0xCC) },
            { "sea blue", Color.FromArgb(0xFF, 0x00, 0x74, 0xE0) },
            { "light sea blue", Color.FromArgb(0xFF, 0x18, 0x98, 0xE8) },
            { "bright cyan", Color.FromArgb(0xFF, 0x20, 0xB4, 0xC0) },
            { "cyan green", Color.FromArgb(0xFF, 0x18, 0xAC, 0x90) },
            { "dark cyan", Color.FromArgb(0xFF, 0x20, 0xA0, 0x60) },
            { "dark green", Color.FromArgb(0xFF, 0x28, 0x88, 0x20) },
            { "forest green", Color.FromArgb(0xFF, 0x40, 0xAC, 0x00) },
            { "grass green", Color.FromArgb(0xFF, 0x4C, 0xC4, 0x18) },
            { "green", Color.FromArgb(0xFF, 0x58, 0xDC, 0x28) },
            { "bright green", Color.FromArgb(0xFF, 0x90, 0xEC, 0x60) },
            { "bright lime", Color.FromArgb(0xFF, 0xAC, 0xE8, 0x4C) },
            { "bright olive", Color.FromArgb(0xFF, 0xC8, 0xDC, 0x40) },
            { "olive", Color.FromArgb(0xFF, 0xB8, 0xC0, 0x00) },
            { "dark gold", Color.FromArgb(0xFF, 0xEC, 0xB4, 0x00) },
            { "clay", Color.FromArgb(0xFF, 0xDC, 0x90, 0x28) },
            { "dark orange", Color.FromArgb(0xFF, 0xD0, 0x68, 0x00) },
            { "maroon", Color.FromArgb(0xFF, 0xB8, 0x34, 0x18) },
            { "dark red", Color.FromArgb(0xFF, 0xA4, 0x00, 0x00) },
            { "dark earth", Color.FromArgb(0xFF, 0xAC, 0x40, 0x20) },
            { "earth", Color.FromArgb(0xFF, 0xB4, 0x64, 0x3A) },
            { "warm gray", Color.FromArgb(0xFF, 0xA0, 0x7C, 0x70) },
            { "light gray", Color.FromArgb(0xFF, 0x98, 0x8C, 0x88) },
            { "gray", Color.FromArgb(0xFF, 0x80, 0x80, 0x80) },
            { "shaded gray", Color.FromArgb(0xFF, 0x5C, 0x54, 0x60) },
            { "cold gray", Color.FromArgb(0xFF, 0x64, 0x5C, 0x78) },
            { "grey violet", Color.FromArgb(0xFF, 0x70, 0x4C, 0x84) },
            { "lilac grey", Color.FromArgb(0xFF, 0x84, 0x68, 0x90) },
            { "lavender grey", Color.FromArgb(0xFF, 0xAC, 0x8C, 0xB4) },
            { "lavender", Color.FromArgb(0xFF, 0xC4, 0x98, 0xD0) },
            { "light lavender", Color.FromArgb(0xFF, 0xD8, 0xC4, 0xE4) },
            { "gainsboro", Color.FromArgb(0xFF, 0xF8, 0xE4, 0xEC) },
            { "beige", Color.FromArgb(0xFF, 0xE4, 0xD4, 0xCC) },
            { "stdwhite", Color.FromArgb(0xFF, 0xDC, 0xDC, 0xDC) }
        };
        /// <summary>
        /// The one shared instance, created when the class is first used; the private constructor
        /// leaves CF as the way callers reach it.
        /// </summary>
        protected static SDUI_ColorFactory factory = new SDUI_ColorFactory();
        /// <summary>
        /// The cursor is reduced modulo the palette size only when read, so it can grow past the
        /// end without being clamped.
        /// </summary>
        protected int colorIndex = 0;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public static SDUI_ColorFactory CF
        {
            get { return factory; }
        }

        private SDUI_ColorFactory()
        {
            // Applies the designer layout, then resets the cursor to the first colour.
            InitializeComponent();
            init();
        }

        public void init()
        {
            init(0);
        }

        /// <summary>
        /// Any value of count or more wraps, so with 51 colours init(53) makes the next colour the
        /// one at position 2. A negative value gives a negative remainder, and ElementAt then
        /// throws.
        /// </summary>
        public void init(int color_index)
        {
            colorIndex = color_index;
        }

        public Color nextColor()
        {
            // Defaults to coarse stepping, which returns every second colour.
            return nextColor(false);
        }

        public Color nextColor(bool fine_grained)
        {
            int count = sduiColors.Count;
            // The modulo wraps the cursor to the start of the palette once it passes the last
            // entry.
            Color color = sduiColors.Values.ElementAt(
                    colorIndex % count);
            ++colorIndex;
            // After reading, the cursor always moves one step; coarse mode adds a second step only
            // while the cursor is below count - 1. From 0 with 51 colours, coarse calls return
            // positions 0, 2, … 48, 50. The cursor is then 51, the extra step stops applying, and
            // later calls return 0, 1, 2 one at a time until init resets it.
            if (!fine_grained && colorIndex < count - 1)
            {
                ++colorIndex;
            }
            return color;
        }

        public static string NameOf(Color c)
        {
            // Color equality also compares whether a colour is a known, named one, so Color.White
            // does not match "pure bright white" despite the same ARGB. With no match, the default
            // pair gives a null key.
            return sduiColors.FirstOrDefault(x => x.Value == c).Key;
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Releases the designer container only on explicit disposal and only when one was
            // created.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // SDUI_ColorFactory
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(284, 261);
            this.ForeColor = System.Drawing.Color.LightGray;
            this.Name = "SDUI_ColorFactory";
            this.Text = "SDUI_ColorFactory";
            this.ResumeLayout(false);

        }
    }
}
