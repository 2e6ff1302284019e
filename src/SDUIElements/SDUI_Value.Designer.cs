using System;
using System.Drawing;
using System.Windows.Forms;
using SDCEngine;

namespace SDUIElements
{

    partial class SDUI_Value
    {
        /// <summary> 
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code

        [NonSerialized]
        protected RadioButton uiRadio;

        [NonSerialized]
        protected SDUI_ColorPanel uiColorPanel;

        [NonSerialized]
        protected Label uiTitleLabel;

        [NonSerialized]
        protected TextBox uiTitleBox;
        [NonSerialized]
        protected TextBox uiUnitBox;
        [NonSerialized]
        protected TextBox uiValueBox;

        [NonSerialized]
        protected PictureBox picBoxMoveDown;

        [NonSerialized]
        protected PictureBox picBoxDelete;

        [NonSerialized]
        protected PictureBox picBoxCancel;
        
        [NonSerialized]
        protected PictureBox picBoxOk;
		
        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung. 
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.uiRadio = new System.Windows.Forms.RadioButton();
            this.uiValueBox = new System.Windows.Forms.TextBox();
            this.uiColorPanel = new SDUI_ColorPanel();
            this.uiTitleLabel = new System.Windows.Forms.Label();
            this.uiTitleBox = new System.Windows.Forms.TextBox();
            this.uiUnitBox = new System.Windows.Forms.TextBox();
            this.picBoxMoveDown = new System.Windows.Forms.PictureBox();
            this.picBoxDelete = new System.Windows.Forms.PictureBox();
            this.picBoxOk = new System.Windows.Forms.PictureBox();
            this.picBoxCancel = new System.Windows.Forms.PictureBox();
            this.picBoxPencil = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxMoveDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxDelete)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxOk)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxCancel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxPencil)).BeginInit();
            this.SuspendLayout();
            // 
            // uiRadio
            // 
            this.uiRadio.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.uiRadio.AutoSize = true;
            this.uiRadio.Location = new System.Drawing.Point(3, 5);
            this.uiRadio.Name = "uiRadio";
            this.uiRadio.Size = new System.Drawing.Size(14, 13);
            this.uiRadio.TabIndex = 0;
            this.uiRadio.TabStop = true;
            this.uiRadio.UseVisualStyleBackColor = true;
            // 
            // uiValueBox
            // 
            this.uiValueBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.uiValueBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(238)))), ((int)(((byte)(242)))));
            this.uiValueBox.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(16)))), ((int)(((byte)(12)))), ((int)(((byte)(36)))));
            this.uiValueBox.Location = new System.Drawing.Point(272, 3);
            this.uiValueBox.MaxLength = 64;
            this.uiValueBox.Name = "uiValueBox";
            this.uiValueBox.Size = new System.Drawing.Size(84, 20);
            this.uiValueBox.TabIndex = 5;
            this.uiValueBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // uiColorPanel
            // 
            this.uiColorPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(172)))), ((int)(((byte)(0)))));
            this.uiColorPanel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.uiColorPanel.Location = new System.Drawing.Point(22, 4);
            this.uiColorPanel.Name = "uiColorPanel";
            this.uiColorPanel.sdV = null;
            this.uiColorPanel.Size = new System.Drawing.Size(18, 18);
            this.uiColorPanel.TabIndex = 1;
            this.uiColorPanel.Click += new System.EventHandler(this.uiColorPanel_Click);
            // 
            // uiTitleLabel
            // 
            this.uiTitleLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.uiTitleLabel.AutoSize = true;
            this.uiTitleLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.uiTitleLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(16)))), ((int)(((byte)(12)))), ((int)(((byte)(36)))));
            this.uiTitleLabel.Location = new System.Drawing.Point(45, 7);
            this.uiTitleLabel.Name = "uiTitleLabel";
            this.uiTitleLabel.Size = new System.Drawing.Size(107, 13);
            this.uiTitleLabel.TabIndex = 2;
            this.uiTitleLabel.Text = "Input or Target Value";
            // 
            // uiTitleBox
            // 
            this.uiTitleBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.uiTitleBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(238)))), ((int)(((byte)(242)))));
            this.uiTitleBox.Location = new System.Drawing.Point(44, 3);
            this.uiTitleBox.MaxLength = 64;
            this.uiTitleBox.Name = "uiTitleBox";
            this.uiTitleBox.Size = new System.Drawing.Size(184, 20);
            this.uiTitleBox.TabIndex = 3;
            this.uiTitleBox.Visible = false;
            this.uiTitleBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.uiTitleBox_KeyPress);
            this.uiTitleBox.Validating += new System.ComponentModel.CancelEventHandler(this.uiTitleBox_Validating);
            // 
            // uiUnitBox
            // 
            this.uiUnitBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.uiUnitBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(238)))), ((int)(((byte)(242)))));
            this.uiUnitBox.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(16)))), ((int)(((byte)(12)))), ((int)(((byte)(36)))));
            this.uiUnitBox.Location = new System.Drawing.Point(232, 3);
            this.uiUnitBox.MaxLength = 64;
            this.uiUnitBox.Name = "uiUnitBox";
            this.uiUnitBox.Size = new System.Drawing.Size(36, 20);
            this.uiUnitBox.TabIndex = 4;
            this.uiUnitBox.Visible = false;
            this.uiUnitBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.uiUnitBox_KeyPress);
            this.uiUnitBox.Validating += new System.ComponentModel.CancelEventHandler(this.uiUnitBox_Validating);
            // 
            // picBoxMoveDown
            // 
            this.picBoxMoveDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.picBoxMoveDown.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picBoxMoveDown.Image = global::SDUIElements.Properties.Resources.p_move_down_64x64;
            this.picBoxMoveDown.Location = new System.Drawing.Point(272, 4);
            this.picBoxMoveDown.Name = "picBoxMoveDown";
            this.picBoxMoveDown.Size = new System.Drawing.Size(18, 18);
            this.picBoxMoveDown.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picBoxMoveDown.TabIndex = 11;
            this.picBoxMoveDown.TabStop = false;
            this.picBoxMoveDown.Visible = false;
            this.picBoxMoveDown.Click += new System.EventHandler(this.picboxMoveDown_Click);
            this.picBoxMoveDown.MouseEnter += new System.EventHandler(this.picboxMoveDown_MouseEnter);
            this.picBoxMoveDown.MouseLeave += new System.EventHandler(this.picboxMoveDown_MouseLeave);
            // 
            // picBoxDelete
            // 
            this.picBoxDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.picBoxDelete.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picBoxDelete.Image = global::SDUIElements.Properties.Resources.delete_icon_darkred_64x64;
            this.picBoxDelete.Location = new System.Drawing.Point(294, 4);
            this.picBoxDelete.Name = "picBoxDelete";
            this.picBoxDelete.Size = new System.Drawing.Size(18, 18);
            this.picBoxDelete.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picBoxDelete.TabIndex = 10;
            this.picBoxDelete.TabStop = false;
            this.picBoxDelete.Visible = false;
            this.picBoxDelete.Click += new System.EventHandler(this.picboxDelete_Click);
            this.picBoxDelete.MouseEnter += new System.EventHandler(this.picboxDelete_MouseEnter);
            this.picBoxDelete.MouseLeave += new System.EventHandler(this.picboxDelete_MouseLeave);
            // 
            // picBoxOk
            // 
            this.picBoxOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.picBoxOk.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picBoxOk.Image = global::SDUIElements.Properties.Resources.ok_icon_darkgreen_64x64;
            this.picBoxOk.Location = new System.Drawing.Point(338, 4);
            this.picBoxOk.Name = "picBoxOk";
            this.picBoxOk.Size = new System.Drawing.Size(18, 18);
            this.picBoxOk.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picBoxOk.TabIndex = 8;
            this.picBoxOk.TabStop = false;
            this.picBoxOk.Visible = false;
            this.picBoxOk.Click += new System.EventHandler(this.picboxOk_Click);
            this.picBoxOk.MouseEnter += new System.EventHandler(this.picboxOk_MouseEnter);
            this.picBoxOk.MouseLeave += new System.EventHandler(this.picboxOk_MouseLeave);
            // 
            // picBoxCancel
            // 
            this.picBoxCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.picBoxCancel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picBoxCancel.Image = global::SDUIElements.Properties.Resources.cancel_icon_darkred_64x64;
            this.picBoxCancel.Location = new System.Drawing.Point(316, 4);
            this.picBoxCancel.Name = "picBoxCancel";
            this.picBoxCancel.Size = new System.Drawing.Size(18, 18);
            this.picBoxCancel.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picBoxCancel.TabIndex = 7;
            this.picBoxCancel.TabStop = false;
            this.picBoxCancel.Visible = false;
            this.picBoxCancel.Click += new System.EventHandler(this.picboxCancel_Click);
            this.picBoxCancel.MouseEnter += new System.EventHandler(this.picboxCancel_MouseEnter);
            this.picBoxCancel.MouseLeave += new System.EventHandler(this.picboxCancel_MouseLeave);
            // 
            // picBoxPencil
            // 
            this.picBoxPencil.Image = global::SDUIElements.Properties.Resources.Pencil_circle_light_64x64;
            this.picBoxPencil.Location = new System.Drawing.Point(0, 4);
            this.picBoxPencil.Name = "picBoxPencil";
            this.picBoxPencil.Size = new System.Drawing.Size(18, 18);
            this.picBoxPencil.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picBoxPencil.TabIndex = 5;
            this.picBoxPencil.TabStop = false;
            this.picBoxPencil.Visible = false;
            this.picBoxPencil.Click += new System.EventHandler(this.picBoxPencil_Click);
            // 
            // SDUI_Value
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.picBoxMoveDown);
            this.Controls.Add(this.picBoxDelete);
            this.Controls.Add(this.picBoxOk);
            this.Controls.Add(this.picBoxCancel);
            this.Controls.Add(this.uiColorPanel);
            this.Controls.Add(this.picBoxPencil);
            this.Controls.Add(this.uiRadio);
            this.Controls.Add(this.uiValueBox);
            this.Controls.Add(this.uiUnitBox);
            this.Controls.Add(this.uiTitleLabel);
            this.Controls.Add(this.uiTitleBox);
            this.Name = "SDUI_Value";
            this.Size = new System.Drawing.Size(356, 23);
            ((System.ComponentModel.ISupportInitialize)(this.picBoxMoveDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxDelete)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxOk)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxCancel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxPencil)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
		#endregion
    }
}
