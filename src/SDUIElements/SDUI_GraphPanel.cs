/*
 * Draws a line chart of several value series over discrete time steps 0..SDTime.T_max inside a
 * double-buffered inner panel, and marks the current step SDTime.T. Callers register SDUI_Value
 * items with addUIValue and request drawing with PaintTheGraph, which only sets a flag and
 * invalidates the panel. The Paint handler then rebuilds the y range from the activated series
 * (calcXYAxisMinMax), draws the axes and labels, draws each activated curve and its color icon if
 * the flag is set, and finally draws the dashed current-time line. Every pixel mapping reads the
 * shared yAxisMinValue/yAxisMaxValue fields and the current innerPanel size, so the range must be
 * recomputed before anything is drawn.
 */
using SDCEngine;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace SDUIElements
{
    [ToolboxBitmap(typeof(SDUI_GraphPanel), "Bitmaps.SDUI_GraphPanel")]
    [Serializable]
    public class SDUI_GraphPanel : UserControl
    {
        // -- -- -- -- -- -- -- -- -- -- -- -- --
        // region visualization ui-value elements
        //
        protected List<SDUI_Value> uiValues;
        /// <summary>
        /// A pool of 64 small color icons created once in the constructor; showInfoSymbols pairs
        /// the icon at index i with uiValues[i], so series past the 64th get no icon.
        /// </summary>
        protected List<SDUI_ColorPanel> uiColorPanels;
        /// <summary>
        /// When false, the Paint handler still draws the axes and the time line but skips the
        /// curves and icons.
        /// </summary>
        protected bool paintTheGraph;
        protected string yAxisTitle;
        protected string xAxisTitle;
        /// <summary>
        /// Holds one earlier y-axis title, which setYAxisTitle restores when the given value is not
        /// an activated member of the list.
        /// </summary>
        protected string lastYTitle;
        protected double xAxisMinValue;
        protected double xAxisMaxValue;
        protected double yAxisMinValue;
        protected double yAxisMaxValue;
        /// <summary>
        /// Smallest and largest valid data values of the activated series, before rounding to nice
        /// axis values.
        /// </summary>
        protected double yAxisRealMin;
        protected double yAxisRealMax;
        /// <summary>
        /// Value span that the plot height stands for, always measured to include zero: with min 0
        /// and max 500 it is 500, with min -80 and max -10 it is 80, and with min -20 and max 50 it
        /// is 70.
        /// </summary>
        protected double yAxisTotalValueRange { get { if (yAxisMinValue >= 0) return yAxisMaxValue; else if (yAxisMaxValue < 0) return -yAxisMinValue; else return yAxisMaxValue - yAxisMinValue; } }
        // -- -- -- -- -- -- -- -- -- -- -- -- --
        // region GUI
        //
        [NonSerialized]
        protected GroupBox groupBox;
        [NonSerialized]
        public PictureBox picBoxHelp;
        [NonSerialized]
        protected DoubleBufferedPanel innerPanel;
        /// <summary>
        /// Designer container; Dispose releases it along with the pen, brush and font.
        /// </summary>
        private System.ComponentModel.IContainer components;
        //
        // graph painting parameters
        //
        protected int   gpix_Toff = 32,
                        gpix_Loff = 42,
                        gpix_Roff = 26,
                        gpix_Boff = 26;
        /// <summary>
        /// Plot-area edges in innerPanel pixels, inset by the four gpix offsets; they follow the
        /// panel size, so they change on every resize.
        /// </summary>
        protected int gpix_Left   { get { return gpix_Loff; } }
        protected int gpix_Right  { get { return innerPanel.Width - gpix_Roff; } }
        protected int gpix_Top    { get { return gpix_Toff; } }
        protected int gpix_Bottom { get { return innerPanel.Height - gpix_Boff; } }
        protected int gpix_GWidth { get { return innerPanel.Width - gpix_Loff - gpix_Roff; } }
        protected int gpix_GHeight{ get { return innerPanel.Height - gpix_Toff - gpix_Boff; } }
        protected int gpix_xWidth { get { return innerPanel.Width - gpix_x0 - gpix_Roff; } } // only towards the right
        protected int gpix_yTotalHeight { get { return gpix_GHeight; } }
        /// <summary>
        /// Pixel height above the zero line, the share of the plot height for the positive part;
        /// with height 100, max 50 and min -20 it is (int)(100*50/70) = 71.
        /// </summary>
        protected int gpix_yPosHeight { get { return (int)(gpix_yTotalHeight * yAxisMaxValue / yAxisTotalValueRange); } } // only towards the top
        /// <summary>
        /// Pixel height below the zero line; with the same numbers it is (int)(100*20/70) = 28.
        /// </summary>
        protected int gpix_yNegHeight { get { return (int)(gpix_yTotalHeight * -yAxisMinValue / yAxisTotalValueRange); } } // only towards the bottom
        protected int gpix_x0
        {   // left horizontal pixel coordinate of x-axis
            get { return gpix_Left; }
        }
        /// <summary>
        /// The zero line sits at the bottom for an all-positive range, at the top for an
        /// all-negative one, and otherwise yPosHeight pixels below the top; with min exactly 0 the
        /// last branch also yields the bottom.
        /// </summary>
        protected int gpix_y0
        {   // vertical pixel coordinate of y-axis
            get { if (yAxisMinValue > 0) return gpix_Bottom; else if (yAxisMaxValue < 0) return gpix_Top; else return gpix_Top + (int)(gpix_GHeight * yAxisMaxValue / yAxisTotalValueRange); }
        }
        /// <summary>
        /// Candidate mantissas in tenths of a power of ten, covering 10 to 100; getNiceAxisValue
        /// rounds a value's scaled form onto one of them.
        /// </summary>
        protected double[] NiceMaxima = { 10, 12, 14, 15, 16, 18, 20, 25, 30, 40, 50, 60, 70, 80, 90, 100};
        /// <summary>
        /// Translucent dot color for the dark theme; stdDark is the pen and brush color for the
        /// light theme.
        /// </summary>
        protected readonly Color stdWhite = Color.FromArgb(240, 224, 224, 224);
        protected readonly Color stdDark = Color.FromArgb(200, 84, 80, 88);
        [NonSerialized]
        protected Brush stdBrush;
        [NonSerialized]
        protected Pen stdPen;
        [NonSerialized]
        protected Font stdFont;
        [NonSerialized]
        protected Color stdDotColor;

        //! -- -- -- -- -- -- -- -- -- -- -- -- -- -- 
        //! constructor & event handlers
        //!

        public SDUI_GraphPanel()
        {
            // The panel starts with no curves shown until PaintTheGraph(true) is called.
            uiValues = new List<SDUI_Value>();
            paintTheGraph = false;
            stdDotColor = stdWhite;
            stdPen = new Pen(Color.Silver);
            stdBrush = new SolidBrush(Color.Silver);
            stdFont = new Font("MS Sans Serif", 6.75f, FontStyle.Regular);
            xAxisTitle = "t";
            yAxisTitle = "";
            lastYTitle = "";
            // Must run before the icon loop because that loop adds the icons to innerPanel, which
            // InitializeComponent creates.
            InitializeComponent();
            uiColorPanels = new List<SDUI_ColorPanel>(64);
            // Icons stay hidden and unbound here; showInfoSymbols binds and positions them during
            // painting.
            for (int i = 0; i < 64; i++)
            {
                SDUI_ColorPanel uic = new SDUI_ColorPanel();
                uic.Width = 16;
                uic.Height = 16;
                uic.Visible = false;
                uiColorPanels.Add(uic);
                innerPanel.Controls.Add(uic);
            }
        }

        public virtual void init() {
            // Empties the series list and the y title, then re-applies the group box title for the
            // current help icon visibility.
            clear();
            setGroupBoxTitle(picBoxHelp.Visible);
        }

        public void clear() {
            uiValues.Clear();
            yAxisTitle = "";
        }

        public virtual void addUIValue(SDUI_Value uiv) {
            // A newly added activated value sets the y title to its unit, so the last one added
            // wins; no repaint is requested here.
            uiValues.Add(uiv);
            if (uiv.uiActivated)
                yAxisTitle = uiv.sdV.unit;
        }

        public void removeUIValue(SDUI_Value uiv) {

            // Hides and unbinds only the first icon that shows the same sdV, then removes the item
            // and repaints.
            foreach (SDUI_ColorPanel uic in this.uiColorPanels)
                if (uic.sdV == uiv.sdV)
                {
                    uic.Visible = false;
                    uic.sdV = null;
                    break;
                }

            this.uiValues.Remove(uiv);

            this.PaintTheGraph(true);
        }

        public virtual void activateUITheme(bool dark_ui_theme, Color bgcolor, Color fgcolor) {
            BackColor = bgcolor;
            ForeColor = fgcolor;
            // The dark theme uses the background color on the group box directly; the light theme
            // shades it through SDUI_Value.shadeUIColor.
            if (dark_ui_theme)
            {
                groupBox.BackColor = bgcolor;
                groupBox.ForeColor = fgcolor;
            }
            else {
                groupBox.BackColor = SDUI_Value.shadeUIColor(bgcolor);
                groupBox.ForeColor = fgcolor;
            }
            innerPanel.BackColor = bgcolor;
            innerPanel.ForeColor = fgcolor;
            // The old pen and brush are disposed before new ones are made, so switching themes
            // does not leave GDI objects behind; the font is kept.
            stdPen.Dispose();
            stdBrush.Dispose();
            if (dark_ui_theme) {
                picBoxHelp.Image = Properties.Resources.help_64x64;
                stdDotColor = stdWhite;
                stdPen = new Pen(Color.Silver);
                stdBrush = new SolidBrush(Color.Silver);
            }
            else
            {
                picBoxHelp.Image = Properties.Resources.help_light_64x64;
                stdDotColor = Color.White;
                stdPen = new Pen(stdDark);
                stdBrush = new SolidBrush(stdDark);
            }
        }

        /// <summary>
        /// The leading spaces make room for the 16-pixel help icon placed at the top left of the
        /// group box.
        /// </summary>
        public virtual void setGroupBoxTitle(bool show_help_icon) {
            picBoxHelp.Visible = show_help_icon;
            groupBox.Text = (show_help_icon? "     " : "") + "Result Graph";
        }

        public virtual void activateUI(SDUI_Value uv) {
            setYAxisTitle( uv );
            PaintTheGraph (true);
        }

        public virtual void updateUI(SDUI_Value uv) {
            setYAxisTitle(uv);
            PaintTheGraph(true);
        }

        /// <summary>
        /// Only records the request and invalidates; the actual drawing happens later in
        /// graphPanel_Paint.
        /// </summary>
        public virtual void PaintTheGraph(bool do_paint) {
            paintTheGraph = do_paint;
            innerPanel.Invalidate();
        }

        /// <summary>
        /// For an activated member, the current title is pushed into lastYTitle before the unit
        /// replaces it; otherwise that one saved title is brought back, so only one step of history
        /// exists.
        /// </summary>
        protected void setYAxisTitle(SDUI_Value uv) {
            if (uiValues.Contains(uv) && uv.uiActivated) {
                lastYTitle = yAxisTitle;
                yAxisTitle = uv.sdV.unit;
            }
            else
                yAxisTitle = this.lastYTitle;
        }

        /// <summary>
        /// The pixel geometry is derived from the inner panel size, so a resize needs a full
        /// redraw.
        /// </summary>
        private void SDUI_GraphPanel_Resize(object sender, EventArgs e) {
            innerPanel.Invalidate();
        }

        /*
         *          ||
         * yMax ..  ||     -- is the nice axis value, rounded up from yRealMax
         *          ||
         *          ||       
         *          ||       -- x1,y1
         *          ||
         * yRealmax       ...
         * 
         *          ||
         *          ||
         * y0 ============== x0
         *          ||     / 
         *          ||    /  -- value curves need to be painted corresponding to 'yAxisTotalValueRange'
         *          ||   /
         * yRealMin    /  ...
         *          || /
         *          ||/
         * --------------------------
         *          ||
         * yMin     ||
         *          ||
         */

        protected virtual void graphPanel_Paint(object sender, PaintEventArgs e) {
            // The order matters: the range is computed first because drawXYCross, drawCurve and
            // showInfoSymbols all read it through the gpix properties.
            Graphics g = e.Graphics;
            g.SmoothingMode = SmoothingMode.AntiAlias;

            calcXYAxisMinMax();

            drawXYCross(g);

            if (paintTheGraph) {
                foreach (SDUI_Value uv in uiValues) {
                    if (!uv.uiActivated)
                        continue;
                    drawCurve(g, uv);
                }
                showInfoSymbols();
            }
            drawTDateLine(g);
        }

        /// <summary>
        /// Starting at the opposite extremes lets the first valid min and max replace them; a bound
        /// is taken only if SDValue.isValue accepts it.
        /// </summary>
        protected virtual void calcXYAxisMinMax() {

            yAxisRealMin = double.MaxValue;
            yAxisRealMax = double.MinValue;
            foreach (SDUI_Value uv in uiValues) {
                if (!uv.uiActivated)
                    continue;
                double minVal = uv.sdV.minValue;
                double maxVal = uv.sdV.maxValue;
                if (minVal < yAxisRealMin && SDValue.isValue(minVal)) {
                    yAxisRealMin = minVal;
                }
                if (maxVal > yAxisRealMax && SDValue.isValue(maxVal)) {
                    yAxisRealMax = maxVal;
                }
            }

            // If SDValue.isNoVal rejects either extreme, the axis falls back to a fixed range of 0
            // to 1000.
            if (SDValue.isNoVal(yAxisRealMin) || SDValue.isNoVal(yAxisRealMax)) {
                yAxisMaxValue = 1000;
                yAxisMinValue = 0;
                return;
            }

            // The max is rounded away from the data and the min toward it; for data 437..812 this
            // gives 900 and 400.
            yAxisMaxValue = getNiceAxisValue(yAxisRealMax, upwards: true);
            yAxisMinValue = getNiceAxisValue(yAxisRealMin, upwards: false);

            // A positive range whose min is below half its max is widened down to zero: min 400
            // with max 900 becomes 0..900, while 800..1000 is kept; the negative case mirrors
            // this.
            if (yAxisMinValue > 0 && yAxisMaxValue > 0) {
                if (SDValue.lt(yAxisMinValue, yAxisMaxValue / 2))
                    yAxisMinValue = 0.00;
            }
            else if (yAxisMinValue < 0 && yAxisMaxValue < 0) {
                if (SDValue.gt(yAxisMaxValue, yAxisMinValue / 2))
                    yAxisMaxValue = 0.00;
            }

            // A range that collapsed to one value is widened to reach zero on the side that value
            // is on.
            if (SDValue.eq(yAxisMinValue, yAxisMaxValue)) {
                if (yAxisMaxValue > 0)
                    yAxisMinValue = 0.00;
                if (yAxisMinValue < 0)
                    yAxisMaxValue = 0.00;
            }

            // Stops a zero total range from reaching the pixel divisions through
            // yAxisTotalValueRange.
            if (SDValue.eq(yAxisMaxValue, 0) && SDValue.eq(yAxisMinValue, 0)) { // just in case
                yAxisMaxValue = 1;
                yAxisMinValue = 0;
            }
        }

        /// <summary>
        /// Rounds onto a two-significant-digit grid; zero stays zero because its logarithm is
        /// undefined.
        /// </summary>
        protected virtual double getNiceAxisValue(double yvalue, bool upwards) {
            if (SDValue.eq(yvalue, 0))
                return 0;

            // Scales |yvalue| into the range 10 to under 100: for 437 the exponent is 2, the step
            // is 10 and yInSteps is 43.7.
            int exp10_yvalue = (int)Math.Floor(Math.Log10(Math.Abs(yvalue)));
            double yStepSize = Math.Pow(10, exp10_yvalue - 1);
            double yInSteps = Math.Abs(yvalue) / yStepSize;

            double niceMax;
            double roundTo10_times = 0.00;
            // rounding a negative value upwards makes its absolute value smaller, and downwards larger
            if (upwards == (yvalue > 0)) {
                for (int i = 0; i < NiceMaxima.Length; i++) {
                    niceMax = NiceMaxima[i];
                    if (SDValue.geq(niceMax, yInSteps)) {
                        roundTo10_times = niceMax;
                        break;
                    }
                }
            }
            else {
                for (int i = NiceMaxima.Length - 1; i >= 0; i--) {
                    niceMax = NiceMaxima[i];
                    if (SDValue.leq(niceMax, yInSteps)) {
                        roundTo10_times = niceMax;
                        break;
                    }
                }
            }
            // The sign is restored last, so the rounding itself works on absolute values.
            return Math.Sign(yvalue) * roundTo10_times * yStepSize;
        }

        protected virtual void showInfoSymbols() {
            SDUI_ColorPanel uic;
            SDUI_Value v;
            int i = 0;
            // All 64 icons are visited, so icons beyond the number of series are hidden and
            // unbound on every paint.
            for (; i < uiColorPanels.Count; i++)
            {
                uic = uiColorPanels[i];
                if (i < uiValues.Count)
                {
                    v = uiValues[i];
                    uic.init(v.sdV);
                    showInfoSymbol(uic);
                }
                else
                {
                    if (uic.Visible)
                        uic.Visible = false;
                    uic.sdV = null;
                }
            }
        }

        /// <summary>
        /// Places an icon at the curve point for the current step SDTime.T, shifted 5 pixels left
        /// and 6 up, and shows it only while its value is activated.
        /// </summary>
        protected virtual void showInfoSymbol(SDUI_ColorPanel uic) {
            Point iconLoc = new Point(0, 0);
            if (uic.sdV == null)
                return;
            double xPos = gpix_x0 + SDTime.T * gpix_xWidth / SDTime.T_max;
            double cv = uic.sdV.cv;
            if (SDValue.isValue(cv))
            { 
                iconLoc.X = (int)(xPos - 5);
                iconLoc.Y = (int)(gpix_y0 - cv * gpix_yTotalHeight / yAxisTotalValueRange - 6);
                // Location and Visible are assigned only when they differ, so an unchanged icon is
                // not re-set on every paint.
                if (iconLoc.X != uic.Location.X || iconLoc.Y != uic.Location.Y)
                    uic.Location = iconLoc;
                if (uic.Visible != uic.sdV.activated)
                    uic.Visible = uic.sdV.activated;
            }
            else if (uic.Visible) 
                uic.Visible = false;
        }

        /// <summary>
        /// Line style encodes the kind of value: dashed for inputs, solid for target kinds,
        /// dash-dot otherwise; the pen is disposed after use.
        /// </summary>
        protected virtual void drawCurve(Graphics g, SDUI_Value uiv) {
            Pen sdvpen = new Pen(uiv.uiColor, 2.25f);
            sdvpen.DashStyle = uiv.sdV.isInputValue ? DashStyle.Dash : uiv.sdV.isTargetKind ? DashStyle.Solid : DashStyle.DashDot;
            drawCurve(g, uiv, sdvpen);
            sdvpen.Dispose();
        }

        protected virtual void drawCurve(Graphics g, SDUI_Value uiv, Pen sdvpen) {

            if (!uiv.uiActivated)
                return;

            bool frame_circles = uiv.sdV.isTargetKind;
            // Every 5th step (6th for months, doubled past 120 steps) counts as a major step; the
            // same rule drives the x labels in drawXYCross.
            int num_of_skipped_points_in_graph = SDTime.T_unit == SDTimeUnit.months ? 6 : 5;
            if (SDTime.T_max > 120)
                num_of_skipped_points_in_graph *= 2;
            // Target circles are drawn at every point when each step is at least 10 pixels wide,
            // e.g. a width of 290 over 24 steps gives 12; otherwise only after major steps.
            bool paint_all_target_circles = frame_circles && (gpix_xWidth / SDTime.T_max) >= 10;

            PointF pt0 = new PointF(0, 0);
            PointF pt1 = new PointF(0, 0);
            double v = 0;
            // Each segment runs from the previous point pt0 to pt1; since pt0 starts at X 0 and
            // gpix_x0 is positive, no segment is drawn at t = 0.
            for (int t = 0; t <= SDTime.T_max; t++) {
                v = uiv.sdV.cV(t);
                pt1.X = gpix_x0 + t * gpix_xWidth / SDTime.T_max;
                pt1.Y = (float)(gpix_y0 - v * gpix_yTotalHeight / yAxisTotalValueRange);
                if (pt0.X > 0 && SDValue.isValue(v) && SDValue.isValue(pt0.Y) && SDValue.isValue(pt1.Y))
                {
                    g.DrawLine(sdvpen, pt0, pt1);
                    // Dots belong to pt0, the previous point: t == 1 marks step 0, t == T + 1
                    // marks the current step with a larger dot, and t % skip == 1 marks a step
                    // that is a multiple of skip.
                    if (t == 1)
                        fillCircle(g, pt0.X, pt0.Y, 5f, stdDotColor);
                    else if (t == SDTime.T + 1)
                        fillCircle(g, pt0.X, pt0.Y, 6f, stdDotColor);
                    else if (frame_circles) {
                        if (paint_all_target_circles || (t%num_of_skipped_points_in_graph) == 1)
                            fillCircle(g, pt0.X, pt0.Y, 4f, SDUI_Value.isDarkUITheme? stdWhite : stdDotColor);
                    }
                }
                // PointF is a struct, so this copies the coordinates and later changes to pt1 do
                // not affect pt0.
                pt0 = pt1;
            }
            // The last point has no following iteration to mark it, so its dot is drawn here,
            // larger when the current step is the final one.
            if (pt0.X > 0 && SDValue.isValue(v) && SDValue.isValue(pt0.Y) && SDValue.isValue(pt1.Y)) {
                if (SDTime.T == SDTime.T_max) {
                    fillCircle(g, pt1.X, pt1.Y, 6f, stdDotColor);
                }
                else
                    fillCircle(g, pt1.X, pt1.Y, 5f, stdDotColor);
            }
        }

        protected virtual void drawXYCross(Graphics g) {

            //
            // cross
            //

            g.DrawLine(stdPen, Math.Min(gpix_Loff, gpix_Roff) - 16, gpix_y0, gpix_Right + 16, gpix_y0);
            // Both axes extend 16 pixels past the plot area, and the arrowheads below are drawn
            // over those last 5 pixels.
            g.DrawLine(stdPen, gpix_x0, gpix_Top - 16, gpix_x0, gpix_Bottom + 16);

            //
            // arrow endings
            //

            g.DrawLine(stdPen, gpix_Right + 11, gpix_y0 - 3, gpix_Right + 16, gpix_y0);
            g.DrawLine(stdPen, gpix_Right + 11, gpix_y0 + 3, gpix_Right + 16, gpix_y0);
            g.DrawLine(stdPen, gpix_x0 - 3, gpix_Top - 11, gpix_x0, gpix_Top - 16);
            g.DrawLine(stdPen, gpix_x0 + 3, gpix_Top - 11, gpix_x0, gpix_Top - 16);

            PointF pt0, pt1;
            string tstr;

            //
            // coords
            //
            int Tmax = SDTime.T_max;
            int num_of_skipped_points_in_graph = SDTime.T_unit == SDTimeUnit.months ? 6 : 5;
            if (SDTime.T_max > 120)
                num_of_skipped_points_in_graph *= 2;
            int sx = gpix_x0;
            for (int t = 0; t <= Tmax; t++)
            {
                sx = gpix_x0 + gpix_xWidth * t / Tmax;
                pt0 = new PointF(sx, gpix_y0);
                // Tick length is 3 on ordinary steps, 4 on major steps and 5 when half of t is
                // also a multiple of skip; with skip 5, t = 5 gives 4 and t = 10 gives 5.
                pt1 = new PointF(sx, gpix_y0 + (t%num_of_skipped_points_in_graph==0? (((t/2)%num_of_skipped_points_in_graph==0)? 5 : 4 ) : 3));
                g.DrawLine(stdPen, pt0, pt1);
                //
                // x-values as text
                //
                if (t % num_of_skipped_points_in_graph == 0) {
                    tstr = SDValue.v2str(t);
                    // The label for step 0 sits further left and level with the axis so it does
                    // not overlap the y-axis labels.
                    drawText(g, tstr, sx - (t==0? 8 : 6), gpix_y0 + (t==0? 0 : 6));
                }
            }
            int i;
            bool markit;
            bool printit;
            int sy;

            // Each half-axis is split into 10 divisions: minor ticks need at least 8 pixels per
            // division (markit) and labels on every division need 16 (printit); otherwise only
            // divisions 5 and 10 get ticks and labels.
            int y_resolution = 10;
            markit = (gpix_yPosHeight / y_resolution >= 8);
            printit = (gpix_yPosHeight / y_resolution >= 16);
            sy = gpix_y0;
            for (i = 0; i <= y_resolution; i++)
            {
                if (yAxisMaxValue > 0)
                {
                    sy = gpix_y0 - i*gpix_yPosHeight / y_resolution;
                    if (markit || i%5==0) { 
                        pt0 = new PointF(gpix_x0 - (i % 5 == 0 ? (i % 10 == 0 ? 5 : 4) : 3), sy);
                        pt1 = new PointF(gpix_x0, sy);
                        g.DrawLine(stdPen, pt0, pt1);
                        //
                        // y-values as text
                        //
                        tstr = SDValue.v2gstr(yAxisMaxValue * i / y_resolution);
                        // The zero label is always skipped, and a half-axis shorter than 25 pixels
                        // gets no labels; with 120 pixels above zero, every tick is drawn but only
                        // divisions 5 and 10 are labelled.
                        if (i > 0 && gpix_yPosHeight >= 25)
                        {
                            if (printit || i % 5 == 0) {
                                drawTextLeft(g, tstr, gpix_x0 - 3, sy);
                            }
                        }
                    }
                }
            }
            sy = gpix_y0;
            markit = (gpix_yNegHeight / y_resolution >= 8);
            printit = (gpix_yNegHeight / y_resolution >= 16);
            for (i = 0; i <= y_resolution; i++)
            {
                if (yAxisMinValue < 0)
                {
                    // Mirrors the positive loop downwards, labelling multiples of yAxisMinValue,
                    // so these labels carry the minus sign.
                    sy = gpix_y0 + i * gpix_yNegHeight / y_resolution;
                    if (markit || i % 5 == 0)
                    {
                        pt0 = new PointF(gpix_x0 - (i % 5 == 0 ? (i % 10 == 0 ? 5 : 4) : 3), sy);
                        pt1 = new PointF(gpix_x0, sy);
                        g.DrawLine(stdPen, pt0, pt1);
                        //
                        // y-values as text
                        //
                        tstr = SDValue.v2gstr(yAxisMinValue * i / y_resolution);
                        if (i > 0 && gpix_yNegHeight >= 25)
                        {
                            if (printit || i % 5 == 0) { 
                                drawTextLeft(g, tstr, gpix_x0 - 3, sy);
                            }
                        }
                    }
                }
            }

            //
            // 2d dimension descriptions as text
            //

            drawText(g, yAxisTitle, gpix_x0 + 5, gpix_Top - 28);
            drawText(g, xAxisTitle, gpix_Right + 15, gpix_y0 + 6);

            //
            // coordinates X0 and Y0 are marked with dots
            //
            fillCircle(g, gpix_x0, gpix_y0, 4f, stdDotColor);

            //
            // y maxima & maxima value are marked with dots
            //

            fillCircle(g, gpix_x0 + gpix_xWidth, gpix_y0, 4f, stdDotColor);
            // The dots mark the origin, the right end of the time axis and the top of the positive
            // y range.
            fillCircle(g, gpix_x0, gpix_y0 - gpix_yPosHeight, 4f, stdDotColor);
        }

        /// <summary>
        /// Right-aligns text so it ends at x_pos, and raises it by its measured height less 6 so it
        /// sits about level with the tick at y_pos.
        /// </summary>
        protected virtual void drawTextLeft(Graphics g, string text, float x_pos, float y_pos) {
            Size sz = TextRenderer.MeasureText(text, stdFont);
            float xPos = x_pos - sz.Width;
            float yPos = y_pos - sz.Height + 6;
            drawText(g, text, xPos, yPos);
        }

        /// <summary>
        /// The text is drawn from its top-left corner at the given point using the shared font and
        /// brush; the format object is disposed after each call.
        /// </summary>
        protected virtual void drawText(Graphics g, string text, float x_pos, float y_pos) {
            StringFormat format = new StringFormat(StringFormatFlags.LineLimit);
            // specify trimming in case the box is too small
            format.Trimming = StringTrimming.EllipsisCharacter;
            format.Alignment = StringAlignment.Near;
            format.LineAlignment = StringAlignment.Near;

            g.DrawString(text, stdFont, stdBrush, x_pos, y_pos, format);
            format.Dispose();
        }

        protected virtual void drawTDateLine(Graphics g) {

            // No time line is drawn at step 0; otherwise a dashed vertical line at step T runs
            // from just above the plot top to its bottom, with the date string from
            // SDTime.getDateString just above it.
            if (SDTime.T > 0) {
                Pen datepen = new Pen(Color.FromArgb(255, 168, 164, 172), 1.5f);
                datepen.DashStyle = DashStyle.Dash;
                PointF pt0 = new PointF(gpix_x0 + SDTime.T * gpix_xWidth / SDTime.T_max, gpix_Top - 6);
                PointF pt1 = new PointF(gpix_x0 + SDTime.T * gpix_xWidth / SDTime.T_max, gpix_Bottom);
                g.DrawLine(datepen, pt1, pt0);
                datepen.Dispose();
                drawText(g, SDTime.getDateString(SDTime.T), pt0.X - 12, pt0.Y - 12);
            }
        }

        /// <summary>
        /// r is used as the diameter: a dot with r 6 at (100, 50) fills 97..103 by 47..53, and it
        /// gets a thin grey outline.
        /// </summary>
        protected virtual void fillCircle(Graphics g, float x, float y, float r, Color color) {
            SolidBrush brush = new SolidBrush(color);
            RectangleF rectangle = new RectangleF(x - r / 2, y - r / 2, r, r); // 16x16
            g.FillEllipse(brush, rectangle);
            Pen p = new Pen(Color.FromArgb(224, 172, 172, 172));
            g.DrawEllipse(p, rectangle);
            brush.Dispose();
            p.Dispose();
        }

        // show help for result graph panel
        protected virtual void picBoxHelp_Click(object sender, EventArgs e)
        {
            // The help icon opens a fixed documentation address through SDUI_Value.OpenWebLink.
            string url = "https://help.example/documentation/input-and-target-values/#ResultGraphPanel";
            SDUI_Value.OpenWebLink(url);
        }

        private void picBoxHelp_MouseEnter(object sender, EventArgs e) { this.Cursor = Cursors.Hand; }

        private void picBoxHelp_MouseLeave(object sender, EventArgs e) { this.Cursor = Cursors.Default; }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
                // The font, brush and pen are owned by this control; they are created in the
                // constructor or replaced in activateUITheme.
                stdFont.Dispose();
                stdBrush.Dispose();
                stdPen.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.groupBox = new GroupBox();
            this.picBoxHelp = new PictureBox();
            this.innerPanel = new DoubleBufferedPanel();
            this.groupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.picBoxHelp).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox
            // 
            this.groupBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(16)))), ((int)(((byte)(12)))), ((int)(((byte)(36)))));
            this.groupBox.Controls.Add(this.picBoxHelp);
            this.groupBox.Controls.Add(this.innerPanel);
            this.groupBox.Dock = DockStyle.Fill;
            this.groupBox.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(200)))), ((int)(((byte)(200)))));
            this.groupBox.Location = new System.Drawing.Point(0, 0);
            this.groupBox.Name = "groupBox";
            this.groupBox.Size = new System.Drawing.Size(358, 172);
            this.groupBox.TabIndex = 0;
            this.groupBox.TabStop = false;
            this.groupBox.Text = "    Result Graph";
            // 
            // picBoxHelp
            // 
            this.picBoxHelp.Image = Properties.Resources.help_64x64;
            this.picBoxHelp.Location = new System.Drawing.Point(4, 0);
            this.picBoxHelp.Name = "picBoxHelp";
            this.picBoxHelp.Size = new System.Drawing.Size(16, 16);
            this.picBoxHelp.SizeMode = PictureBoxSizeMode.StretchImage;
            this.picBoxHelp.TabIndex = 1;
            this.picBoxHelp.TabStop = false;
            this.picBoxHelp.Click += new System.EventHandler(this.picBoxHelp_Click);
            this.picBoxHelp.MouseEnter += new System.EventHandler(this.picBoxHelp_MouseEnter);
            this.picBoxHelp.MouseLeave += new System.EventHandler(this.picBoxHelp_MouseLeave);
            // 
            // innerPanel
            // 
            innerPanel.BackColor = Color.FromArgb(((int)(((byte)(16)))), ((int)(((byte)(12)))), ((int)(((byte)(36)))));
            innerPanel.Dock = DockStyle.Fill;
            innerPanel.Location = new Point(3, 16);
            innerPanel.MinimumSize = new Size(100, 8);
            innerPanel.Name = "innerPanel";
            innerPanel.Size = new Size(352, 153);
            innerPanel.TabIndex = 0;
            innerPanel.Paint += new PaintEventHandler(this.graphPanel_Paint);
            // 
            // SDUI_GraphPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.groupBox);
            this.Name = "SDUI_GraphPanel";
            this.Size = new System.Drawing.Size(358, 172);
            this.Resize += new System.EventHandler(this.SDUI_GraphPanel_Resize);
            this.groupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picBoxHelp)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

    }
}
