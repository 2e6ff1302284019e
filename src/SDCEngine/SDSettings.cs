using System;
using System.Timers;
using System.Drawing;
using Microsoft.Win32;

namespace SDCEngine
{
	/** <summary>Global settings for UI and default values for models, stocks, percentages, and currencies.</summary> */
	public class SDSettings
	{
    public static string uiProgramName = "LorviTia";
    public static string uiProgramVersion = "2.84";

		// Colors
		public static bool darkUITheme = true;
		public static Color stdDarkColor = Color.FromArgb(20, 16, 40);
		public static Color stdLightColor = Color.FromArgb(246, 244, 240);


		// stdTextBackColor, stdTextForeColor
		public static Color stdTextBackColor = Color.FromArgb(252, 252, 252);
		public static Color stdTextForeColor = Color.FromArgb(20, 16, 40);

		// stdBackColor, stdForeColor 
		public static Color stdBackColor 
		{ get 
			{
				if (darkUITheme)
					return SDSettings.darkUIBackColor;
				else 
					return SDSettings.lightUIBackColor;
			} 
		}

		public static Color stdForeColor 
		{ get 
			{ 
				if (darkUITheme)
					return SDSettings.darkUIForeColor;
				else 
					return SDSettings.lightUIForeColor;
			} 
		}

		// Spin Controls, etc...
		public static Color stdGreyOutColor {
			get {
				if (!darkUITheme)
					return Color.FromArgb(214, 212, 216);
				else
					return Color.FromArgb(208, 206, 210);
			}
		}


		// UIBackColor: Main Background for Windows
		public static Color darkUIBackColor = SDSettings.stdDarkColor;

		// UIForeColor: Main Text for Windows
		public static Color darkUIForeColor = Color.FromArgb(200,198,202);


		// UIBackColor: Main Background for Windows
		public static Color lightUIBackColor = SDSettings.stdLightColor;

		// UIForeColor: Main Text for Windows
		public static Color lightUIForeColor = Color.FromArgb(44, 44, 60);

    // Standard Currency Symbol to be displayed in the drop-down for Value subscript selection:
    public static String stdCurrencyUnits = "₿, $, €, ¥, ₹, ₽, £, B$, Fr, kr, R, Rp, ₩";

		// Save and load in XMILE Format
		public static bool XMILE_pure = false;
		public static bool XMILE_dna { get { return !XMILE_pure; } }
		public static readonly string XMILE_NAMESPACE = "http://docs.oasis-open.org/xmile/ns/XMILE/v1.0";

		public static bool sdPro => uiProgramName == "Perfect Desire" || uiProgramName == "Pirate Desire" || isWindows10StoreApp();

		public static bool isWindows10StoreApp()
		{
			return new DesktopBridge.Helpers().IsRunningAsUwp();
		}
	}
}
