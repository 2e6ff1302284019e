/*
 * Defines a ready-made 48-month model of a small app business that turns monthly website visitors
 * into downloads, paid sales, revenue, costs and profit. The constructor calls init. init sets the
 * name, language, start time and length through the base init, and picks a header image and
 * description text. It then fills sdInputValues with editable figures and sdTargetValues with
 * formula-driven results. The formulas chain from visitors through downloads and sales to revenue,
 * then on to income, cost and profit. Stock values keep all-time totals of several of these over
 * the run.
 */
using System;
namespace SDCEngine
{
	public class SDModel_AppDeveloper_intro : SDModel
	{
		public SDModel_AppDeveloper_intro()
		{
			init();
		}

		protected void init()
		{
			// Runs for 48 steps in months, starting at SDTime.ThisYear, so the per-month rates
			// below (visitors, conversions, costs) match the simulation step.
			init("App Developer - intro", "English", SDTime.ThisYear, 48, SDTimeUnit.months);

			uiHeaderFilename = "header_AppDeveloper_1280x200.jpg";

			addModelDescription("The App Developer Model represents a true 21st century Software Developer:" + System.Environment.NewLine + System.Environment.NewLine +
                    "It's so easy to open a Website on Wordpress.com, but so hard to get any visitors there!" + System.Environment.NewLine +
			              "For this introductory simulation, we derive downloads and paid downloads from Website visitors." + System.Environment.NewLine + System.Environment.NewLine +
			              "The given conversion rates are based on our own experience, so assume these a realistic start point." + System.Environment.NewLine +
			              "If you don't make any marketing, noone will. You're a company owner. A company reports on products." + System.Environment.NewLine + System.Environment.NewLine +
			              "Enter your own Input Values, then estimate developments up and down using the Input Mode switches.");

			// Input Values
			sdInputValues.Add(new SDInputValue("Employees", 0.0, "Nr", "The number of Employees in your company. If you're on your own, you can also set it to 0, and live solely from the Net Profit of your company."));
			// Salary per hour, Work hours and Work days are only multiplied together in Single
			// Employee Cost, and that result counts only through the Employees input below.
			sdInputValues.Add(new SDInputValue("Salary per hour", 7.5, "€/h", "The average hourly Salary of your Employees, including taxes (gross hourly payment)."));
			sdInputValues.Add(new SDInputValue("Work hours", 10.0, "h/d", "The average Work Hours per Day in your company."));
			sdInputValues.Add(new SDInputValue("Work days", 20.0, "d/month", "The average Work Days per Month in your company."));
			sdInputValues.Add(new SDInputValue("Fixed Cost", 50.0, "€/month", "Your monthly fixed costs: rent, insurance, rates, heating, electricity, water, and internet, altogether."));
			sdInputValues.Add(new SDInputValue("Fixed Income", 0.0, "€/month", "If you got any funding, e.g. from your unemployment insurance, add it here. If you got a financial reserve, set free_steps mode, and add it for the first month only."));
			sdInputValues.Add(new SDInputValue("Website Visitors", 1000.0, "per month", "Website Visitors (in persons) as reported by Wordpress.com, or the Statistics page of your personal Website."));
			// Both conversion rates are entered as percentages and divided by 100 in the Website
			// Downloads and Website Sales formulas, so 10 means 10 %, not a factor of 10.
			sdInputValues.Add(new SDInputValue("Website to Downloads Conv.", 10.0, "%/month", "Website Visitors to Downloads Conversion Rate: the percentage of Websites Visitors who download (or buy) your app. \nDon't expect any miracles here, we think that 10% is a really good value even if the Software is free."));
			sdInputValues.Add(new SDInputValue("Download to Sales Conv.", 10.0, "%/month", "The percentage of users who really buy your App after downloading it. \nDon't expect any miracles here, we think that 10% is a really good success rate, already. How many free Apps do you buy, yourself?"));
			// This store share and the retail tax are applied one after the other in Net Income,
			// not added: 30 % and 19 % leave 0.70 × 0.81 = 56.7 % of gross revenue, not 51 %.
			sdInputValues.Add(new SDInputValue("App Store, Sales Tax", 30.0, "%", "The percentage of Sales price you have to give to your App Store (e.g. Apple: 70/30, so enter 30%). \nIf you use PayPal, and they take 4 % per financial transaction, enter 4 here. Beware that some Stores also decuct a fixed amount. In this case, estimate percentage."));
			sdInputValues.Add(new SDInputValue("Retail Sales Tax", 19.0, "%", "The standard Retail Sales Tax (VAT) for selling goods in your market. It will be used to calculate Net Income and Net Profit from Gross Revenue."));
			sdInputValues.Add(new SDInputValue("App - Retail Price", 2.49 , "€", "The final, retail Sales Price for which the customer can buy your App or Program, whether in a Store, or on your Website."));

			// Target Values: main variables for analysis
			sdTargetValues.Add(new SDStockValue("All-Time Revenue", "T_GrossRevenue", "€", false, "Your all-time Revenue - basically everything you have sold so far. This is a Stock Value, so it collects all the money, automatically."));
			// Like All-Time Revenue, this stock names a per-month target as its formula; Net
			// Profit can be negative, so this balance can fall as well as rise.
			sdTargetValues.Add(new SDStockValue("Bank Account Balance", "T_NetProfit", "€", false, "Your Bank Account Balance - if you got earnings, it will raise, if you got losses, it will lower."));
			// Formulas name inputs as i_ and targets as T_ followed by their names run together,
			// e.g. i_AppRetailPrice for "App - Retail Price". With the defaults, 1000 visitors ×
			// 10 % = 100 downloads, × 10 % = 10 sales, × 2.49 € = 24.90 € gross revenue per month.
			sdTargetValues.Add(new SDTargetValue("Gross Revenue", "T_WebsiteSales * i_AppRetailPrice", "€/month", true, "Your Gross Monthly Revenue, resulting from the Sum of all your Product Sales, before Sales Tax."));
			// Defaults: 24.90 × 0.81 × 0.70 ≈ 14.12 €, plus 0 € fixed income. Fixed income is
			// added after both deductions, so it is never reduced by either tax.
			sdTargetValues.Add(new SDTargetValue("Net Income", "T_GrossRevenue * (100-i_RetailSalesTax)/100 * (100-i_AppStoreSalesTax)/100 + i_FixedIncome", "€/month", false, "Your Net Monthly Income, resulting from Gross Revenus, the sum of all Product Sales, with Sales Tax deduction."));
			// Refers to Total Cost, which is added further down the list; with the defaults 14.12
			// − 50 ≈ −35.88 € per month, a monthly loss.
			sdTargetValues.Add(new SDTargetValue("Net Profit", "T_NetIncome - T_TotalCost", "€/month", true, "Your Net Profit: the money in your pocket. This is Net Income minus Total Cost."));
			// No per-sale production cost enters here: cost is staff plus fixed cost only, so it
			// stays at 50 € per month with 0 employees, whatever the sales.
			sdTargetValues.Add(new SDTargetValue("Total Cost", "T_TotalEmployeeCost + i_FixedCost", "€/month", true, "Your Total Cost: for an App/Software developer, we assume there is no production cost: once built, you can distribute copies for free. \nIt's the fundament of the Sharing Economy: since your distribution costs are (almost) zero, you can distribute at ridiculously low prices, as long as you reach enough people."));
			// Multiplies by the Employees input, so the default 0 removes all salary cost even
			// though a single employee costs 1500 €.
			sdTargetValues.Add(new SDTargetValue("Total Employee Cost", "T_SingleEmployeeCost * i_Employees", "€/month", false, "The Total Cost of all your Employees. You can simulate yourself as Employee, or, as well, \nenter 0 Employees and live from the Net Profit of your company, alone."));
			// Defaults: 7.5 €/h × 10 h/d × 20 d/month = 1500 € per month for one employee.
			sdTargetValues.Add(new SDTargetValue("Single Employee Cost", "i_SalaryPerHour * i_WorkHours * i_WorkDays", "€/month", false, "The Average Cost of a Single Employee. You don't have any? - not yet. Think about when it's time to delegate. \nThere's also thousands of Micro-Jobbers out there in the World Wide Web, who'll sell their Services. \n\nYou may choose to enter yourself as an employee. In this case, your total cost will include your personal production time, \nand your total earnings will be your own salary plus your net income (which you could re-invest or use for savings)."));

			// Target Values: main variables for analysis
			sdTargetValues.Add(new SDStockValue("All-Time Apps Sold", "T_WebsiteSales", "Nr", false, "The Total number of sold Apps, ever. This releates directly to your All-Time Revenue, Fame, and overall satisfaction.\n Your software is great, but you haven't earned any money from it? - even more fame."));
			// Collects the monthly Website Downloads target, which is 100 per month with the
			// defaults.
			sdTargetValues.Add(new SDStockValue("All-Time Downloads", "T_WebsiteDownloads", "Nr", false, "The Total number of Downloads, ever. Note that if you do updates, your total user base \nmay not be as high as expected, as these do come back all the time. Still, they are the fundament of your Success. Make them Happy."));
			// Collects the per-month visitor target, which only passes the Website Visitors input
			// through unchanged.
			sdTargetValues.Add(new SDStockValue("All-Time Website Visitors", "T_WebsiteVisitorsPerMonth", "Nr", false, "This should roughly reflect the Total Visitor Count you get from Wordpress/Google Analytics. \nUse past values to adjust your growing factors for a realistic scenario."));
			sdTargetValues.Add(new SDTargetValue("Website Visitors per Month", "i_WebsiteVisitors", "per month", false, "The number of Website Visitors per month. This is estimated from "));
			sdTargetValues.Add(new SDTargetValue("Website Downloads", "T_WebsiteVisitorsPerMonth * i_WebsiteToDownloadsConv/100", "per month", true, "The number of Downloads through your Website, directly. Consider that there's hundreds of Free Download Sites out there, each having its own fan base. \nThink about multiplication of your customer reach. Reseach PAD xml description format."));
			sdTargetValues.Add(new SDTargetValue("Website Sales", "T_WebsiteDownloads * i_DownloadToSalesConv/100", "per month", true, "App Sales deducted from your Website Visitors, only. So this is what remains \nif you'd quit all external stores, and continue as Traditional Software Company."));
			// Divides by a fixed 30 days, not the calendar length of the month: 24.90 / 30 = 0.83
			// € per day.
			sdTargetValues.Add(new SDTargetValue("Daily Revenue", "T_GrossRevenue / 30", "€/day", false, "Your average Daily Revenue. We assume that your stores are open 24/7. \nSince Conversion Rates are all per month, we divide monthly Gross Revenue by 30."));
			// 10 sales / 30 ≈ 0.33 per day; the result stays fractional and is not rounded.
			sdTargetValues.Add(new SDTargetValue("App Sales per Day", "T_WebsiteSales / 30", "per day", false, "The number of average Daily Sales. You started one year ago and numbers are still frustrating? - Don't worry, that's just normal. \nImagine you opened a Shoe Store, or work as Taxi Driver! Rent and Product Cost would really eat you up, by now. You're the lucky one, so keep growin' here!"));
			sdTargetValues.Add(new SDTargetValue("Downloads per Day", "T_WebsiteDownloads / 30", "per day", false, "The average number of Downloads per Day. If you got any Wordpress, Google Analytics, or App Store Stats, you may have guessed that value."));
			sdTargetValues.Add(new SDTargetValue("Website Visitors per Day", "i_WebsiteVisitors / 30", "per day", false, "The number of Website Visitors per day. This is estimated from your Website Visitors per Month Input Parameter, divided by 30."));
		}
	}
}
