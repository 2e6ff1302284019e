/*
 * Drives the main window end to end through its panels, model combo box, edit check box and child
 * controls. Each test builds and shows a MainForm through Start and disposes it with using. Row
 * and Shown find a value row by keyname and read its value box. Interactions go through the UI
 * helpers, which raise the controls' protected handlers. Assertions cover both the controls and
 * the static engine state in SDEngine.sdModel and SDTime, so they check the wiring between user
 * input, evaluation and the redrawn rows.
 */
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using SDCEngine;
using SDUIElements;
using Xunit;

namespace LorviTia.Tests
{
    public class MainFormTests
    {
        /// <summary>
        /// Show is called so the form's child controls are created and visible; a control whose
        /// parent is hidden reports Visible as false, which the pencil and radio assertions rely
        /// on.
        /// </summary>
        private static MainForm Start(params string[] args)
        {
            MainForm form = new MainForm(args);
            form.Show();
            return form;
        }

        /// <summary>
        /// Cast throws if the panel holds a control that is not an SDUI_Value, and First throws
        /// when no row carries the keyname, so a renamed or deleted key fails the test here.
        /// </summary>
        private static SDUI_Value Row(Panel panel, string keyname)
        {
            return panel.Controls.Cast<SDUI_Value>().First(row => row.sdV.keyname == keyname);
        }

        /// <summary>
        /// Reads the text the row displays, not the engine value, so it checks formatting such as
        /// "1600.00" or the "-/-" shown for a failed evaluation.
        /// </summary>
        private static string Shown(Panel panel, string keyname)
        {
            return UI.Child<TextBox>(Row(panel, keyname), "uiValueBox").Text;
        }

        [Fact]
        public void Start_OnBakeryWithEveryModelRegistered()
        {
            // With no arguments the form starts on the Bakery model in tutorial mode, as the
            // expected title shows.
            using (MainForm form = Start())
            {
                Assert.Equal("LorviTia", SDEngine.uiProgramName);
                Assert.Equal("LorviTia - Startup Calculator (Bakery Model) - Tutorial", form.Text);
                Assert.Equal(17, form.uiModelCombo.Items.Count);
                Assert.IsType<SDModel_Bakery>(SDEngine.sdModel);
                Assert.Equal(13, form.inputPanel.Controls.Count);
                Assert.Equal(15, form.targetPanel.Controls.Count);
                Assert.Equal("1005.67", Shown(form.targetPanel, "S_BankAccountBalance"));

                // the theme of SDSettings: dark panels and rows, dark results on grey boxes
                Assert.Equal(SDSettings.stdBackColor, form.targetPanel.BackColor);
                Assert.Equal(SDSettings.stdBackColor, form.uiGraph.BackColor);
                Assert.Equal(SDSettings.stdBackColor, Row(form.inputPanel, "i_Employees").BackColor);
                Assert.Equal(Color.FromArgb(48, 44, 60), UI.Child<TextBox>(Row(form.targetPanel, "T_NetProfit"), "uiValueBox").ForeColor);
            }
        }

        [Fact]
        public void Start_OnXmileFileNamedAsArgument()
        {
            // The CoffeeBike model is saved to a temporary xmile file before the form exists, so
            // the form must load the model from the path passed as its argument.
            SDEngine.loadModel(new SDModel_CoffeeBikeGmbH());
            string file = Path.Combine(Path.GetTempPath(), "lorvitia-start.xmile");
            SDEngine.saveModelToFile(file);

            using (MainForm form = Start(file))
            {
                Assert.Equal("LorviTia - " + new SDModel_CoffeeBikeGmbH().uiTitle, form.Text);
                Assert.Equal(SDEngine.sdModel.sdInputValues.Count, form.inputPanel.Controls.Count);
                Assert.Equal(SDEngine.sdModel.sdTargetValues.Count, form.targetPanel.Controls.Count);
                // A model loaded from a file matches no combo entry, so nothing is selected.
                Assert.Equal(-1, form.uiModelCombo.SelectedIndex);
            }
        }

        [Fact]
        public void ModelCombo_LoadsTheModelAtTheChosenPosition()
        {
            using (MainForm form = Start())
            {
                // Setting SelectedIndex in code raises SelectedIndexChanged, and that handler
                // loads the model at that position; 16 is the last of the 17 entries.
                form.uiModelCombo.SelectedIndex = 5;
                Assert.IsType<SDModel_BusinessProcessManager_es>(SDEngine.sdModel);
                Assert.Equal(SDEngine.sdModel.sdInputValues.Count, form.inputPanel.Controls.Count);

                form.uiModelCombo.SelectedIndex = 16;
                Assert.IsType<SDModel_WorldwideGrowthOfForest>(SDEngine.sdModel);
                Assert.EndsWith(SDEngine.sdModel.uiTitle, form.Text);
                Assert.Equal(SDEngine.sdModel.sdTargetValues.Count, form.targetPanel.Controls.Count);
            }
        }

