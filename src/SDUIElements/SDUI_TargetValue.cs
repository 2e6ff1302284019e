/*
 * Shows a target value as a row whose value box is read-only, so its value is not typed in; the
 * detail formula editor is the editing path here. The radio button toggles activation and raises
 * UIV_Activated. UTV_TargetFormulaChanged is raised after the formula editor dialog call returns,
 * and pencil editor mode hides the value box. Layout is taken from the base element unchanged.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

using SDCEngine;

namespace SDUIElements {
    /// <summary>
    /// StreakDrawer UI Desing Element Value Type class handles all UI Elements of its respective
    /// SDValue Type (NumberValue, Paper Size, Input/Target Value pair, etc.
    /// </summary>
    [Serializable()]
    public class SDUI_TargetValue : SDUI_Value {
        protected System.ComponentModel.IContainer components;
        /// <summary>
        /// Created once in each constructor and reused for every dialog call.
        /// </summary>
        protected SDUI_DetailFormulaEditor uiFormulaEditor;

        #region Access Properties
        /// <summary>
        /// Hides the base property with the typed target value; the setter shares the same object
        /// with the color panel.
        /// </summary>
        public new SDTargetValue sdV {
            get { return (SDTargetValue)_sdV; }
            set {
                _sdV = value;
                uiColorPanel.sdV = value;
            }
        }
        #endregion

        #region Constructor
        internal SDUI_TargetValue() {
            sdV = new SDTargetValue();
            this.InitializeComponent();
            this.uiFormulaEditor = new SDUI_DetailFormulaEditor();
        }

        internal SDUI_TargetValue(SDTargetValue sdtv) {
            sdV = sdtv;
            this.InitializeComponent();
            this.uiFormulaEditor = new SDUI_DetailFormulaEditor();
        }
        #endregion

        #region Layout components
        /// <summary>
        /// Adds nothing to the base layout.
        /// </summary>
        internal override void layout_Components(int utv_width) {
            base.layout_Components(utv_width);
        }
        #endregion
        #region Activate UI Theme
        /// <summary>
        /// A fixed grey background and dark text are applied after the base theme, so the read-only
        /// value box looks the same in dark and light mode.
        /// </summary>
        internal override void activateUITheme(bool dark_ui_mode, Color bgcolor, Color fgcolor) {
            base.activateUITheme(dark_ui_mode, bgcolor, fgcolor);
            this.uiValueBox.BackColor = System.Drawing.Color.FromArgb(208, 206, 210);
            this.uiValueBox.ForeColor = System.Drawing.Color.FromArgb(48, 44, 60);
        }
        #endregion
        #region eventhandlers, event methods
        /// <summary>
        /// Toggles activation and always notifies the owner; unlike the input element, there is no
        /// pending mode to discard.
        /// </summary>
        protected void uiRadio_Click (object sender, EventArgs e) {
            if (this.suppressEvents) return;
            this.uiActivated = !this.uiActivated;
            if (UIV_Activated != null)  {
                UIV_Activated(this, e);
            }
        }

        /// <summary>
        /// Public raise with null event args for callers outside the element.
        /// </summary>
        public void fire_TargetFormulaChanged() {
            if (UTV_TargetFormulaChanged != null) UTV_TargetFormulaChanged(this, null);
        }
        #endregion
        #region Event handling
        /// <summary>
        /// Event indicating that the inputValue changed and has been activated
        /// </summary>
        public event System.EventHandler UIV_Activated;

        /// <summary>
        /// Event indicating that the TargetValue Formula Changed
        /// </summary>
        public event System.EventHandler UTV_TargetFormulaChanged;

        /// <summary>
        /// Detaches every subscriber of both events after the base cleanup, one delegate at a time.
        /// </summary>
        public override void removeEvents() {
            base.removeEvents();
            if (UIV_Activated != null) {
                foreach (Delegate d in UIV_Activated.GetInvocationList()) {
                    UIV_Activated -= (System.EventHandler)d;
                }
            }
            if (UTV_TargetFormulaChanged != null) {
                foreach (Delegate d in UTV_TargetFormulaChanged.GetInvocationList()) {
                    UTV_TargetFormulaChanged -= (System.EventHandler)d;
                }
            }
        }
        #endregion

        #region Pencil Editor Mode
        /// <summary>
        /// The value box is hidden while pencil editor mode is on and shown again when it ends.
        /// </summary>
        protected override void activatePencilEditorMode(bool activate) {
            base.activatePencilEditorMode(activate);
            uiValueBox.Visible = !activate;
        }
        #endregion
        /// <summary>
        /// The change event is raised each time the dialog call returns, with no check on whether
        /// the formula was altered.
        /// </summary>
        protected override void showDetailFormulaEditor() {
            this.uiFormulaEditor.ShowFormulaEditorDialog(this);
            utv_FireTargetFormulaChanged(this, null);
        }

        /// <summary>
        /// internal handle to fire the TargetFormulaChanged event
        /// </summary>
        internal void utv_FireTargetFormulaChanged(object sender, EventArgs e) {
            // Has the EventHandler shape, so it can be subscribed to other events; it forwards the
            // given args with this element as sender.
            if (UTV_TargetFormulaChanged != null)
                UTV_TargetFormulaChanged(this, e);
        }

        ///  <summary>
        ///  Releases the resources used by the SDUI_Value.
        ///  </summary>
        ///  <param name="disposing">true to release both managed and unmanaged resources;
        ///  false to release only unmanaged resources.</param>
        protected override void Dispose (bool disposing) {
            base.Dispose(disposing);
        }

        #region Windows Generated Code
        /// <summary>
        /// Repositions and restyles controls from the base element, wires the radio click and makes
        /// the value box read-only.
        /// </summary>
        private void InitializeComponent() {
            ((System.ComponentModel.ISupportInitialize)(this.picBoxPencil)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxMoveDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxDelete)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxCancel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxOk)).BeginInit();
            this.SuspendLayout();
            //
            // uiRadio
            //
            this.uiRadio.Click += new System.EventHandler (this.uiRadio_Click);
            //
            // uiTitleLabel
            //
            this.uiTitleLabel.Location = new System.Drawing.Point (45, 7);
            this.uiTitleLabel.Size = new System.Drawing.Size (130, 13);
            this.uiTitleLabel.Text = "Input or Target Value Item";
            //
            // uiTitleBox
            //
            this.uiTitleBox.Size = new System.Drawing.Size (184, 20);
            //
            // uiUnitBox
            //
            this.uiUnitBox.Location = new System.Drawing.Point (232, 3);
            //
            // uiValueBox
            //
            this.uiValueBox.ForeColor = System.Drawing.Color.LightGray;
            this.uiValueBox.ReadOnly = true;
            //
            // SDUI_TargetValue
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Name = "SDUI_TargetValue";
            ((System.ComponentModel.ISupportInitialize)(this.picBoxPencil)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxMoveDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxDelete)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxCancel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxOk)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
