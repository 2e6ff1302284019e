/*
 * Tests the row, list, graph, time slider, colour square and editor controls on their own, without
 * MainForm. Each test loads the Bakery model into the static engine through UI.LoadBakery, builds
 * a control from that model's values, and counts the control's UIV_ events with local handlers.
 * Private members such as the paint handler, the tool tip and the axis fields are reached through
 * reflection. Controls whose visibility or tool tip matters are first put on a shown Form.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using SDCEngine;
using SDUIElements;
using Xunit;

namespace LorviTia.Tests
{
    public class SDUIElementsTests
    {
        private static SDUI_InputValue InputRow(SDUI_InputValueList list, string keyname)
        {
            // First throws if no row has the keyname.
            return list.uiInputValues.First(row => row.sdV.keyname == keyname);
        }

        #region rows

        [Fact]
        public void InputRows_ShowValuesAndTakeTypedNumbers()
        {
            SDModel model = UI.LoadBakery();
            SDUI_InputValueList list = new SDUI_InputValueList(model.sdInputValues);
            SDUI_InputValue row = InputRow(list, "i_Employees");
            int changed = 0;
            // Counts UIV_InputValueChanged so the test can check that one Enter raises the event
            // exactly once.
            row.UIV_InputValueChanged += (s, e) => changed++;

            Assert.Equal(model.sdInputValues.Count, list.uiInputValues.Count);
            Assert.Equal("Employees (Nr): ", UI.Child<Label>(row, "uiTitleLabel").Text);
            Assert.Equal("1.00", UI.Child<TextBox>(row, "uiValueBox").Text);
            Assert.Equal("===", UI.Child<ComboBox>(row, "uiModeCombo").Text);
            // The row's colour and the value's stored colour must agree as ARGB integers.
            Assert.Equal(row.uiColor.ToArgb(), row.sdV.color);

            // T is moved to 5 before typing so the test shows that, in "===" mode, a typed number
            // is written to every step (0, 5 and T_max) and not only to the current one.
            SDTime.T = 5;
            UI.Type(row, "3");

            Assert.Equal(1, changed);
            Assert.Equal(new[] { 3.0, 3.0, 3.0 }, new[] { row.sdV.cV(0), row.sdV.cV(5), row.sdV.cV(SDTime.T_max) });

            // a decimal comma where the culture writes one
            CultureInfo culture = Thread.CurrentThread.CurrentCulture;
            // The culture is restored in finally because it is thread-wide and would otherwise
            // change number parsing and formatting in later tests on the same thread.
            try
            {
                Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
                UI.Type(row, "1,5");
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = culture;
            }
            // The test expects "1,5" typed under de-DE to be read as 1.5.
            Assert.Equal(1.5, row.sdV.cV(5));
        }

        [Fact]
        public void InputRows_ModeChoiceAndRadioButton()
        {
            SDModel model = UI.LoadBakery();
            SDUI_InputValueList list = new SDUI_InputValueList(model.sdInputValues);
            SDUI_InputValue row = InputRow(list, "i_Employees");
            ComboBox combo = UI.Child<ComboBox>(row, "uiModeCombo");
            int changed = 0, activated = 0;
            row.UIV_InputValueChanged += (s, e) => changed++;
            row.UIV_Activated += (s, e) => activated++;
            // Setting SelectedItem in code does not raise SelectionChangeCommitted, which WinForms
            // raises only for a user's choice, so choose raises it by reflection after setting the
            // item.
            Action<string> choose = mode => { combo.SelectedItem = mode; UI.Raise(combo, "OnSelectionChangeCommitted", EventArgs.Empty); };
            // T is set to T_max, so the value box shows the end of the curve: "2.00" after
            // choosing "up".
            SDTime.T = SDTime.T_max;

            choose("up");
            Assert.Equal("up", combo.Text);
            Assert.DoesNotContain("up?", combo.Items.Cast<string>());
            Assert.Equal(SDMode.up, row.sdV.mode);
            // The test expects "up" to give a linear ramp from 1 at step 0 to 2 at T_max, with 1.5
            // at the middle step.
            Assert.Equal(new[] { 1.0, 1.5, 2.0 }, new[] { row.sdV.cV(0), row.sdV.cV(SDTime.T_max / 2), row.sdV.cV(SDTime.T_max) });
            Assert.Equal("2.00", UI.Child<TextBox>(row, "uiValueBox").Text);
            Assert.Equal(1, changed);

            // After setV(5, 3) the test expects cV(3) to read 5 under "free steps", while T_max
            // keeps 2 from the ramp.
            row.sdV.setV(5, 3);
            choose("free steps");
            Assert.Equal(new[] { 5.0, 2.0 }, new[] { row.sdV.cV(3), row.sdV.cV(SDTime.T_max) });
            choose("===");
            // Range(0, T_max + 1) covers every step from 0 to T_max inclusive, and all must be
            // back at the constant 1.0.
            Assert.All(Enumerable.Range(0, SDTime.T_max + 1), t => Assert.Equal(1.0, row.sdV.cV(t)));
            // One change event for each of the three mode choices.
            Assert.Equal(3, changed);

            UI.Click(UI.Child<RadioButton>(row, "uiRadio"));
            Assert.True(row.sdV.activated);
            // A second click on the same radio button deactivates the value again, and each click
            // raises UIV_Activated, so the count is 2.
            UI.Click(UI.Child<RadioButton>(row, "uiRadio"));
            Assert.False(row.sdV.activated);
            Assert.Equal(2, activated);
        }

        [Fact]
        public void TargetRows_ShowValuesAtCurrentStepAndStockAsStockRow()
        {
            SDModel model = UI.LoadBakery();
            // T is set before the list is built, so showCurrentTargetValues displays step 3.
            SDTime.T = 3;
            SDUI_TargetValueList list = new SDUI_TargetValueList(model.sdTargetValues);
            list.showCurrentTargetValues();

            // The first target row is expected to be built as an SDUI_StockValue, a subtype of the
            // target row.
            SDUI_TargetValue stock = list.uiTargetValues[0];
            Assert.IsType<SDUI_StockValue>(stock);
            Assert.Equal(SDValue.v2str(4 * UI.Value<SDTargetValue>("T_NetProfit").cV(0)), UI.Child<TextBox>(stock, "uiValueBox").Text);
            Assert.Equal("1600.00", UI.Child<TextBox>(list.uiTargetValues.First(r => r.sdV.keyname == "T_SingleEmployeeCost"), "uiValueBox").Text);
        }

        #endregion

        #region graph and time slider

        [Fact]
        public void Graph_DrawsActivatedCurvesAxesAndDateLine()
        {
            SDModel model = UI.LoadBakery();
            UI.Value<SDInputValue>("i_FixedCost").clear(7135);
            SDEngine.EvaluateAllTargets();
            SDUI_TargetValueList list = new SDUI_TargetValueList(model.sdTargetValues);
            // Given a fixed size, so the paint handler has a 600 × 400 area to draw into.
            SDUI_GraphPanel graph = new SDUI_GraphPanel { Size = new Size(600, 400) };
            foreach (SDUI_TargetValue row in list.uiTargetValues)
            {
                graph.addUIValue(row);
            }
            SDUI_TargetValue shown = list.uiTargetValues.First(r => r.sdV.keyname == "T_GrossRevenue");
            SDUI_TargetValue hidden = list.uiTargetValues.First(r => r.sdV.keyname == "T_TotalMaterialCost");
            SDTime.T = 24;
            // Only T_GrossRevenue is activated; T_TotalMaterialCost stays off, so its colour must
            // not appear in the pixels.
            graph.PaintTheGraph(true);

            Bitmap bitmap = new Bitmap(600, 400);
            using (Graphics g = Graphics.FromImage(bitmap))
            {
                // The private Paint handler is invoked with a PaintEventArgs over a bitmap's
                // Graphics, so the drawing can be read back pixel by pixel without showing a
                // window.
                graph.GetType().GetMethod("graphPanel_Paint", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(graph, new object[] { graph, new PaintEventArgs(g, new Rectangle(0, 0, 600, 400)) });
            }
            // Index i maps to x = i % 600 and y = i / 600, so i = 601 is pixel (1, 1); Distinct
            // keeps one entry per colour drawn.
            int[] colors = Enumerable.Range(0, 600 * 400).Select(i => bitmap.GetPixel(i % 600, i / 600).ToArgb()).Distinct().ToArray();

            Assert.Contains(shown.uiColor.ToArgb(), colors);
            Assert.DoesNotContain(hidden.uiColor.ToArgb(), colors);
            Assert.Contains(Color.Silver.ToArgb(), colors);
            Assert.Contains(Color.FromArgb(255, 168, 164, 172).ToArgb(), colors);
            // the axis reaches below the Net Profit of -4129.33
            Assert.Equal(-5000.0, typeof(SDUI_GraphPanel).GetField("yAxisMinValue", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(graph));
        }

        [Fact]
        public void TimeSlider_SetsTimeShowsDateAndRaisesEvent()
        {
            UI.LoadBakery();
            SDUI_Time slider = new SDUI_Time();
            int updated = 0;
            slider.UIV_TimeUpdated += (s, e) => updated++;
            // The handler is attached before init, and the test expects exactly one
            // UIV_TimeUpdated, raised by the track bar change below.
            slider.init();

            // Setting TrackBar.Value to a new value raises its ValueChanged event, which drives
            // the slider's handler.
            UI.Child<TrackBar>(slider, "t_slider").Value = 13;

            Assert.Equal(13, SDTime.T);
            Assert.Equal(1, updated);
            // Whatever the current month, the expected label places step 13 in month 02 of the
            // year after the current one.
            Assert.Equal("v = 02." + (DateTime.Now.Year + 1), UI.Child<Label>(slider, "lbl_v").Text);
            Assert.Equal("t = [13 months]", UI.Child<Label>(slider, "lbl_t").Text);
        }

        #endregion

        #region pencil mode and dialogs

        [Fact]
        public void PencilMode_RenameCancelDeleteAndMoveDown()
        {
            SDModel model = UI.LoadBakery();
            SDUI_InputValueList list = new SDUI_InputValueList(model.sdInputValues);
            SDUI_InputValue row = InputRow(list, "i_Employees");
            using (Form form = new Form())
            {
                // The row is placed on a shown form so that Visible reports the real state of its
                // picture boxes and radio button.
                form.Controls.Add(row);
                form.Show();
                int committed = 0, deleted = 0, movedDown = 0;
                row.UIV_PencilCommitted += (s, e) => committed++;
                row.UIV_ValueDeleted += (s, e) => deleted++;
                row.UIV_MoveDownPosition += (s, e) => movedDown++;

                // Pre-pencil mode shows the pencil and hides the radio button.
                row.activatePrePencilMode(true);
                Assert.True(UI.Child<PictureBox>(row, "picBoxPencil").Visible);
                Assert.False(UI.Child<RadioButton>(row, "uiRadio").Visible);

                UI.Click(UI.Child<PictureBox>(row, "picBoxPencil"));
                Assert.Equal("Employees", UI.Child<TextBox>(row, "uiTitleBox").Text);
                UI.Child<TextBox>(row, "uiTitleBox").Text = "Nobody";
                // Cancel hides the title box and keeps the old title; it raises no
                // UIV_PencilCommitted, as the count of 1 after OK confirms.
                UI.Click(UI.Child<PictureBox>(row, "picBoxCancel"));
                Assert.False(UI.Child<TextBox>(row, "uiTitleBox").Visible);
                Assert.Equal("Employees", row.sdV.title);

                UI.Click(UI.Child<PictureBox>(row, "picBoxPencil"));
                UI.Child<TextBox>(row, "uiTitleBox").Text = "Staff";
                UI.Child<TextBox>(row, "uiUnitBox").Text = "n";
                UI.Click(UI.Child<PictureBox>(row, "picBoxOk"));
                // OK renames the key from the new title and rewrites every formula that used the
                // old key.
                Assert.Equal("i_Staff", row.sdV.keyname);
                Assert.Equal("Staff (n): ", UI.Child<Label>(row, "uiTitleLabel").Text);
                Assert.Equal("T_SingleEmployeeCost * i_Staff", UI.Value<SDTargetValue>("T_TotalEmployeeCost").MathFunction);
                Assert.Equal(1, committed);

                UI.Click(UI.Child<PictureBox>(row, "picBoxPencil"));
                UI.Click(UI.Child<PictureBox>(row, "picBoxDelete"));
                UI.Click(UI.Child<PictureBox>(row, "picBoxMoveDown"));
                // Here the row only raises its delete and move-down events; no handler changes the
                // model, so the test just counts one of each.
                Assert.Equal(new[] { 1, 1 }, new[] { deleted, movedDown });
            }
        }

        [Fact]
        public void ColorSquare_ShowsColourErrorSignAndToolTip()
        {
            SDModel model = UI.LoadBakery();
            SDTargetValue income = UI.Value<SDTargetValue>("T_NetIncome");
            SDUI_TargetValueList list = new SDUI_TargetValueList(model.sdTargetValues);
            SDUI_TargetValue row = list.uiTargetValues.First(r => r.sdV == income);
            SDUI_ColorPanel square = UI.Child<SDUI_ColorPanel>(row, "uiColorPanel");

            Assert.Equal(income.color, square.BackColor.ToArgb());
            Assert.Null(square.BackgroundImage);
            using (Form form = new Form())
            {
                form.Controls.Add(row);
                form.Show();
                // The tool tip is a private field; its Popup event exposes the control it is about
                // to show for, which proves that a click on the square opens the tip.
                ToolTip tip = (ToolTip)typeof(SDUI_ColorPanel).GetField("toolTip", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(square);
                Control shown = null;
                tip.Popup += (s, e) => shown = e.AssociatedControl;
                UI.Click(square);
                Assert.Same(square, shown);

                // The unknown key makes evaluation fail, and after the list refreshes, the square
                // gets a background image.
                income.MathFunction = "i_Unknown + 1";
                SDEngine.EvaluateAllTargets();
                list.showCurrentTargetValues();
                Assert.NotNull(square.BackgroundImage);
            }
        }

        [Fact]
        public void FormulaEditor_OkWritesFormulaCancelRestores()
        {
            UI.LoadBakery();
            SDTargetValue profit = UI.Value<SDTargetValue>("T_NetProfit");
            SDUI_DetailFormulaEditor editor = new SDUI_DetailFormulaEditor { sdV = profit };
            TextBox box = UI.Child<TextBox>(editor, "uiCommentBox");

            // The formula editor edits the formula in the box named uiCommentBox; Cancel puts the
            // current MathFunction back into the box.
            box.Text = "T_NetIncome";
            UI.Click(UI.Child<PictureBox>(editor, "picBoxCancel"));
            Assert.Equal("T_NetIncome - T_TotalCost", box.Text);

            box.Text = "T_NetIncome - 2 * T_TotalCost";
            // OK copies the box text into MathFunction unchanged.
            UI.Click(UI.Child<PictureBox>(editor, "picBoxOK"));
            Assert.Equal("T_NetIncome - 2 * T_TotalCost", profit.MathFunction);
        }

        [Fact]
        public void CommentEditor_OkWritesComment()
        {
            UI.LoadBakery();
            // The editor works on the value set through sdV; OK writes the box text into its
            // comment.
            SDUI_CommentEditor editor = new SDUI_CommentEditor { sdV = UI.Value<SDInputValue>("i_Employees") };

            UI.Child<TextBox>(editor, "uiCommentBox").Text = "Two of us.";
            UI.Click(UI.Child<PictureBox>(editor, "picBoxOK"));

            Assert.Equal("Two of us.", editor.sdV.comment);
        }

        #endregion
    }
}
