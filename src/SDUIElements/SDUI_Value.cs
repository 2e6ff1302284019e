/*
 * Shows one SDValue as a single row: a radio button for the activated flag, a color panel, a title
 * label and a right-aligned value box. Pencil mode swaps the radio for a pencil icon, and clicking
 * it opens an editor with title and unit text boxes and move-down, delete, cancel and OK icons. OK
 * writes title and unit back to the SDValue and the model, then raises UIV_PencilCommitted. Theme
 * colors live in static fields shared by every instance. sdV must be assigned before init() or the
 * editor runs, because most members read it without a null check.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics;
using System.Threading;
using SDCEngine;

namespace SDUIElements
{
    [Serializable]
    [ToolboxBitmap(typeof(SDUI_Value), "Bitmaps.SDUI_Value")]

    public partial class SDUI_Value : System.Windows.Forms.UserControl
    {
		/// <summary>
		/// Backing field for sdV; assign through the property so the color panel receives the same
		/// object.
		/// </summary>
		protected SDValue _sdV;

        /// <summary>
        /// While true, Enter in the title and unit boxes does nothing. Both constructors set it
        /// true and only picboxOk_Click clears it, so Enter moves focus only after a first commit.
        /// </summary>
        public bool suppressEvents { get; set; }

		/// <summary>
		/// In pre-pencil mode or editor mode, a color-panel click opens showDetailFormulaEditor
		/// instead of the tooltip.
		/// </summary>
		protected bool inPrePencilMode { get; set; }
		protected bool inPencilEditorMode { get; set; }
		protected bool hasChanges { get; set; }

		public event EventHandler UIV_PencilCommitted;
        public event EventHandler UIV_MoveDownPosition;
        public event EventHandler UIV_ValueDeleted;

        /// <summary>
        /// Each channel is 216 + 32 = 248, a near-white gray.
        /// </summary>
        public static readonly Color stdWhite = Color.FromArgb(216 + 32, 216 + 32, 216 + 32);
        public static readonly Color stdDark = SDSettings.stdDarkColor;

        /// <summary>
        /// Static, so activateUITheme on any one instance changes these values for all instances.
        /// </summary>
        public static Color bgColor = stdDark;
        public static Color fgColor = stdWhite;

		public static bool isDarkUITheme = false;

		/// <summary>
		/// The setter keeps uiColorPanel.sdV pointing at the same value object.
		/// </summary>
		public virtual SDValue sdV
		{
			get
			{
                return _sdV;
			}
			set {
                _sdV = value;
                uiColorPanel.sdV = value;
			}
		}

		public virtual string uiTitle
		{
			get {
                return sdV.title;
			}
		}

		/// <summary>
		/// The setter updates the model flag first, then mirrors it into the radio button.
		/// </summary>
		internal bool uiActivated
		{
			get
            {
				return sdV.activated;
			}
			set
            {
                sdV.activated = value;
				uiRadio.Checked = value;
			}
		}

		/// <summary>
		/// The color is stored on the value as an ARGB integer, while the panel keeps the Color
		/// itself.
		/// </summary>
		internal Color uiColor
        {
			get
            {
				return uiColorPanel.BackColor;
			}
			set {
                uiColorPanel.BackColor = value;
                sdV.color = value.ToArgb();
			}
		}

		[NonSerialized]
		protected PictureBox picBoxPencil;

		#region Initialization

		/// <summary>
		/// Leaves sdV null, so init, uiTitle and uiActivated throw NullReferenceException until sdV
		/// is assigned; setuiTitle and setuiValue return early instead.
		/// </summary>
		internal SDUI_Value()
		{
            InitializeComponent();

            sdV = null;

            suppressEvents = true;
			inPrePencilMode = false;
			inPencilEditorMode = false;
			hasChanges = false;
		}

		internal SDUI_Value(SDValue sdv)
		{
            InitializeComponent();

            sdV = sdv;

			suppressEvents = true;
			inPrePencilMode = false;
			inPencilEditorMode = false;
			hasChanges = false;
		}

		/// <summary>
		/// Pushes model state into the widgets. setuiValue(sdV.cv) writes cv back to sdV, which
		/// also calls clear for a stable SDInputValue.
		/// </summary>
		internal virtual void init()
		{
			uiRadio.Checked = sdV.activated;
            inPrePencilMode = false;
            inPencilEditorMode = false;
			setuiTitle();
            setuiValue(sdV.cv);
            uiColorPanel.init(sdV);
		}

		/// <summary>
		/// Lays out from the right edge. At width 356: value box 356 - 84 = 272, OK 338, cancel 338
		/// - 18 - 4 = 316, delete 294, move-down 272. The unit box goes to 272 - 36 - 2 = 234. The
		/// title box starts at 22 + 18 + 4 = 44 and is 234 - 44 - 2 = 188 wide.
		/// </summary>
		internal virtual void layout_Components(int ui_width)
		{
            if (Width != ui_width)
            {
                Width = ui_width;
            }

            // right alignment
            uiValueBox.Location = new Point(Width - uiValueBox.Width, uiValueBox.Location.Y);

            picBoxOk.Location = new Point(Width - picBoxOk.Width, picBoxOk.Top);
			picBoxCancel.Location = new Point(picBoxOk.Left - picBoxCancel.Width - 4, picBoxCancel.Top);
			picBoxDelete.Location = new Point(picBoxCancel.Left - picBoxDelete.Width - 4, picBoxDelete.Top);

			picBoxMoveDown.Location = new Point(picBoxDelete.Left - picBoxMoveDown.Width - 4, picBoxMoveDown.Top);

			// left alignment
			uiUnitBox.Width = 36;
				uiUnitBox.Left = uiValueBox.Left - uiUnitBox.Width - 2;
            uiTitleBox.Left = uiColorPanel.Right + 4;
            uiTitleBox.Width = uiUnitBox.Left - uiTitleBox.Left - 2;
		}

		/// <summary>
		/// Writes the shared static theme fields, then colors this control and its text widgets.
		/// The color panel only rechecks its error sign.
		/// </summary>
		internal virtual void activateUITheme(bool dark_ui_theme, Color bgcolor, Color fgcolor)
        {
            isDarkUITheme = dark_ui_theme;
            bgColor = bgcolor;
            fgColor = fgcolor;
            
            BackColor = bgcolor;
			ForeColor = fgcolor;

			uiTitleLabel.BackColor = bgColor;
			uiTitleLabel.ForeColor = fgColor;

            uiTitleBox.BackColor = bgcolor;
			uiTitleBox.ForeColor = fgcolor;

			uiUnitBox.BackColor = bgcolor;
			uiUnitBox.ForeColor = fgcolor;

			uiValueBox.BackColor = bgcolor;
			uiValueBox.ForeColor = fgcolor;

			picBoxPencil.Image = (dark_ui_theme) ? Properties.Resources.Pencil_circle_64x64 : Properties.Resources.Pencil_circle_light_64x64;
            uiColorPanel.checkUIErrorSign();
        }
        /// <summary>
        /// Swaps the radio button for the pencil icon. Leaving pre-pencil mode also closes the
        /// editor, so the edit boxes and icons never stay visible without the pencil.
        /// </summary>
        public void activatePrePencilMode(bool in_pre_Pencil_mode)
        {
            inPrePencilMode = in_pre_Pencil_mode;
            uiColorPanel.inPencilEditorMode = in_pre_Pencil_mode;
            uiColorPanel.Invalidate();

            // Uses the static isDarkUITheme, so the last theme applied to any instance decides the
            // icon.
            picBoxPencil.Image = (isDarkUITheme) ? Properties.Resources.Pencil_circle_64x64 : Properties.Resources.Pencil_circle_light_64x64;

            uiRadio.Visible = !in_pre_Pencil_mode;
            picBoxPencil.Visible = in_pre_Pencil_mode;
            if (!in_pre_Pencil_mode)
            {
                activatePencilEditorMode(false);
            }
        }
        #endregion

        #region UI Event Handling

        /// <summary>
        /// The hand cursor is set on the whole control and stays until a MouseLeave handler resets
        /// it.
        /// </summary>
        private void uiColorPanel_Click(object sender, EventArgs e)
        {
            Cursor = Cursors.Hand;
            if (inPrePencilMode || inPencilEditorMode)
            {
                showDetailFormulaEditor();
            }
            else
            {
                uiColorPanel.showToolTip(true);
            }
        }

        /// <summary>
        /// Hook for subclasses; the base control does nothing.
        /// </summary>
        protected virtual void showDetailFormulaEditor() { }

        private void picboxDelete_MouseEnter(object sender, EventArgs e)
		{
			// switching to red color when inside the delete pic 
			picBoxDelete.Image = Properties.Resources.delete_icon_red_64x64;
			Cursor = Cursors.Hand;
        }

		private void picboxDelete_MouseLeave(object sender, EventArgs e)
		{
			// switching to standard color when leaving the delete pic
			picBoxDelete.Image = Properties.Resources.delete_icon_darkred_64x64;
			Cursor = Cursors.Default;
        }

		private void picboxCancel_MouseEnter(object sender, EventArgs e)
		{
			// switching to red color when inside the cancel pic
			picBoxCancel.Image = (SDEngine.sdModel.isDeveloper) ? Properties.Resources.cancel_icon_red_nerd_64x64 : Properties.Resources.cancel_icon_red_64x64;
			Cursor = Cursors.Hand;
        }

		private void picboxCancel_MouseLeave(object sender, EventArgs e)
		{
			// switching to standard color when leaving the cancel pic
			picBoxCancel.Image = Properties.Resources.cancel_icon_darkred_64x64;
			Cursor = Cursors.Default;
        }

		private void picboxOk_MouseEnter(object sender, EventArgs e)
		{
			// switching to green color when inside the ok pic
			picBoxOk.Image = Properties.Resources.ok_icon_green_64x64;
			Cursor = Cursors.Hand;
        }

		private void picboxOk_MouseLeave(object sender, EventArgs e)
		{
			// switching to standard color when leaving the ok pic
			picBoxOk.Image = Properties.Resources.ok_icon_darkgreen_64x64;
			Cursor = Cursors.Default;
        }

		/// <summary>
		/// Each click toggles the editor, so a second click closes it without saving, like cancel
		/// but without resetting the boxes.
		/// </summary>
		private void picBoxPencil_Click(object sender, EventArgs e)
		{
			activatePencilEditorMode(!inPencilEditorMode);
		}

		/// <summary>
		/// Opening copies the current title and unit into the boxes and resets each icon to its
		/// resting image, whatever hover image it last had. Closing hides them and shows the label
		/// again. Either way the color panel repaints to reflect inPencilEditorMode.
		/// </summary>
		protected virtual void activatePencilEditorMode(bool activate)
		{
			if (activate)
			{
				inPencilEditorMode = true;

				uiTitleLabel.Visible = false;
				uiTitleBox.Text = uiTitle;
				uiUnitBox.Text = sdV.unit;

                uiTitleBox.Visible = true;
                uiUnitBox.Visible = true;

                picBoxMoveDown.Image = Properties.Resources.p_move_down_64x64;
				picBoxMoveDown.Visible = true;

				picBoxDelete.Image = Properties.Resources.delete_icon_darkred_64x64;
				picBoxDelete.Visible = true;

				picBoxCancel.Image = Properties.Resources.cancel_icon_darkred_64x64;
				picBoxCancel.Visible = true;

				picBoxOk.Image = Properties.Resources.ok_icon_darkgreen_64x64;
				picBoxOk.Visible = true;

				// Focus goes to the title box, so typing starts there.
				uiTitleBox.Select();
			}
			else
			{
				inPencilEditorMode = false;

                uiTitleBox.Visible = false;
                uiUnitBox.Visible = false;
                uiTitleLabel.Visible = true;

                picBoxMoveDown.Visible = false;
				picBoxDelete.Visible = false;
				picBoxCancel.Visible = false;
				picBoxOk.Visible = false;

                uiTitleLabel.Focus();
			}

            uiColorPanel.Invalidate();
		}

		/// <summary>
		/// Enter (CR or LF), or a null argument, hands off to the validating handler, which moves
		/// focus to the unit box.
		/// </summary>
		private void uiTitleBox_KeyPress(object sender, KeyPressEventArgs e)
		{
            if (suppressEvents)
            {
                return;
            }

            if (e == null || e.KeyChar == '\n' || e.KeyChar == '\r')
            {
                uiTitleBox_Validating(sender, null);
            }
        }


        /// <summary>
        /// Never cancels validation and ignores e, which may be null. It only moves focus, so the
        /// unit box follows the title box.
        /// </summary>
        private void uiTitleBox_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            uiUnitBox.Select();
        }

		private void uiUnitBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (suppressEvents)
            {
                return;
            }
            
            if (e == null || e.KeyChar == '\n' || e.KeyChar == '\r')
            {
                uiUnitBox_Validating(sender, null);
            }
        }

		/// <summary>
		/// Ends the Enter chain: title box, then unit box, then value box.
		/// </summary>
		private void uiUnitBox_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            uiValueBox.Select(); 
		}

		private void picboxMoveDown_MouseEnter(object sender, EventArgs e)
		{
			Cursor = Cursors.Hand;
        }

		private void picboxMoveDown_MouseLeave(object sender, EventArgs e)
		{
			Cursor = Cursors.Default;
        }
        
		/// <summary>
		/// Only raises the event; reordering the rows is left to subscribers.
		/// </summary>
		private void picboxMoveDown_Click(object sender, EventArgs e)
		{
			if (UIV_MoveDownPosition != null) UIV_MoveDownPosition(this, e);
		}

		/// <summary>
		/// Discards edits by reloading all three boxes from sdV, including the value text from cvs.
		/// The SDValue itself is not changed.
		/// </summary>
		private void picboxCancel_Click(object sender, EventArgs e)
		{
			uiTitleBox.Text = sdV.title;
            uiUnitBox.Text = sdV.unit;
			uiValueBox.Text = sdV.cvs;

			activatePencilEditorMode(false);
		}

		/// <summary>
		/// Order: write title and unit into sdV, notify the model, rebuild the label, close the
		/// editor, raise the event, then enable Enter handling. The value box is not read here.
		/// </summary>
		private void picboxOk_Click(object sender, EventArgs e)
		{
			sdV.title = uiTitleBox.Text;
            sdV.unit = uiUnitBox.Text;
			SDEngine.sdModel.updateSDValueTitle(sdV);

			setuiTitle();
			
			activatePencilEditorMode(false);

			if (UIV_PencilCommitted != null) UIV_PencilCommitted(this, e);

            suppressEvents = false;
        }

		/// <summary>
		/// Deletion is left entirely to subscribers; the control does not remove itself.
		/// </summary>
		protected void picboxDelete_Click(object sender, EventArgs e)
		{
			if (UIV_ValueDeleted != null) UIV_ValueDeleted(this, e);
		}
        #endregion

		#region Generic Methods

		/// <summary>
		/// Shows SDValue's own formatting (cvs) rather than the raw double.
		/// </summary>
		internal virtual void showCurrentValue()
		{
			uiValueBox.Text = sdV.cvs;
			uiColorPanel.checkUIErrorSign();
		}

		/// <summary>
		/// Examples: title "Flow" with unit "" gives "Flow: ", and unit "m3" gives "Flow (m3): ".
		/// </summary>
		protected virtual void setuiTitle()
		{
            if (sdV == null || uiTitleLabel == null)
            {
                return;
            }

            uiTitleLabel.Text = sdV.title + ((sdV.unit == "") ? ": " : " (" + sdV.unit + "): ");
		}

        /// <summary>
        /// Parses the box text with SDValue.str2v, then stores and redisplays it through the double
        /// overload.
        /// </summary>
        protected virtual void setuiValue()
        {
            setuiValue(SDValue.str2v(uiValueBox.Text));
        }


        /// <summary>
        /// After storing val, the box shows sdV.cvs, so the text may differ from what was typed.
        /// For an SDInputValue in SDMode.stable, clear(val) is also called.
        /// </summary>
        protected virtual void setuiValue(double val)
        {
			if (sdV == null || uiValueBox == null)
			{
				return;
			}

			sdV.cv = val;
			uiValueBox.Text = sdV.cvs;

			if (sdV is SDInputValue && ((SDInputValue)sdV).mode == SDMode.stable)
			{
				sdV.clear(val);
			}
		}


		/// <summary>
		/// Adds 10 per channel, capped at 255: (250, 100, 0) becomes (255, 110, 10). Color.FromArgb
		/// with three arguments makes the result fully opaque.
		/// </summary>
		public static Color lightUIColor(Color ui_color)
		{
			return Color.FromArgb(Math.Min(ui_color.R + 10, 255), Math.Min(ui_color.G + 10, 255), Math.Min(ui_color.B + 10, 255));
        }

		/// <summary>
		/// Subtracts 6 per channel, floored at 0: (3, 50, 200) becomes (0, 44, 194).
		/// </summary>
		public static Color shadeUIColor(Color ui_color)
		{
			return Color.FromArgb(Math.Max(ui_color.R - 6, 0), Math.Max(ui_color.G - 6, 0), Math.Max(ui_color.B - 6, 0));
		}
		/// <summary>
		/// Starts the link through the shell and then blocks the calling thread for one second. Any
		/// exception is shown in a message box instead of being thrown.
		/// </summary>
		public static void OpenWebLink(string web_link)
        {
            try
            {
                Process.Start(web_link);

                Thread.Sleep(1000);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Could not open Website:" +
                                Environment.NewLine +
                                Environment.NewLine +
                                "  " + web_link +
                                Environment.NewLine +
                                Environment.NewLine +
                                "Error: '" + ex.Message + "'" +
                                Environment.NewLine +
                                Environment.NewLine +
                                "Please check your standard Webbrowser settings." +
                                Environment.NewLine +
                                "Workaround: open your browser, then enter the link manually.");
            }
        }

        #endregion

        /// <summary>
        /// Detaches every subscriber from the three events by walking each invocation list, leaving
        /// all three null.
        /// </summary>
        public virtual void removeEvents()
        {
			if (UIV_PencilCommitted != null)
            {
				foreach (Delegate d in UIV_PencilCommitted.GetInvocationList())
				{
					UIV_PencilCommitted -= (EventHandler)d;
				}
			}

			if (UIV_ValueDeleted != null)
            {
				foreach (Delegate d in UIV_ValueDeleted.GetInvocationList())
				{
					UIV_ValueDeleted -= (EventHandler)d;
				}
			}

			if (UIV_MoveDownPosition != null)
            {
				foreach (Delegate d in UIV_MoveDownPosition.GetInvocationList())
				{
					UIV_MoveDownPosition -= (EventHandler)d;
				}
			}
		}

	}
}
