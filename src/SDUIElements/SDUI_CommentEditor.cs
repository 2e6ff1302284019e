/*
 * Edits the comment string of one SDValue in a modal window. ShowComment must be used to open the
 * form: it stores the value in sdV, fills the colour marker, the title and the text box, then
 * blocks in ShowDialog until the form closes. The OK picture box writes the text box back to
 * sdV.comment and closes the form. The Cancel picture box reloads sdV.comment without closing. The
 * mouse enter and leave handlers swap icons to give a hover highlight.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using SDCEngine;

namespace SDUIElements
{
    public partial class SDUI_CommentEditor : Form
    {
        /// <summary>
        /// Set by ShowComment; both click handlers read it, so the form must be opened through
        /// ShowComment rather than shown directly.
        /// </summary>
        public SDValue sdV;

        /// <summary>
        /// The text the dialog edits: the comment here, the formula in SDUI_DetailFormulaEditor.
        /// </summary>
        protected virtual string editedText
        {
            get { return sdV.comment; }
            set { sdV.comment = value; }
        }

        public SDUI_CommentEditor()
        {
            InitializeComponent();
        }

        //OPEN EDITOR
        public void ShowComment(SDValue sdv)
        {
            //Passa lo pointer dell'elemento che ha richiamato l'editor
            // e mostra la finestra in forma modale bloccando cosi' la finestra sottostante
            sdV = sdv;

            uiColorPanel.init(sdv);
            // For example, the title "Pressure" with the unit "bar" shows as "Pressure (bar)".
            this.labelUserCommentTitle.Text = sdV.title + " (" + sdV.unit + ")";
            this.uiCommentBox.Text = editedText;

            //Sposta il "cursore di testo" in fondo cosi' si vede l'ultima riga.
            this.uiCommentBox.SelectionStart = this.uiCommentBox.Text.Length;
            // A zero length means nothing is selected, so typing adds text instead of replacing
            // it.
            this.uiCommentBox.SelectionLength = 0;

            //Apri il Dialog a fine processo
            this.ShowDialog();
        }

        //Azioni Bottoni di Accept/Cancel Changes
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
        /// The form stays open and the text box returns to the text it showed when the form opened.
        /// </summary>
        private void picBoxCancel_Click(object sender, EventArgs e)
        {
            //Cancel Comment Changes
            this.uiCommentBox.Text = editedText;

            //Sposta il "cursore di testo" in fondo cosi' si vede l'ultima riga.
            this.uiCommentBox.SelectionStart = this.uiCommentBox.Text.Length;
            this.uiCommentBox.SelectionLength = 0;
        }

        private void picBoxOK_Click(object sender, EventArgs e)
        {
            //Save & Close Comment Window
            editedText = this.uiCommentBox.Text;
            // Closing ends the modal loop, so the ShowDialog call in ShowComment returns to its
            // caller.
            this.Close();
        }

        #endregion

        /// <summary>
        /// Empty, so closing through the window's close box drops unsaved edits; only the OK click
        /// writes sdV.comment.
        /// </summary>
        private void SDUI_CommentEditor_FormClosing(object sender, FormClosingEventArgs e)
        {
        }


    }
}
