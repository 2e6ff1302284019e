/*
 * Shows an integrating value, the running total of a target formula up to the current simulation
 * time SDTime.T. Both constructors store the value object through sdV, which keeps it in the
 * inherited _sdv field. They also give the label the " S" caption. showValue writes the total at
 * SDTime.T into uiText and then refreshes the tooltip text built by getToolTip.
 */
using System.Drawing;
using System.Windows.Forms;
using SDCEngine;
using SDUIElements;

namespace SDUIElements
{
	// A Sum-up Value is a SDValue with its value being the Integral of another function
	[System.Drawing.ToolboxBitmap(typeof(SDUI_IntegratingValue), @"Bitmaps.SDUI_SumUpValue")]
	public class SDUI_IntegratingValue : SDUI_TargetValue
	{
		// variables to store and manage the SDValue 
		public SDIntegratingValue sdV { get { return _sdv as SDIntegratingValue; } set { _sdv = value; } }

		public override string uiValueTitle { get { return "Integrating Value"; } }

		public SDUI_IntegratingValue()
		{
			// create the SDIntegratingValue instance 
			sdV = new SDIntegratingValue();

			this.Name = "SDUI_IntegratingValue";
			this.uiColorLabel.Font = new System.Drawing.Font( "Palatino Linotype", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
			this.uiColorLabel.Text = " S";
		}

		/// <summary>
		/// Wraps an existing SDIntegratingValue instead of creating a new one, so the control
		/// shares that object with its caller.
		/// </summary>
		public SDUI_IntegratingValue( SDIntegratingValue sdaccv )
		{
			// use the given SDIntegratingValue instance 
			sdV = sdaccv;

			this.Name = "SDUI_IntegratingValue";
			this.uiColorLabel.Font = new System.Drawing.Font( "Palatino Linotype", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
			this.uiColorLabel.Text = " S";
		}

		public override void showValue()
		{
			// display the value at the current time t
			uiText.Text = sdV.accVstr( SDTime.T );

			updateToolTip();
		}

		protected override string getToolTip()
		{
			string tt = getBasicToolTip();
			// For formula key K at T = 5 this appends "title  =  Integral( K [0..5] )  =  total
			// unit" to the base tooltip text.
			tt += sdV.title + "  =  Integral( " + this.sdFormula.KeyName + " [0.." + SDTime.T.ToString() + "] )  =  " + SDValue.v2str( sdV.accV( SDTime.T ) ) + " " + sdV.unit + "\r\n\r\nan Integrating Value (also Total, Stock, Bank Account, or Balance) will sum up all changes of a Target Value up to the current Date.\r\n";
			return tt;
			
		}

		protected override void Dispose( bool disposing )
		{
			base.Dispose( disposing );
		}

	}
}
