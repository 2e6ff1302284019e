/*
 * The coloured square of a value: in each value row, in the comment and formula dialogs and as the
 * graph's marker at the current step. init shows the value's colour and error sign,
 * checkUIErrorSign shows the warn sign while the value has an error (and the pencil while the row
 * is in pencil mode), and showToolTip shows the value's tooltip text.
 */
using System.Drawing;
using System.Windows.Forms;
using SDCEngine;

namespace SDUIElements
{
    public class SDUI_ColorPanel : Panel
    {
        private readonly ToolTip toolTip = new ToolTip();
        private bool _inPencilEditorMode;

        public SDValue sdV { get; set; }

        /// <summary>
        /// In pencil mode a click on the square opens the value's comment or formula dialog.
        /// </summary>
        public bool inPencilEditorMode
        {
            get { return _inPencilEditorMode; }
            set
            {
                _inPencilEditorMode = value;
                checkUIErrorSign();
            }
        }

        public void init(SDValue sdv)
        {
            sdV = sdv;
            // a value's colour is 0 until its list gives it one, and a Panel refuses a transparent BackColor
            if (sdv.color != 0)
            {
                BackColor = Color.FromArgb(255, Color.FromArgb(sdv.color));
            }
            checkUIErrorSign();
        }

        public void checkUIErrorSign()
        {
            if (sdV != null && sdV.hasError)
            {
                BackgroundImage = Properties.Resources.warn_sign_64x64;
            }
            else
            {
                BackgroundImage = inPencilEditorMode ? Properties.Resources.Pencil_icon_64x64 : null;
            }
        }

        public void showToolTip(bool show)
        {
            if (show && sdV != null)
            {
                toolTip.Show(sdV.getToolTipText(), this, Width, Height);
            }
            else
            {
                toolTip.Hide(this);
            }
        }

        protected override void OnMouseLeave(System.EventArgs e)
        {
            base.OnMouseLeave(e);
            showToolTip(false);
        }
    }
}
