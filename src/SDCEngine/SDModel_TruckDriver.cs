/*
 * Builds a one-off 52-week scenario in which money from selling a house and from garage sales pays
 * for a truck and its renovation. Whatever remains is converted into diesel, fill-ups, distance
 * and driving time. init sets the name, language, start time and length, adds the inputs, then the
 * target formulas, and finally runs the index setup for both lists.
 */
namespace SDCEngine
{
	/** <summary> A Truck Driver buys a much to expensive truck. He does all the repairs himself, sells his house, and can drive again. </summary> */
	public class SDModel_TruckDriver : SDModel
	{
		public SDModel_TruckDriver()
		{
			init();
		}

		public void init()
		{
			init("21st century Truck Driver", "English", SDTime.Now, 52, SDTimeUnit.weeks);

			uiHeaderFilename = "header_TruckDriver_1280x200.jpg";

			addModelDescription("The 21st century Truck Driver sells his house, buys old Truck, and drives on.");

			sdInputValues.Add(new SDInputValue("Profit, Sell your House", "$", 50000.0, false, ""));
			sdInputValues.Add(new SDInputValue("Profit, Garage Sales", "$", 500.0, false, ""));

			sdInputValues.Add(new SDInputValue("Cost, Truck", "$", 10000.0, false, ""));
			sdInputValues.Add(new SDInputValue("Cost, Materials", "$", 1000.0, false, ""));
			sdInputValues.Add(new SDInputValue("Cost, Paint", "$", 100.0, false, ""));

			sdInputValues.Add(new SDInputValue("Work Time, Truck Repair", "h", 100.0, false, ""));
			sdInputValues.Add(new SDInputValue("Work Time, Windows", "h", 100.0, false, ""));
			sdInputValues.Add(new SDInputValue("Work Time, Painting", "h", 20.0, false, ""));
			sdInputValues.Add(new SDInputValue("Work Time, Inventory", "h", 50.0, false, ""));

			sdInputValues.Add(new SDInputValue("Work Time, Helpers", "h", 50.0, false, ""));
			sdInputValues.Add(new SDInputValue("Payment, Helpers", "$/h", 10.0, false, ""));

			sdInputValues.Add(new SDInputValue("Truck, Tank Volume", "l", 200.0, false, ""));
			sdInputValues.Add(new SDInputValue("Truck, Diesel consumption", "l/100 km", 20.0, false, ""));
			sdInputValues.Add(new SDInputValue("Truck, avg. Speed", "km/h", 70.0, false, ""));
			sdInputValues.Add(new SDInputValue("Driving Hours, per day", "h/d", 10.0, false, ""));

			sdInputValues.Add(new SDInputValue("Diesel, Price", "$/l", 1.25, false, ""));

			sdTargetValues.Add(new SDTargetValue("Profit, House Sales", "i_ProfitSellYourHouse + i_ProfitGarageSales", "$", false, ""));
			// Defaults: 50000 + 500 = 50500 $ income minus 11600 $ total cost (10000 + 1000 + 100,
			// plus 500 for 50 h × 10 $/h of helpers) = 38900 $.
			sdTargetValues.Add(new SDTargetValue("Net Profit", "T_ProfitHouseSales - T_TotalCostTruckAndRenovation", "$", true, ""));

			// 38900 / 1.25 = 31120 litres of diesel; a zero or negative profit leaves no fuel, and
			// every driving figure below then comes out as zero or below.
			sdTargetValues.Add(new SDTargetValue("Diesel Volume from Profit", "T_NetProfit / i_DieselPrice", "l", true, ""));

			sdTargetValues.Add(new SDTargetValue("Total Cost, Helpers", "i_WorkTimeHelpers * i_PaymentHelpers", "$", false, ""));
			sdTargetValues.Add(new SDTargetValue("Total Cost, Truck and Renovation", "i_CostTruck + i_CostMaterials + i_CostPaint + T_TotalCostHelpers", "$", true, ""));
			// Sums all hours, helpers included, which is 320 h with the defaults; no other formula
			// here uses it.
			sdTargetValues.Add(new SDTargetValue("Total Work Time, Truck Renovation", "i_WorkTimeTruckRepair + i_WorkTimeWindows + i_WorkTimePainting + i_WorkTimeInventory + i_WorkTimeHelpers", "h", false, ""));

			// 31120 / 200 = 155.6 fill-ups, left unrounded.
			sdTargetValues.Add(new SDTargetValue("Total Truck fill-ups", "T_DieselVolumeFromProfit / i_TruckTankVolume", "Nr", false, ""));
			// Uses Total Distance, which is defined further down: 155600 km / 70 km/h ≈ 2223 h,
			// then / 10 h per day ≈ 222 days.
			sdTargetValues.Add(new SDTargetValue("Total Hours to Drive", "T_TotalDistanceToDrive / i_TruckAvgSpeed", "h", true, ""));
			sdTargetValues.Add(new SDTargetValue("Total Days to Drive", "T_TotalHoursToDrive / i_DrivingHoursPerDay", "d", false, ""));
			// Consumption is per 100 km, hence the × 100: 31120 / 20 × 100 = 155600 km.
			sdTargetValues.Add(new SDTargetValue("Total Distance to Drive", "T_DieselVolumeFromProfit / i_TruckDieselConsumption * 100", "km", false, ""));

			// Runs after every input and target has been added to its list.
			initSDInputValueIndices();
			initSDTargetValueIndices();
		}
	}
}