        [Fact]
        public void TypedInputAndEditedFormula_EvaluateTheTargets()
        {
            using (MainForm form = Start())
            {
                // The test expects a total of 3200.00 for 2 employees, which is 2 × 1600.00, the
                // single employee cost checked elsewhere.
                UI.Type(Row(form.inputPanel, "i_Employees"), "2");
                Assert.Equal("3200.00", Shown(form.targetPanel, "T_TotalEmployeeCost"));

                SDUI_TargetValue cost = (SDUI_TargetValue)Row(form.targetPanel, "T_SingleEmployeeCost");
                // The new formula names i_Hours, which the test expects not to resolve; the
                // dependent total then shows "-/-" and the colour square gets a background image.
                cost.sdV.MathFunction = "i_SalaryPerHour * i_Hours";
                cost.fire_TargetFormulaChanged();
                Assert.Equal("-/-", Shown(form.targetPanel, "T_TotalEmployeeCost"));
                Assert.NotNull(UI.Child<SDUI_ColorPanel>(cost, "uiColorPanel").BackgroundImage);
            }
        }

        [Fact]
        public void RadioButtonAndSlider_DriveTheGraphAndTheRows()
        {
            using (MainForm form = Start())
            {
                SDUI_Value balance = Row(form.targetPanel, "S_BankAccountBalance");
                // Clicking the radio button activates the balance curve; the graph's private
                // y-axis title is read by reflection to see that it took the unit of that value.
                UI.Click(UI.Child<RadioButton>(balance, "uiRadio"));
                Assert.True(balance.sdV.activated);
                Assert.Equal("€", typeof(SDUI_GraphPanel).GetField("yAxisTitle", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form.uiGraph));

                // Setting the track bar value raises its change event, which moves SDTime.T to
                // step 10, and the row then shows the value at step 10.
                UI.Child<TrackBar>(form.uiTime, "t_slider").Value = 10;
                Assert.Equal(10, SDTime.T);
                Assert.Equal(SDValue.v2str(balance.sdV.cV(10)), Shown(form.targetPanel, "S_BankAccountBalance"));
            }
        }

        [Fact]
        public void Edit_RenameDeleteAndMoveDown()
        {
            using (MainForm form = Start())
            {
                form.uiEditCheck.Checked = true;
                Assert.All(form.inputPanel.Controls.Cast<Control>(), row => Assert.True(UI.Child<PictureBox>(row, "picBoxPencil").Visible));

                SDUI_Value hours = Row(form.inputPanel, "i_WorkHours");
                // Renaming i_WorkHours to "Daily Hours" turns its key into i_DailyHours and
                // rewrites the formula that refers to it, while the result stays 1600.00.
                UI.Click(UI.Child<PictureBox>(hours, "picBoxPencil"));
                UI.Child<TextBox>(hours, "uiTitleBox").Text = "Daily Hours";
                UI.Click(UI.Child<PictureBox>(hours, "picBoxOk"));
                Assert.Equal("i_SalaryPerHour * i_DailyHours * i_WorkDays", ((SDTargetValue)Row(form.targetPanel, "T_SingleEmployeeCost").sdV).MathFunction);
                Assert.Equal("1600.00", Shown(form.targetPanel, "T_SingleEmployeeCost"));

                SDUI_Value employees = Row(form.inputPanel, "i_Employees");
                UI.Click(UI.Child<PictureBox>(employees, "picBoxPencil"));
                // Deleting i_Employees leaves 12 of the 13 input rows and removes the value from
                // the model, so the total that used it can no longer be evaluated.
                UI.Click(UI.Child<PictureBox>(employees, "picBoxDelete"));
                Assert.Equal(12, form.inputPanel.Controls.Count);
                Assert.DoesNotContain(employees.sdV, SDEngine.sdModel.sdInputValues);
                Assert.Equal("-/-", Shown(form.targetPanel, "T_TotalEmployeeCost"));

                SDUI_Value salary = Row(form.inputPanel, "i_SalaryPerHour");
                UI.Click(UI.Child<PictureBox>(salary, "picBoxPencil"));
                // After moving down, salary sits in the second slot: second in the model, index 2,
                // and one row height from the top; its pencil stays visible because edit mode is
                // still on.
                UI.Click(UI.Child<PictureBox>(salary, "picBoxMoveDown"));
                Assert.Equal(new[] { "i_DailyHours", "i_SalaryPerHour" }, SDEngine.sdModel.sdInputValues.Take(2).Select(v => v.keyname));
                Assert.Equal(2, salary.sdV.index);
                Assert.Equal(salary.Height, Row(form.inputPanel, "i_SalaryPerHour").Top);
                Assert.True(UI.Child<PictureBox>(Row(form.inputPanel, "i_SalaryPerHour"), "picBoxPencil").Visible);

                // Unchecking edit mode brings the radio buttons back on the target rows.
                form.uiEditCheck.Checked = false;
                Assert.All(form.targetPanel.Controls.Cast<Control>(), row => Assert.True(UI.Child<RadioButton>(row, "uiRadio").Visible));
            }
        }
    }
}
