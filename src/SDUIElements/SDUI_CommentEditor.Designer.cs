namespace SDUIElements
{
    partial class SDUI_CommentEditor
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TextBox uiCommentBox;
        protected System.Windows.Forms.Label labelUserComment;
        private System.Windows.Forms.PictureBox picBoxCancel;
        private System.Windows.Forms.PictureBox picBoxOK;
        private SDUI_ColorPanel uiColorPanel;
        private System.Windows.Forms.Label labelUserCommentTitle;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SDUI_CommentEditor));
            this.uiCommentBox = new System.Windows.Forms.TextBox();
            this.labelUserComment = new System.Windows.Forms.Label();
            this.picBoxOK = new System.Windows.Forms.PictureBox();
            this.picBoxCancel = new System.Windows.Forms.PictureBox();
            this.labelUserCommentTitle = new System.Windows.Forms.Label();
            this.uiColorPanel = new SDUIElements.SDUI_ColorPanel();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxOK)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxCancel)).BeginInit();
            this.SuspendLayout();
            // 
            // uiCommentBox
            // 
            this.uiCommentBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.uiCommentBox.BackColor = System.Drawing.Color.Gainsboro;
            this.uiCommentBox.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(20)))), ((int)(((byte)(16)))), ((int)(((byte)(40)))));
            this.uiCommentBox.Location = new System.Drawing.Point(8, 36);
            this.uiCommentBox.Multiline = true;
            this.uiCommentBox.Name = "uiCommentBox";
            this.uiCommentBox.Size = new System.Drawing.Size(992, 84);
            this.uiCommentBox.TabIndex = 1;
            // 
            // labelUserComment
            // 
            this.labelUserComment.AutoSize = true;
            this.labelUserComment.Location = new System.Drawing.Point(12, 14);
            this.labelUserComment.Name = "labelUserComment";
            this.labelUserComment.Size = new System.Drawing.Size(82, 13);
            this.labelUserComment.TabIndex = 1;
            this.labelUserComment.Text = "User Comment: ";
            // 
            // picBoxOK
            // 
            this.picBoxOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.picBoxOK.Image = global::SDUIElements.Properties.Resources.ok_icon_darkgreen_64x64;
            this.picBoxOK.Location = new System.Drawing.Point(975, 9);
            this.picBoxOK.Name = "picBoxOK";
            this.picBoxOK.Size = new System.Drawing.Size(18, 18);
            this.picBoxOK.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picBoxOK.TabIndex = 3;
            this.picBoxOK.TabStop = false;
            this.picBoxOK.Click += new System.EventHandler(this.picBoxOK_Click);
            this.picBoxOK.MouseEnter += new System.EventHandler(this.picBoxOK_MouseEnter);
            this.picBoxOK.MouseLeave += new System.EventHandler(this.picBoxOK_MouseLeave);
            // 
            // picBoxCancel
            // 
            this.picBoxCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.picBoxCancel.Image = global::SDUIElements.Properties.Resources.cancel_icon_darkred_64x64;
            this.picBoxCancel.Location = new System.Drawing.Point(953, 9);
            this.picBoxCancel.Name = "picBoxCancel";
            this.picBoxCancel.Size = new System.Drawing.Size(18, 18);
            this.picBoxCancel.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picBoxCancel.TabIndex = 2;
            this.picBoxCancel.TabStop = false;
            this.picBoxCancel.Click += new System.EventHandler(this.picBoxCancel_Click);
            this.picBoxCancel.MouseEnter += new System.EventHandler(this.picBoxCancel_MouseEnter);
            this.picBoxCancel.MouseLeave += new System.EventHandler(this.picBoxCancel_MouseLeave);
            // 
            // labelUserCommentTitle
            // 
            this.labelUserCommentTitle.AutoSize = true;
            this.labelUserCommentTitle.Location = new System.Drawing.Point(128, 14);
            this.labelUserCommentTitle.Name = "labelUserCommentTitle";
            this.labelUserCommentTitle.Size = new System.Drawing.Size(18, 13);
            this.labelUserCommentTitle.TabIndex = 5;
            this.labelUserCommentTitle.Text = "-/-";
            // 
            // uiColorPanel
            // 
            this.uiColorPanel.BackColor = System.Drawing.Color.Gold;
            this.uiColorPanel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.uiColorPanel.Location = new System.Drawing.Point(102, 12);
            this.uiColorPanel.Name = "uiColorPanel";
            this.uiColorPanel.sdV = null;
            this.uiColorPanel.Size = new System.Drawing.Size(18, 18);
            this.uiColorPanel.TabIndex = 2;
            // 
            // SDUI_CommentEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(20)))), ((int)(((byte)(16)))), ((int)(((byte)(40)))));
            this.ClientSize = new System.Drawing.Size(1008, 127);
            this.Controls.Add(this.labelUserCommentTitle);
            this.Controls.Add(this.uiColorPanel);
            this.Controls.Add(this.picBoxOK);
            this.Controls.Add(this.picBoxCancel);
            this.Controls.Add(this.labelUserComment);
            this.Controls.Add(this.uiCommentBox);
            this.ForeColor = System.Drawing.Color.Gainsboro;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "SDUI_CommentEditor";
            this.Opacity = 0.95D;
            this.Text = "Detail Input Value - Comment Editor";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SDUI_CommentEditor_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.picBoxOK)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxCancel)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
