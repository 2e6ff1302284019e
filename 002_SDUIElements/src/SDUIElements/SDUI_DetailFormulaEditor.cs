/*
 * Edits the formula of one target value in a modal window, the formula's counterpart of
 * SDUI_CommentEditor. ShowFormulaEditorDialog opens the form: it stores the target in sdV, fills
 * the colour marker, the title with its unit and the formula box, then blocks in ShowDialog until
 * the form closes. The OK picture box writes the box back to sdV.MathFunction and closes the form;
 * the Cancel picture box reloads the formula without closing.
 */
using System;
using System.Windows.Forms;
using SDCEngine;

namespace SDUIElements
{
    public partial class SDUI_DetailFormulaEditor : Form
    {
        /// <summary>
        /// Set by ShowFormulaEditorDialog; both click handlers read it.
        /// </summary>
        public SDTargetValue sdV;

        public SDUI_DetailFormulaEditor()
        {
            InitializeComponent();
        }

        //OPEN EDITOR
        public void ShowFormulaEditorDialog(SDUI_TargetValue uitv)
        {
            sdV = uitv.sdV;

            uiColorPanel.init(sdV);
            this.labelFormulaTitle.Text = sdV.title + " (" + sdV.unit + ")";
            this.uiFormulaBox.Text = sdV.MathFunction;
            this.uiFormulaBox.SelectionStart = this.uiFormulaBox.Text.Length;
            this.uiFormulaBox.SelectionLength = 0;

            this.ShowDialog();
        }

        #region BTN ACTIONS
        private void picBoxCancel_MouseEnter(object sender, EventArgs e)
        {
            picBoxCancel.Image = Properties.Resources.cancel_icon_red_64x64;
        }

        private void picBoxCancel_MouseLeave(object sender, EventArgs e)
        {
            picBoxCancel.Image = Properties.Resources.cancel_icon_darkred_64x64;
        }

        private void picBoxOK_MouseEnter(object sender, EventArgs e)
        {
            picBoxOK.Image = Properties.Resources.ok_icon_green_64x64;
        }

        private void picBoxOK_MouseLeave(object sender, EventArgs e)
        {
            picBoxOK.Image = Properties.Resources.ok_icon_darkgreen_64x64;
        }

        /// <summary>
        /// The form stays open and the box returns to the formula it showed when the form opened.
        /// </summary>
        private void picBoxCancel_Click(object sender, EventArgs e)
        {
            this.uiFormulaBox.Text = sdV.MathFunction;
            this.uiFormulaBox.SelectionStart = this.uiFormulaBox.Text.Length;
            this.uiFormulaBox.SelectionLength = 0;
        }

        private void picBoxOK_Click(object sender, EventArgs e)
        {
            //Save & Close Formula Window
            sdV.MathFunction = this.uiFormulaBox.Text;
            this.Close();
        }
        #endregion
    }
}
