/*
 * The main window of LorviTia. It registers the engine's model classes, loads one of them (or an
 * XMILE file) into SDEngine and shows it: the input rows and the target rows in two scrolling
 * panels, one result graph holding every row, and the time slider. It joins the rows' events to
 * the engine: typed inputs, edited formulas and committed titles evaluate the targets again, the
 * radio buttons put curves on the graph, the slider shows the values at its step, and in Edit mode
 * rows can be deleted and moved down.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using SDCEngine;
using SDUIElements;

namespace LorviTia
{
    /// <summary>
    /// Keeps the engine's model and the row controls in step. A new model, a deletion and a move
    /// down all end in buildRows, which disposes every row and builds new ones from the model's
    /// current lists, so no row outlives the set or order of values it was made from.
    /// </summary>
    public class MainForm : Form
    {
        internal SDUI_InputValueList uiInputValueList;
        internal SDUI_TargetValueList uiTargetValueList;

        /// <summary>
        /// With an argument, args[0] is loaded as an XMILE file. Without one, the Bakery entry is
        /// selected, which raises uiModelCombo_SelectedIndexChanged and shows that model.
        /// </summary>
        public MainForm(string[] args)
        {
            InitializeComponent();
            uiGraph.activateUITheme(SDSettings.darkUITheme, SDSettings.stdBackColor, SDSettings.stdForeColor);
            inputPanel.BackColor = SDSettings.stdBackColor;
            targetPanel.BackColor = SDSettings.stdBackColor;

            SDEngine.uiProgramName = SDSettings.uiProgramName;
            // The order of this array is the order of the combo's entries, and
            // uiModelCombo_SelectedIndexChanged relies on it when it uses the combo's index to
            // index SDEngine.sdModels.
            SDEngine.initSDModels(new SDModel[] {
                new SDModel_AllinOnePV_de(), new SDModel_AppDeveloper(), new SDModel_AppDeveloper_intro(),
                new SDModel_Bakery(), new SDModel_BusinessProcessManager(), new SDModel_BusinessProcessManager_es(),
                new SDModel_CoffeeBikeGmbH(), new SDModel_IoTDeveloper(), new SDModel_MultiMaterial(),
                new SDModel_PVSystem(), new SDModel_PVSystem_de(), new SDModel_PVSystem_intro(),
                new SDModel_SmallBusiness_3(), new SDModel_SmallBusiness_5(), new SDModel_SmallBusiness_10(),
                new SDModel_TruckDriver(), new SDModel_WorldwideGrowthOfForest() });
            // two models share a title: the combo's position chooses the model
            uiModelCombo.Items.AddRange(SDEngine.sdModels.Select(m => m.uiTitle).ToArray());

            if (args.Length > 0)
            {
                showModel(SDEngine.loadModelFromFile(args[0]));
            }
            else
            {
                uiModelCombo.SelectedIndex = SDEngine.sdModels.FindIndex(m => m is SDModel_Bakery);
            }
        }

        /// <summary>
        /// The engine must hold the model before buildRows reads SDEngine.sdModel's lists.
        /// uiTime.init comes last, so it sets SDTime.T to 0 and sizes the slider from SDTime.T_max
        /// only once the model is in place.
        /// </summary>
        internal void showModel(SDModel model)
        {
            SDEngine.loadModel(model);
            Text = SDSettings.uiProgramName + " - " + model.uiTitle;
            buildRows();
            uiTime.init();
        }

        /// <summary>
        /// (Re)builds the rows of the loaded model and hands them to the graph.
        /// </summary>
        internal void buildRows()
        {
            // Old rows are disposed before new ones are made, so the panels hold only the rows of
            // this rebuild.
            clearRows(inputPanel);
            clearRows(targetPanel);
            uiInputValueList = new SDUI_InputValueList(SDEngine.sdModel.sdInputValues);
            uiTargetValueList = new SDUI_TargetValueList(SDEngine.sdModel.sdTargetValues);
            // The graph is reset before the loops because joinRow adds each new row to it through
            // addUIValue.
            uiGraph.init();

            foreach (SDUI_InputValue row in uiInputValueList.uiInputValues)
            {
                row.UIV_InputValueChanged += uiv_ValuesChanged;
                row.UIV_Activated += uiv_Activated;
                joinRow(inputPanel, row);
            }
            foreach (SDUI_TargetValue row in uiTargetValueList.uiTargetValues)
            {
                row.UTV_TargetFormulaChanged += uiv_ValuesChanged;
                row.UIV_Activated += uiv_Activated;
                joinRow(targetPanel, row);
            }
            uiGraph.PaintTheGraph(true);
        }

        /// <summary>
        /// Wires the events both kinds of row share: a committed title re-evaluates the targets,
        /// while a deletion or a move down rebuilds every row. A row joined while Edit is checked
        /// starts in pre-pencil mode, so rows rebuilt after a delete or a move keep the checkbox's
        /// mode.
        /// </summary>
        private void joinRow(Panel panel, SDUI_Value row)
        {
            row.UIV_PencilCommitted += uiv_ValuesChanged;
            row.UIV_ValueDeleted += uiv_ValueDeleted;
            row.UIV_MoveDownPosition += uiv_MoveDownPosition;
            panel.Controls.Add(row);
            uiGraph.addUIValue(row);
            if (uiEditCheck.Checked)
            {
                row.activatePrePencilMode(true);
            }
        }

        /// <summary>
        /// Disposing a control removes it from its parent's Controls, so the loop always takes the
        /// first remaining one and stops once the panel is empty.
        /// </summary>
        private static void clearRows(Panel panel)
        {
            while (panel.Controls.Count > 0)
            {
                panel.Controls[0].Dispose();
            }
        }

        /// <summary>
        /// Swaps a value with the next one. For [a, b, c] and b, removing index 1 gives [a, c], and
        /// inserting b at index 2 gives [a, c, b]. A value that is not in the list has index -1 and
        /// changes nothing.
        /// </summary>
        private static void moveDown<T>(List<T> values, T value)
        {
            // the last value stays where it is
            int index = values.IndexOf(value);
            if (index >= 0 && index < values.Count - 1)
            {
                values.RemoveAt(index);
                values.Insert(index + 1, value);
            }
        }

        #region Event handling
        private void uiModelCombo_SelectedIndexChanged(object sender, EventArgs e)
        {
            showModel(SDEngine.sdModels[uiModelCombo.SelectedIndex]);
        }

        /// <summary>
        /// Every target is evaluated again, then the target rows and the graph are redrawn; the
        /// input rows are left as they are.
        /// </summary>
        private void uiv_ValuesChanged(object sender, EventArgs e)
        {
            SDEngine.EvaluateAllTargets();
            uiTargetValueList.showCurrentTargetValues();
            uiGraph.PaintTheGraph(true);
        }

        private void uiv_Activated(object sender, EventArgs e)
        {
            uiGraph.activateUI((SDUI_Value)sender);
        }

        /// <summary>
        /// The slider has already set SDTime.T before it raises this event, so the rows and the
        /// graph are redrawn for that step.
        /// </summary>
        private void uiTime_TimeUpdated(object sender, EventArgs e)
        {
            uiInputValueList.showCurrentInputValues();
            uiTargetValueList.showCurrentTargetValues();
            uiGraph.PaintTheGraph(true);
        }

        /// <summary>
        /// The value leaves the model first, so buildRows makes no row for it. The re-evaluation
        /// that follows gives an error to any target that named the value.
        /// </summary>
        private void uiv_ValueDeleted(object sender, EventArgs e)
        {
            SDEngine.sdModel.removeSDValue(((SDUI_Value)sender).sdV);
            buildRows();
            uiv_ValuesChanged(sender, e);
        }

        /// <summary>
        /// Reorders the model's own list and calls the matching init…Indices method for it, then
        /// rebuilds the rows in the new order. No targets are re-evaluated here.
        /// </summary>
        private void uiv_MoveDownPosition(object sender, EventArgs e)
        {
            SDValue sdv = ((SDUI_Value)sender).sdV;
            if (sdv.isInputValue)
            {
                moveDown(SDEngine.sdModel.sdInputValues, (SDInputValue)sdv);
                SDEngine.sdModel.initSDInputValueIndices();
            }
            else
            {
                moveDown(SDEngine.sdModel.sdTargetValues, (SDTargetValue)sdv);
                SDEngine.sdModel.initSDTargetValueIndices();
            }
            buildRows();
        }

        private void uiEditCheck_CheckedChanged(object sender, EventArgs e)
        {
            foreach (Control row in inputPanel.Controls.Cast<Control>().Concat(targetPanel.Controls.Cast<Control>()))
            {
                ((SDUI_Value)row).activatePrePencilMode(uiEditCheck.Checked);
            }
        }

        private void btnOpen_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dialog = new OpenFileDialog { Filter = "XMILE files (*.xmile)|*.xmile" })
            {
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    showModel(SDEngine.loadModelFromFile(dialog.FileName));
                }
            }
        }

        /// <summary>
        /// Writes whichever model the engine holds, including every edit made through the rows.
        /// DefaultExt adds .xmile when the typed name has no extension.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            using (SaveFileDialog dialog = new SaveFileDialog { Filter = "XMILE files (*.xmile)|*.xmile", DefaultExt = "xmile" })
            {
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    SDEngine.saveModelToFile(dialog.FileName);
                }
            }
        }
        #endregion

        #region Windows Form Designer generated code
        internal ComboBox uiModelCombo;
        internal CheckBox uiEditCheck;
        internal Button btnOpen;
        internal Button btnSave;
        internal Panel inputPanel;
        internal Panel targetPanel;
        internal SDUI_GraphPanel uiGraph;
        internal SDUI_Time uiTime;

        /// <summary>
        /// Besides setting the layout, this wires the combo, the checkbox, both buttons and
        /// uiTime's UIV_TimeUpdated to their handlers. The graph stretches with the window, while
        /// both row panels keep their width.
        /// </summary>
        private void InitializeComponent()
        {
            this.uiModelCombo = new ComboBox();
            this.uiEditCheck = new CheckBox();
            this.btnOpen = new Button();
            this.btnSave = new Button();
            this.inputPanel = new Panel();
            this.targetPanel = new Panel();
            this.uiGraph = new SDUI_GraphPanel();
            this.uiTime = new SDUI_Time();
            this.SuspendLayout();
            //
            // uiModelCombo
            //
            this.uiModelCombo.DropDownStyle = ComboBoxStyle.DropDownList;
            this.uiModelCombo.Location = new Point(8, 8);
            this.uiModelCombo.Name = "uiModelCombo";
            this.uiModelCombo.Size = new Size(420, 21);
            this.uiModelCombo.SelectedIndexChanged += new EventHandler(this.uiModelCombo_SelectedIndexChanged);
            //
            // uiEditCheck
            //
            this.uiEditCheck.Location = new Point(440, 8);
            this.uiEditCheck.Name = "uiEditCheck";
            this.uiEditCheck.Size = new Size(60, 24);
            this.uiEditCheck.Text = "Edit";
            this.uiEditCheck.CheckedChanged += new EventHandler(this.uiEditCheck_CheckedChanged);
            //
            // btnOpen
            //
            this.btnOpen.Location = new Point(510, 7);
            this.btnOpen.Name = "btnOpen";
            this.btnOpen.Size = new Size(75, 24);
            this.btnOpen.Text = "Open";
            this.btnOpen.Click += new EventHandler(this.btnOpen_Click);
            //
            // btnSave
            //
            this.btnSave.Location = new Point(590, 7);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new Size(75, 24);
            this.btnSave.Text = "Save";
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            //
            // inputPanel
            //
            this.inputPanel.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            this.inputPanel.AutoScroll = true;
            this.inputPanel.Location = new Point(8, 40);
            this.inputPanel.Name = "inputPanel";
            this.inputPanel.Size = new Size(410, 620);
            //
            // targetPanel
            //
            this.targetPanel.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            this.targetPanel.AutoScroll = true;
            this.targetPanel.Location = new Point(424, 40);
            this.targetPanel.Name = "targetPanel";
            this.targetPanel.Size = new Size(380, 620);
            //
            // uiGraph
            //
            this.uiGraph.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.uiGraph.Location = new Point(812, 40);
            this.uiGraph.Name = "uiGraph";
            this.uiGraph.Size = new Size(560, 620);
            //
            // uiTime
            //
            this.uiTime.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.uiTime.Location = new Point(8, 668);
            this.uiTime.Name = "uiTime";
            this.uiTime.Size = new Size(1364, 56);
            this.uiTime.UIV_TimeUpdated += new EventHandler(this.uiTime_TimeUpdated);
            //
            // MainForm
            //
            this.ClientSize = new Size(1380, 732);
            this.Controls.Add(this.uiModelCombo);
            this.Controls.Add(this.uiEditCheck);
            this.Controls.Add(this.btnOpen);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.inputPanel);
            this.Controls.Add(this.targetPanel);
            this.Controls.Add(this.uiGraph);
            this.Controls.Add(this.uiTime);
            this.Name = "MainForm";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.ResumeLayout(false);
        }
        #endregion
    }
}
