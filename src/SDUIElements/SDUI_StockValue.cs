/*
 * Shows a stock value, the running total of a target formula up to the current simulation time
 * SDTime.T. Both constructors store the value object through sdV, which keeps it in the inherited
 * _sdV field. They also give the colour square the " S" caption. The inherited showCurrentValue
 * writes the total at SDTime.T into uiValueBox, since a stock's cvs is its integral; the square's
 * tooltip is the stock's getToolTipText.
 */
using System.Drawing;
using System.Windows.Forms;
using SDCEngine;
using SDUIElements;

namespace SDUIElements
{
	// A Stock Value is a SDValue with its value being the Integral of another function
	[System.Drawing.ToolboxBitmap(typeof(SDUI_StockValue), @"Bitmaps.SDUI_SumUpValue")]
	public class SDUI_StockValue : SDUI_TargetValue
	{
		// variables to store and manage the SDValue 
		public new SDStockValue sdV { get { return _sdV as SDStockValue; } set { _sdV = value; uiColorPanel.sdV = value; } }

		public SDUI_StockValue()
		{
			// create the SDStockValue instance 
			sdV = new SDStockValue();

			this.Name = "SDUI_StockValue";
			this.uiColorPanel.Font = new System.Drawing.Font( "Palatino Linotype", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
			this.uiColorPanel.Text = " S";
		}

		/// <summary>
		/// Wraps an existing SDStockValue instead of creating a new one, so the control
		/// shares that object with its caller.
		/// </summary>
		public SDUI_StockValue( SDStockValue sdsv )
		{
			// use the given SDStockValue instance 
			sdV = sdsv;

			this.Name = "SDUI_StockValue";
			this.uiColorPanel.Font = new System.Drawing.Font( "Palatino Linotype", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
			this.uiColorPanel.Text = " S";
		}

		protected override void Dispose( bool disposing )
		{
			base.Dispose( disposing );
		}

	}
}
