/*
 * A slider running from 0 to SDTime.T_max, with labels for its step and the matching dates. init
 * sets SDTime.T to 0 and fits the slider's range, and setUITime writes SDTime.T and refreshes the
 * labels. When the slider is moved, its position goes through setUITime first and UIV_TimeUpdated
 * is raised only after that, so listeners read the new step from SDTime.T.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using System.Linq;

using SDCEngine;


namespace SDUIElements
{
    public class SDUI_Time : UserControl
    {                 
        //---
        public event EventHandler UIV_TimeUpdated;
        //---
        
        
        private System.Windows.Forms.TrackBar t_slider;
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lbl_t;
        private System.Windows.Forms.Label lbl_v;
        private System.Windows.Forms.Label lbl_start;
        private System.Windows.Forms.Label lbl_end;


        public SDUI_Time()
        {
            InitializeComponent();
            
            init();
        }

        public void init()
        {
            // init runs from the constructor and again after each model load. Math.Max keeps the
            // range at 0 to at least 1 when SDTime.T_max is 0 or less.
            SDTime.T = 0; 
            t_slider.Minimum = 0;
            t_slider.Maximum = Math.Max(1,SDTime.T_max);          
            t_slider.Width = this.Width - 16;

            lbl_end.Location = new Point(this.Width - 24 - lbl_end.Width, lbl_end.Top);
            

            showCurrentDateTime();
        }

        public void setUITime(int t)
        {
            SDTime.T = t;
            showCurrentDateTime();            
        }

        public void showCurrentDateTime()
        {
            t_slider.Value = SDTime.T;
            // A step under 10 gets a leading space so the label keeps its width: with months as
            // the unit, step 5 shows "t = [ 5 months]" and step 12 shows "t = [12 months]".
            lbl_t.Text = Constants.TXT_PROMPT_TIME_T + (SDTime.T < 10 ? Constants.SPACE : string.Empty) + SDTime.T + Constants.SPACE + SDTime.T_unit.ToString() + Constants.RIGHT_BRACKET;
            lbl_v.Text = Constants.TXT_PROMPT_DATE_V + SDTime.getDateString(SDTime.T);
            lbl_start.Text = SDTime.getDateString(0);
            // With years as the unit the end label is the last date on its own; any other unit
            // puts "to " before it.
            lbl_end.Text = (SDTime.T_unit == SDTimeUnit.years) ? SDTime.getDateString(SDTime.T_max) : (Constants.TEXT_VIA + SDTime.getDateString(SDTime.T_max));
        }

        #region Event handling
        private void t_slider_Scroll(object sender, EventArgs e)
        {
            t_slider_ValueChanged(sender, e);
        }

        private void t_slider_ValueChanged(object sender, EventArgs e)
        {
            setUITime(t_slider.Value);

            //raise event
            if (UIV_TimeUpdated != null)
                UIV_TimeUpdated(this, e);
        }
        #endregion 

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lbl_t = new System.Windows.Forms.Label();
            this.lbl_v = new System.Windows.Forms.Label();
            this.t_slider = new System.Windows.Forms.TrackBar();
            this.lbl_start = new System.Windows.Forms.Label();
            this.lbl_end = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.t_slider)).BeginInit();
            this.SuspendLayout();
            // 
            // lbl_t
            // 
            this.lbl_t.AutoSize = true;
            this.lbl_t.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(16)))), ((int)(((byte)(12)))), ((int)(((byte)(36)))));
            this.lbl_t.ForeColor = System.Drawing.Color.Gainsboro;
            this.lbl_t.Location = new System.Drawing.Point(255, 40);
            this.lbl_t.Name = "lbl_t";
            this.lbl_t.Size = new System.Drawing.Size(45, 13);
            this.lbl_t.TabIndex = 85;
            this.lbl_t.Text = "t = tmax";
            // 
            // lbl_v
            // 
            this.lbl_v.AutoSize = true;
            this.lbl_v.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(16)))), ((int)(((byte)(12)))), ((int)(((byte)(36)))));
            this.lbl_v.ForeColor = System.Drawing.Color.Gainsboro;
            this.lbl_v.Location = new System.Drawing.Point(147, 40);
            this.lbl_v.Name = "lbl_v";
            this.lbl_v.Size = new System.Drawing.Size(39, 13);
            this.lbl_v.TabIndex = 86;
            this.lbl_v.Text = "v = ...";
            // 
            // t_slider
            // 
            this.t_slider.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right))));
            this.t_slider.AutoSize = false;
            this.t_slider.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(20)))), ((int)(((byte)(12)))), ((int)(((byte)(36)))));
            this.t_slider.LargeChange = 1;
            this.t_slider.Location = new System.Drawing.Point(5, 6);
            this.t_slider.Maximum = 48;
            this.t_slider.MinimumSize = new System.Drawing.Size(240, 45);
            this.t_slider.Name = "t_slider";
            this.t_slider.Size = new System.Drawing.Size(674, 45);
            this.t_slider.TabIndex = 87;
            this.t_slider.Scroll += new System.EventHandler(this.t_slider_Scroll);
            this.t_slider.ValueChanged += new System.EventHandler(this.t_slider_ValueChanged);
            // 
            // lbl_start
            // 
            this.lbl_start.AutoSize = true;
            this.lbl_start.Location = new System.Drawing.Point(6, 40);
            this.lbl_start.Name = "lbl_start";
            this.lbl_start.Size = new System.Drawing.Size(31, 13);
            this.lbl_start.TabIndex = 89;
            this.lbl_start.Text = "nu0";
            // 
            // lbl_end
            // 
            this.lbl_end.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbl_end.AutoSize = true;
            this.lbl_end.Location = new System.Drawing.Point(641, 40);
            this.lbl_end.Name = "lbl_end";
            this.lbl_end.Size = new System.Drawing.Size(31, 13);
            this.lbl_end.TabIndex = 90;
            this.lbl_end.Text = "nue";
            // 
            // SDUI_Time
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(16)))), ((int)(((byte)(12)))), ((int)(((byte)(36)))));
            this.Controls.Add(this.lbl_end);
            this.Controls.Add(this.lbl_start);
            this.Controls.Add(this.lbl_v);
            this.Controls.Add(this.lbl_t);
            this.Controls.Add(this.t_slider);
            this.ForeColor = System.Drawing.Color.Gainsboro;
            this.Name = "SDUI_Time";
            this.Size = new System.Drawing.Size(680, 56);
            ((System.ComponentModel.ISupportInitialize)(this.t_slider)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
