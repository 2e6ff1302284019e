/*
 * Shows one editable input value as a row of WinForms controls, with a combo box for its value
 * mode, and reports edits to its owner through three events. The committed mode lives in sdV.mode,
 * while newMode and changingMode hold a mode the user has picked but the owner has not yet
 * applied. Picking a mode adds a question-marked entry, sets changingMode and raises
 * UIV_InputValueModeChanged. The owner then either calls assignNewMode to commit the mode or
 * resetMode to restore the committed one. Typed numbers are parsed on Enter or on validation: bad
 * text brings a warning box and the old value back, and good text is stored and announced through
 * UIV_InputValueChanged.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

using SDCEngine;

namespace SDUIElements {
    /// <summary>
    /// StreakDrawer UI element Input Value Item to handle number input fields & input value mode choices
    /// </summary>
    [Serializable()]
    public class SDUI_InputValue : SDUI_Value {
        /// <summary>
        /// Mode chosen in the combo but not yet committed; it is set equal to sdV.mode by the
        /// constructors, initModeBox and resetMode, so it differs only while a change is pending.
        /// </summary>
        internal SDMode newMode { get; set; }
        /// <summary>
        /// Set by a committed combo selection and cleared again by assignNewMode, resetMode or
        /// initModeBox.
        /// </summary>
        internal bool changingMode { get; set; }

        private System.ComponentModel.IContainer components;

        [NonSerialized()]
        protected ComboBox uiModeCombo;
        private SDUI_CommentEditor uiCommentEditor;

        #region Access Properties
        /// <summary>
        /// Hides the base property with the typed value; the setter also hands the same object to
        /// the color panel, so both work on one value.
        /// </summary>
        public new SDInputValue sdV {
            get { return (SDInputValue)_sdV; }
            set {
                _sdV = value;
                uiColorPanel.sdV = value;
            }
        }
        internal SDMode mode {
            get { return sdV.mode; }
        }
        #endregion

        #region Constructor
        internal SDUI_InputValue() {
            sdV = new SDInputValue();
            newMode = sdV.mode;
            changingMode = false;
            this.InitializeComponent();
            // This editor is replaced by a fresh one each time showDetailFormulaEditor runs.
            uiCommentEditor = new SDUI_CommentEditor();
        }

        internal SDUI_InputValue(SDInputValue sdiv) {
            sdV = sdiv;
            newMode = sdV.mode;
            changingMode = false;
            this.InitializeComponent();
            uiCommentEditor = new SDUI_CommentEditor();
        }
        #endregion

        #region Layout components
        /// <summary>
        /// The mode box is filled after base.init, so the combo shows the committed mode and any
        /// pending change is dropped.
        /// </summary>
        internal override void init() {
            base.init();
            this.initModeBox();
        }

        /// <summary>
        /// Lays the row out from the right edge: the four picture buttons chain leftward with
        /// 4-pixel gaps, and the value box, a 36-pixel unit box and the title box follow left of
        /// the combo with 2-pixel gaps. For example, at width 386 with an 84-pixel value box, the
        /// combo spans 302 to 386, the value box 216 to 300 and the unit box 178 to 214, and the
        /// title box stretches from the color panel to 176.
        /// </summary>
        internal override void layout_Components(int uiv_width) {
            if (this.Width != uiv_width) {
                this.Width = uiv_width;
            }

            this.picBoxOk.Location = new Point(this.Width - this.picBoxOk.Width, this.picBoxOk.Top);
            this.picBoxCancel.Location = new Point(picBoxOk.Left - picBoxCancel.Width - 4, this.picBoxCancel.Top);
            this.picBoxDelete.Location = new Point(picBoxCancel.Left - picBoxDelete.Width - 4, this.picBoxDelete.Top);
            this.picBoxMoveDown.Location = new Point(picBoxDelete.Left - this.picBoxMoveDown.Width - 4, this.picBoxMoveDown.Top);

            // The combo and the button chain both end at the right edge; activatePencilEditorMode
            // hides the combo while pencil editor mode is on.
            this.uiModeCombo.Width = this.uiValueBox.Width;
            this.uiModeCombo.Location = new Point(this.Width - this.uiModeCombo.Width, this.uiModeCombo.Location.Y);
            this.uiValueBox.Location = new Point(this.uiModeCombo.Left - this.uiValueBox.Width - 2, this.uiValueBox.Location.Y);

            this.uiUnitBox.Width = 36;
            this.uiUnitBox.Left = this.uiValueBox.Left - this.uiUnitBox.Width - 2;
            this.uiTitleBox.Left = this.uiColorPanel.Right + 4;
            this.uiTitleBox.Width = this.uiUnitBox.Left - this.uiTitleBox.Left - 2;
        }
        #endregion
        #region Activate UI Theme
        internal override void activateUITheme(bool dark_ui_mode, Color bgcolor, Color fgcolor) {
            base.activateUITheme(dark_ui_mode, bgcolor, fgcolor);

            // The value box and combo text get the same standard light background and dark text
            // whichever theme the base applied.
            this.uiValueBox.BackColor = stdWhite;
            this.uiValueBox.ForeColor = stdDark;
            this.uiModeCombo.ForeColor = stdDark;
        }
        #endregion
        #region Support Methods
        /// <summary>
        /// Shortcut that reports this element's own modes in the warning.
        /// </summary>
        protected void showInputWarningBox(string tbox_value, double default_value) {
            showInputWarningBox(this, tbox_value, default_value);
        }

        /// <summary>
        /// show Input Value error warning Box for Text
        /// </summary>
        /// <param name="uiv"></param>
        /// <param name="tbox_value"></param>
        /// <param name="default_value"></param>
        internal static void showInputWarningBox(SDUI_InputValue uiv, string tbox_value, double default_value) {
            // While a mode change is pending, the message shows it as 'old' -> 'new'; the next
            // lines show the rejected text and what str2v made of it.
            MessageBox.Show("Not a valid Number - restore default: \r\n\r\n" +
            "Input Mode: " + ((uiv.mode == uiv.newMode) ? "'" + uiv.mode + "'" : "'" + uiv.mode + "' -> '" + uiv.newMode + "'") + "\r\n" +
            "Input Text:    '" + tbox_value + "'\r\n" +
            "\r\n=> Input Value:  " + SDValue.v2str(SDValue.str2v(tbox_value)) + "\r\n" +
            "=> restore Default Value:  " + SDValue.v2str(default_value),
            "Error in Input");
        }
        #endregion

        #region Initialize controls
        /// <summary>
        /// Reloads the combo with every mode name from SDVMode.VModes, which also drops any
        /// question-marked entry, then shows the committed mode and clears the pending state, with
        /// layout suspended while the items change.
        /// </summary>
        protected void initModeBox() {
            this.uiModeCombo.SuspendLayout();
            this.uiModeCombo.Items.Clear();
            this.uiModeCombo.Items.AddRange(SDVMode.VModes);
            this.uiModeCombo.Text = SDVMode.toString(this.sdV.mode);
            this.newMode = sdV.mode;
            this.changingMode = false;
            this.uiModeCombo.ResumeLayout(false);
            this.uiModeCombo.PerformLayout();
        }
        #endregion

        #region Implementation
        /// <summary>
        /// Copies another element's value, pending-mode state and color into this one and marks it
        /// activated, without touching the value box or the combo.
        /// </summary>
        public void shadowInit(SDUI_InputValue uiv) {
            this.sdV.init(uiv.sdV);
            this.newMode = uiv.newMode;
            this.changingMode = uiv.changingMode;
            this.uiColor = uiv.uiColor;
            uiActivated = true;
        }

        /// <summary>
        /// Commits the mode pending in uiv. The value is copied from uiv, but this element's
        /// activated flag is saved before init and written back afterwards. The mode then becomes
        /// uiv.newMode, and the value box, combo and question entries are refreshed before the
        /// pending flag is cleared.
        /// </summary>
        public void assignNewMode(SDUI_InputValue uiv) {
            bool activated = this.sdV.activated;
            this.sdV.init(uiv.sdV);
            this.sdV.activated = activated;
            this.sdV.mode = uiv.newMode;
            this.newMode = uiv.newMode;
            this.uiColor = uiv.uiColor;
            this.uiValueBox.Text = SDValue.v2str(sdV.cv);
            this.uiModeCombo.Text = SDVMode.toString(newMode);
            this.clearQuestionMode();
            this.changingMode = false;
        }

        /// <summary>
        /// Removes question-marked entries from the combo and, if the shown text differs, switches
        /// the display back to the committed mode name.
        /// </summary>
        public void clearQuestionMode() {
              string v_name = "";
              for (int i = 0 ; i < uiModeCombo.Items.Count; i++) {
                  v_name = uiModeCombo.Items[i].ToString();
                  if (v_name.EndsWith("?")) {
                      uiModeCombo.Items.Remove(v_name);
                  }
              }
              if (uiModeCombo.Text != SDVMode.toString(this.mode)) uiModeCombo.Text = SDVMode.toString(this.mode);
         }

        /// <summary>
        /// Discards a pending mode change: newMode falls back to the committed mode, the combo
        /// shows its name, and the question entry that was on display is removed.
        /// </summary>
        public void resetMode() {
            string current_mode = uiModeCombo.Text;
            this.newMode = this.sdV.mode;
            this.uiModeCombo.Text = this.sdV.mode_str;
            if (current_mode.EndsWith("?")) uiModeCombo.Items.Remove(current_mode);
            this.changingMode = false;
         }

        /// <summary>
        /// Toggles activation; if the element was active before the click, a pending mode change is
        /// discarded, and the owner is notified in both cases.
        /// </summary>
        protected void uiRadio_Click(object sender, EventArgs e) {
            if (this.suppressEvents) return;
            bool oldState = uiActivated;
            uiActivated = !uiActivated;
            if (oldState) resetMode();
            if (UIV_Activated != null)  UIV_Activated(this, e);
        }

        /// <summary>
        /// Notifies the owner that the value box was clicked; unlike the other handlers here, it
        /// has no suppressEvents check.
        /// </summary>
        protected void uiValueBox_Click(object sender, EventArgs e) {
            if (UIV_Activated != null)  {
                UIV_Activated(this, e);
            }
        }

        /// <summary>
        /// Only line feed or carriage return lead on to validation, and other keys return at once;
        /// validation then runs with null args, so this path cannot cancel anything.
        /// </summary>
        protected void uiValueBox_KeyPress(object sender, KeyPressEventArgs e) {
            if (this.suppressEvents) return;
            if (e != null && e.KeyChar != '\x0A' && e.KeyChar != '\x0D' ) return;
            this.uiValueBox_Validating(sender, null);
        }

        /// <summary>
        /// An entry that does not parse shows the warning and restores the stored text. It cancels
        /// leaving the box only when args are given, still raises UIV_InputValueChanged, and
        /// selects the text for retyping.
        /// </summary>
        protected void uiValueBox_Validating(object sender, System.ComponentModel.CancelEventArgs e) {
            if (this.suppressEvents) return;
            double d = SDValue.str2v(this.uiValueBox.Text);
            if (SDValue.isNoVal(d)) {
                this.showInputWarningBox(this.uiValueBox.Text, this.sdV.cv);
                this.uiValueBox.Text = this.sdV.cvs;
                if (e != null) e.Cancel = true;
                if (UIV_InputValueChanged != null) UIV_InputValueChanged(this, e);
                this.uiValueBox.SelectAll();
                return;
            }
            #region Pencil Editor Mode
            // Outside pencil editor mode, a value that SDValue.neq finds different is stored and
            // announced; in pencil editor mode the text is only rewritten in v2str format and
            // nothing is stored.
            if (!inPencilEditorMode) {
                if (SDValue.neq(d, this.sdV.cv)) {
                    this.setuiValue(d);
                    if (UIV_InputValueChanged != null) UIV_InputValueChanged(this, null);
                }
            }
            else {
                this.uiValueBox.Text = SDValue.v2str(d);
            }
            #endregion
        }

        protected void uiModeCombo_Click(object sender, EventArgs e) {
            if (this.suppressEvents) return;
            if (UIV_Activated != null)  {
                UIV_Activated(this, e);
            }
        }

        /// <summary>
        /// Turns a committed selection into a pending change: newMode is read from the chosen name,
        /// stale question entries go, and the toQString name is added and shown. Because the combo
        /// is a DropDownList, that name must be an item before it can be shown as text.
        /// </summary>
        void uiModeCombo_SelectionChangeCommitted(object sender, EventArgs e) {
            if (this.suppressEvents) return;
            this.newMode = SDVMode.toMode(uiModeCombo.Text);
            string v_name;
            // remove old question modes
            for (int i = 0 ; i < uiModeCombo.Items.Count; i++) {
                v_name = uiModeCombo.Items[i].ToString();
                if (v_name.EndsWith("?")) {
                    uiModeCombo.Items.Remove(v_name);
                }
            }
            // add new question mode
            v_name = SDVMode.toQString(newMode);
            this.uiModeCombo.Items.Add(v_name);
            this.uiModeCombo.Text = v_name;
            this.changingMode = true;
            // call outer mode changed event
            if (UIV_InputValueModeChanged != null) UIV_InputValueModeChanged(this, e);
        }

        /// <summary>
        /// Lets the owner raise UIV_InputValueChanged from outside, with null event args.
        /// </summary>
        public void fire_InputValueChanged() {
            if (UIV_InputValueChanged != null) UIV_InputValueChanged(this, null);
        }

        #region Pencil Editor Mode
        /// <summary>
        /// The mode combo is hidden while pencil editor mode is on and shown again when it ends.
        /// </summary>
        protected override void activatePencilEditorMode(bool activate) {
            base.activatePencilEditorMode(activate);
            uiModeCombo.Visible = !activate;
        }
        #endregion
        /// <summary>
        /// A new comment editor is created on every call and shown for the current value.
        /// </summary>
        protected override void showDetailFormulaEditor() {
            this.uiCommentEditor = new SDUI_CommentEditor();
            this.uiCommentEditor.ShowComment(this.sdV);
        }
        #endregion

        #region Event handling
        /// <summary>
        /// Event indicating that the inputValue changed and has been activated
        /// </summary>
        public event System.EventHandler UIV_Activated;

        /// <summary>
        /// Event indicating that the inputValue changed and were activated
        /// </summary>
        public event System.EventHandler UIV_InputValueChanged;

        /// <summary>
        /// Event indicating that the inputValue mode changed
        /// </summary>
        public event System.EventHandler UIV_InputValueModeChanged;

        /// <summary>
        /// After the base cleanup, detaches every subscriber of each of the three events, one
        /// delegate at a time from its invocation list.
        /// </summary>
        public override void removeEvents() {
            base.removeEvents();
            if (UIV_Activated != null) {
              foreach (Delegate d in UIV_Activated.GetInvocationList()) { UIV_Activated -= (System.EventHandler)d; }
            }
            if (UIV_InputValueChanged != null) {
              foreach (Delegate d in UIV_InputValueChanged.GetInvocationList()) { UIV_InputValueChanged -= (System.EventHandler)d; }
            }
            if (UIV_InputValueModeChanged != null) {
               foreach (Delegate d in UIV_InputValueModeChanged.GetInvocationList()) { UIV_InputValueModeChanged -= (System.EventHandler)d; }
            }
        }
        #endregion

        ///  <summary>
        ///  Releases the resources used by the SDUI_Value.
        ///  </summary>
        ///  <param name="disposing">true to release both managed and unmanaged resources;
        ///  false to release only unmanaged resources.</param>
        protected override void Dispose (bool disposing) {
            // The designer container is disposed only on explicit disposal and only when it
            // exists.
            if (disposing && components != null)  {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Generated Code
        /// <summary>
        /// Creates the mode combo and wires the click, key, validation and selection handlers,
        /// while the other controls come from the base element and are only repositioned here; the
        /// DropDownList style keeps the combo to listed entries.
        /// </summary>
        private void InitializeComponent() {
            this.uiModeCombo = new System.Windows.Forms.ComboBox();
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
            // uiTitleBox
            //
            this.uiTitleBox.Location = new System.Drawing.Point (45, 3);
            this.uiTitleBox.Size = new System.Drawing.Size (128, 20);
            //
            // uiUnitBox
            //
            this.uiUnitBox.Location = new System.Drawing.Point (176, 3);
            //
            // uiValueBox
            //
            this.uiValueBox.Location = new System.Drawing.Point (216, 3);
            this.uiValueBox.Click += new System.EventHandler (this.uiValueBox_Click);
            this.uiValueBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.uiValueBox_KeyPress);
            this.uiValueBox.Validating += this.uiValueBox_Validating;
            //
            // uiMoveDown
            //
            this.picBoxMoveDown.Location = new System.Drawing.Point (302, 4);
            //
            // uiDelete
            //
            this.picBoxDelete.Location = new System.Drawing.Point (324, 4);
            //
            // uiCancel
            //
            this.picBoxCancel.Location = new System.Drawing.Point (346, 4);
            //
            // uiOk
            //
            this.picBoxOk.Location = new System.Drawing.Point (368, 4);
            //
            // uiModeCombo
            //
            this.uiModeCombo.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Top|System.Windows.Forms.AnchorStyles.Right)));
            this.uiModeCombo.BackColor = System.Drawing.Color.LightGray;
            this.uiModeCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.uiModeCombo.ForeColor = System.Drawing.SystemColors.ControlText;
            this.uiModeCombo.FormattingEnabled = true;
            this.uiModeCombo.Location = new System.Drawing.Point (302, 3);
            this.uiModeCombo.Name = "uiModeCombo";
            this.uiModeCombo.Size = new System.Drawing.Size (84, 21);
            this.uiModeCombo.TabIndex = 6;
            this.uiModeCombo.SelectionChangeCommitted += new System.EventHandler(this.uiModeCombo_SelectionChangeCommitted);
            this.uiModeCombo.Click += new System.EventHandler(this.uiModeCombo_Click);
            //
            // SDUI_InputValue
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.uiModeCombo);
            this.Name = "SDUI_InputValue";
            this.Size = new System.Drawing.Size(386, 23);
            this.Controls.SetChildIndex(this.uiModeCombo, 0);
            this.Controls.SetChildIndex(this.picBoxPencil, 0);
            this.Controls.SetChildIndex(this.uiUnitBox, 0);
            this.Controls.SetChildIndex(this.uiTitleBox, 0);
            this.Controls.SetChildIndex(this.uiRadio, 0);
            this.Controls.SetChildIndex(this.uiColorPanel, 0);
            this.Controls.SetChildIndex(this.uiTitleLabel, 0);
            this.Controls.SetChildIndex(this.uiValueBox, 0);
            this.Controls.SetChildIndex(this.picBoxMoveDown, 0);
            this.Controls.SetChildIndex(this.picBoxDelete, 0);
            this.Controls.SetChildIndex(this.picBoxCancel, 0);
            this.Controls.SetChildIndex(this.picBoxOk, 0);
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
