/*
 * Defines a monthly business simulation for five product lines entirely as data: named inputs with
 * default values, and target values whose formula strings the SDModel engine evaluates. The
 * formulas refer to inputs as i_ names and to other targets as T_ names, each built from the
 * display name without spaces or punctuation, so renaming an entry means editing every formula
 * that mentions it. Revenue comes from each product's price times daily sales. Costs come from
 * each product's material, energy and work time times daily production. Work days scale both to a
 * month, and net profit feeds a bank balance stock over 48 monthly steps.
 */
using System;
using System.Linq;

namespace SDCEngine
{
	public class SDModel_SmallBusiness_5 : SDModel
	{
		/// <summary>
		/// Runs the setup at once, so a new instance already holds all inputs and targets.
		/// </summary>
		public SDModel_SmallBusiness_5()
		{
			init();
		}

		/// <summary>
		/// Calls the base init overload first for title, language and time frame, then appends
		/// every input and target in turn.
		/// </summary>
		protected void init()
		{
			// Steps are months, so targets in €/month are per-step figures, and per-day figures
			// must be multiplied by i_WorkDays before entering them.
			init("Small Business Simulation (5 Product Lines)", "English", SDTime.ThisYear, 48, SDTimeUnit.months);

			// Only a file name is set here; loading the image is left to whatever reads
			// uiHeaderFilename.
			uiHeaderFilename = "header_SmallBusiness_5_1280x200.jpg";

			// The AAA to EEE tokens named in this text are the same ones used in the input names
			// and formulas below.
			addModelDescription("The Small Business Models represent the most common type of Company in the World.\n\n" +
				"A small, self-owned company that surpassed the Startup status, and starts producting multiple goods.\n" +
				"We've named them Product AAA, BBB, CCC, DDD, EEE. You'll find them in Target Values and Formula.\n" +
				"Again, start with a simple product price calculation over the next 48 months. Optimize your Production.\n\n" +
				"The important thing here is to keep an eye on overall profit. Care for too many details and you'll lose.\n" +
				"Click our 'Desire' logo. We describe typical scenarios of a company's management, and connect you to Wikipedia.\n\n" +
				"If you got more products, define categories, and work with average product price and production time.");

			// Input Values

			sdInputValues.Add(new SDInputValue(
				"Employees",
				7,
				"Nr",
				"The number of Employees in your company. You can add yourself with a Salary, or you can set it to 0 and live from the Net Profit of your company."));

			// With Work hours and Work days this gives Single Employee Cost: 10 × 8 × 20 = 1600 €
			// per employee per month.
			sdInputValues.Add(new SDInputValue(
				"Salary per hour",
				10,
				"€/h",
				"The average hourly Salary of your Employees, including taxes (gross hourly payment)."));

			sdInputValues.Add(new SDInputValue(
				"Work hours",
				8,
				"h/d",
				"The average Work Hours per Day in your company."));

			sdInputValues.Add(new SDInputValue(
				"Work days",
				20,
				"d/mon",
				"The average Work Days per Month in your company."));

			// Added once per month in Total Cost, outside the max, so it is paid whatever the
			// production volume.
			sdInputValues.Add(new SDInputValue(
				"Fixed Cost",
				2000,
				"€/mon",
				"Your monthly fixed costs: rent, insurance, rates, heating, electricity, water, and internet, altogether."));

			// Added to Net Income after the tax deduction, so it is not taxed; Daily Net Income
			// leaves it out entirely.
			sdInputValues.Add(new SDInputValue(
				"Fixed Income",
				0,
				"€/mon",
				"If you got any funding, e.g. from your unemployment insurance, add it here. If you got a financial reserve, set free_steps mode, and add it for the first month only."));

			// Used as a percentage: the formulas keep (100 - tax)/100 of revenue, which is 81% at
			// the default 19.
			sdInputValues.Add(new SDInputValue(
				"Sales Tax",
				19,
				"%",
				"The standard Retail Sales Tax (VAT) for selling goods in your market. It will be used to calculate Net Income and Net Profit from Revenue. If you got multiple tax deductions, add them together."));


			// Each product gets six inputs in the same order, and the per-product formulas differ
			// only in the AAA to EEE token, so a change to one product's formula needs the same
			// change for the other four.
			sdInputValues.Add(new SDInputValue(
				"Product AAA -> material",
				0.16,
				"€",
				"Any Ingredients or Material cost you'll need for a single product. If we're talking about a product line, take the average Material Cost of a single product of this category."));

			sdInputValues.Add(new SDInputValue(
				"Product AAA -> energy cost",
				0.04,
				"€",
				"The average Energy Cost for producing a single product, or zero."));

			// Multiplied by Salary per hour to price labour per piece, and by daily production to
			// give labour hours. At defaults the five lines need 7.5 + 10 + 10 + 10 + 62.5 = 100
			// hours a day.
			sdInputValues.Add(new SDInputValue(
				"Product AAA -> work time",
				0.1,
				"h/p",
				"Average time needed to produce a single product in hours, decimal notation. If you need 15 minutes for one product, enter 0.25 hours (one quarter)."));

			sdInputValues.Add(new SDInputValue(
				"Product AAA -> price",
				3.49,
				"€",
				"The final, Customer's Price for buying a single product. If we're talking about a product line, take the average sales price of a single product of this category."));

			// Daily sales drive revenue only; no cost formula reads them.
			sdInputValues.Add(new SDInputValue(
				"Product AAA -> daily sales",
				75,
				"p/d",
				"The average Daily Sales. How many pieces are you going to sell in a day?"));

			// Daily production drives material, energy and labour cost only, so producing more
			// than is sold raises cost without adding revenue, and no formula here carries unsold
			// pieces forward.
			sdInputValues.Add(new SDInputValue(
				"Product AAA -> daily prod.",
				75,
				"p/d",
				"The average Production per day. If your products can degenerate, add an excess rate. Also, you may want to ramp up production before you sell."));


			sdInputValues.Add(new SDInputValue(
				"Product BBB -> material",
				0.75,
				"€",
				"Any Ingredients or Material cost you'll need for a single product. If we're talking about a product line, take the average Material Cost of a single product of this category."));

			sdInputValues.Add(new SDInputValue(
				"Product BBB -> energy cost",
				0.1,
				"€",
				"The average Energy Cost for producing a single product, or zero."));

			sdInputValues.Add(new SDInputValue(
				"Product BBB -> work time",
				0.2,
				"h/p",
				"Average time needed to produce a single product in hours, decimal notation. If you need 15 minutes for one product, enter 0.25 hours (one quarter)."));

			sdInputValues.Add(new SDInputValue(
				"Product BBB -> price",
				4.95,
				"€",
				"The final, Customer's Price for buying a single product. If we're talking about a product line, take the average sales price of a single product of this category."));

			sdInputValues.Add(new SDInputValue(
				"Product BBB -> daily sales",
				50,
				"p/d",
				"The average Daily Sales. How many pieces are you going to sell in a day?"));

			sdInputValues.Add(new SDInputValue(
				"Product BBB -> daily prod.",
				50,
				"p/d",
				"The average Production per day. If your products can degenerate, add an excess rate. Also, you may want to ramp up production before you sell."));


			sdInputValues.Add(new SDInputValue(
				"Product CCC -> material",
				2.5,
				"€",
				"Any Ingredients or Material cost you'll need for a single product. If we're talking about a product line, take the average Material Cost of a single product of this category."));

			sdInputValues.Add(new SDInputValue(
				"Product CCC -> energy cost",
				0.2,
				"€",
				"The average Energy Cost for producing a single product, or zero."));

			sdInputValues.Add(new SDInputValue(
				"Product CCC -> work time",
				0.5,
				"h/p",
				"Average time needed to produce a single product in hours, decimal notation. If you need 15 minutes for one product, enter 0.25 hours (one quarter)."));

			sdInputValues.Add(new SDInputValue(
				"Product CCC -> price",
				9.95,
				"€",
				"The final, Customer's Price for buying a single product. If we're talking about a product line, take the average sales price of a single product of this category."));

			sdInputValues.Add(new SDInputValue(
				"Product CCC -> daily sales",
				20,
				"p/d",
				"The average Daily Sales. How many pieces are you going to sell in a day?"));

			sdInputValues.Add(new SDInputValue(
				"Product CCC -> daily prod.",
				20,
				"p/d",
				"The average Production per day. If your products can degenerate, add an excess rate. Also, you may want to ramp up production before you sell."));


			sdInputValues.Add(new SDInputValue(
				"Product DDD -> material",
				7.5,
				"€",
				"Any Ingredients or Material cost you'll need for a single product. If we're talking about a product line, take the average Material Cost of a single product of this category."));

			sdInputValues.Add(new SDInputValue(
				"Product DDD -> energy cost",
				0.5,
				"€",
				"The average Energy Cost for producing a single product, or zero."));

			sdInputValues.Add(new SDInputValue(
				"Product DDD -> work time",
				1,
				"h/p",
				"Average time needed to produce a single product in hours, decimal notation. If you need 15 minutes for one product, enter 0.25 hours (one quarter)."));

			sdInputValues.Add(new SDInputValue(
				"Product DDD -> price",
				19.95,
				"€",
				"The final, Customer's Price for buying a single product. If we're talking about a product line, take the average sales price of a single product of this category."));

			sdInputValues.Add(new SDInputValue(
				"Product DDD -> daily sales",
				10,
				"p/d",
				"The average Daily Sales. How many pieces are you going to sell in a day?"));

			sdInputValues.Add(new SDInputValue(
				"Product DDD -> daily prod.",
				10,
				"p/d",
				"The average Production per day. If your products can degenerate, add an excess rate. Also, you may want to ramp up production before you sell."));


			// At EEE's defaults a piece costs 25 + 0.75 + 2.5 × 10 = 50.75 € and sells for 74.95
			// €. Its 25 pieces a day bring 1873.75 € of the 2781.5 € daily revenue.
			sdInputValues.Add(new SDInputValue(
				"Product EEE -> material",
				25,
				"€",
				"Any Ingredients or Material cost you'll need for a single product. If we're talking about a product line, take the average Material Cost of a single product of this category."));

			sdInputValues.Add(new SDInputValue(
				"Product EEE -> energy cost",
				0.75,
				"€",
				"The average Energy Cost for producing a single product, or zero."));

			sdInputValues.Add(new SDInputValue(
				"Product EEE -> work time",
				2.5,
				"h/p",
				"Average time needed to produce a single product in hours, decimal notation. If you need 15 minutes for one product, enter 0.25 hours (one quarter)."));

			sdInputValues.Add(new SDInputValue(
				"Product EEE -> price",
				74.95,
				"€",
				"The final, Customer's Price for buying a single product. If we're talking about a product line, take the average sales price of a single product of this category."));

			sdInputValues.Add(new SDInputValue(
				"Product EEE -> daily sales",
				25,
				"p/d",
				"The average Daily Sales. How many pieces are you going to sell in a day?"));

			sdInputValues.Add(new SDInputValue(
				"Product EEE -> daily prod.",
				25,
				"p/d",
				"The average Production per day. If your products can degenerate, add an excess rate. Also, you may want to ramp up production before you sell."));

			// Target Values

			sdTargetValues.Add(new SDStockValue(
				"Bank Account Balance",
				"T_NetProfit",
				"€",
				false,
				"Your accumulating Bank Account Balance. It will sum up all Net Profits (and losses) you've ever got."));

			// 2781.5 × 20 = 55630 € at defaults. It reads T_DailyRevenue, which is added further
			// down, so the order of the Add calls is not the order of dependencies.
			sdTargetValues.Add(new SDTargetValue(
				"Gross Revenue",
				"T_DailyRevenue * i_WorkDays",
				"€/month",
				true,
				"Your Gross Monthly Revenue, resulting from the Sum of all your Product Sales, before Tax."));

			// At defaults this is 55630 × 81/100 + 0 = 45060.3 €.
			sdTargetValues.Add(new SDTargetValue(
				"Net Income",
				"T_GrossRevenue * (100-i_SalesTax)/100 + i_FixedIncome",
				"€/month",
				true,
				"Your Net Monthly Income, resulting from Gross Revenue, the sum of all sales, after Sales Tax has been deducted."));

			// At defaults 45060.3 − 38705 = 6355.3 € per month. T_NetProfit is also the formula of
			// the Bank Account Balance stock at the top of the targets, so this value is what the
			// balance collects.
			sdTargetValues.Add(new SDTargetValue(
				"Net Profit",
				"T_NetIncome - T_TotalCost",
				"€/month",
				true,
				"Your Net Profit after Tax, which is your Net Income minus your Total Cost (there's no Net Cost calculation at the moment)."));

			// The max compares two ways of costing the month. Production cost prices labour by
			// piece work time, while the sum prices it by paid salaries; material and energy
			// appear in both, so the choice is really between the two labour figures. At defaults
			// 36705 beats 11200 + 15990 + 715 = 27905, because 100 work hours a day exceed the 7 ×
			// 8 = 56 paid hours. Total Cost is then 2000 + 36705 = 38705 €.
			sdTargetValues.Add(new SDTargetValue(
				"Total Cost",
				"i_FixedCost + max(T_TotalProductionCost, T_TotalEmployeeCost + T_TotalMaterialCost + T_TotalEnergyCost)",
				"€/month",
				true,
				"The Sum of all your monthly Costs, including Personal, Material, Energy, and Fixed Cost. \n " +
					"\n" +
					"Note that if you ramp up production so hard that your Employees have to exceed their daily work time, we'll raise your Personal Cost linear up as well. " +
					" A sign for this is a bend in this curve. \n" +
					"There's no bonus payment, but we assume you have to pay them, somehow. Everything else would just lead you to bogus optimizations. " +
					"You have to optimize your Single Production Time."));

			// At defaults 1835.25 × 20 = 36705 €.
			sdTargetValues.Add(new SDTargetValue(
				"Total Production Cost",
				"T_DailyProductionCost * i_WorkDays",
				"€/month",
				false,
				"Your Total Monthly Production Cost, including Ingredients, Material, Energy, and Personal Production Cost."));

			// Combines the two targets below; Total Cost does not read it and adds those two
			// separately.
			sdTargetValues.Add(new SDTargetValue(
				"Total Material and Energy Cost",
				"T_TotalMaterialCost + T_TotalEnergyCost",
				"€/month",
				false,
				"Your Total Monthly Costs for Ingredients, Material, and Energy."));

			// Uses daily production, not sales. At defaults 12 + 37.5 + 50 + 75 + 625 = 799.5 € a
			// day, × 20 = 15990 €.
			sdTargetValues.Add(new SDTargetValue(
				"Total Material Cost",
				"(i_ProductAAAMaterial * i_ProductAAADailyProd + i_ProductBBBMaterial * i_ProductBBBDailyProd + i_ProductCCCMaterial * i_ProductCCCDailyProd + i_ProductDDDMaterial * i_ProductDDDDailyProd + i_ProductEEEMaterial * i_ProductEEEDailyProd " +
					") * i_WorkDays",
				"€/month",
				true,
				"Your Total Monthly Costs for Ingredients and Material. We make no difference between these two, so if you got both, add them together."));

			// At defaults 3 + 5 + 4 + 5 + 18.75 = 35.75 € a day, × 20 = 715 €.
			sdTargetValues.Add(new SDTargetValue(
				"Total Energy Cost",
				"(i_ProductAAAEnergyCost * i_ProductAAADailyProd + i_ProductBBBEnergyCost * i_ProductBBBDailyProd + i_ProductCCCEnergyCost * i_ProductCCCDailyProd + i_ProductDDDEnergyCost * i_ProductDDDDailyProd + i_ProductEEEEnergyCost * i_ProductEEEDailyProd" +
					") * i_WorkDays",
				"€/month",
				false,
				"Your Total Monthly Costs for Production Energy. \n" +
					"If your production doesn't require large amounts of heating or electricity, you can also set your Product's Energy Cost to 0, and add your Energy bill via Fixed Cost."));


			// At defaults 1600 × 7 = 11200 €, the salary side of the max in Total Cost.
			sdTargetValues.Add(new SDTargetValue(
				"Total Employee Cost",
				"T_SingleEmployeeCost * i_Employees",
				"€/month",
				false,
				"The Sum of all your Employee Salaries in a Month."));

			// Covers contract hours only; hours of production work beyond them reach the cost
			// through the max in Total Cost.
			sdTargetValues.Add(new SDTargetValue(
				"Single Employee Cost",
				"i_SalaryPerHour * i_WorkHours * i_WorkDays",
				"€/month",
				false,
				"The average Salary of one Employee per Month. When setting up Salaries, consider there's extra cost in every company. \n" +
					"Selling your products for double (2x) Production Cost should be a good starter for balanced, sustainable company development in most cases."));

			// With Employees at 0, ifzero yields 0 instead of dividing by zero. At defaults 100
			// hours / 7 ≈ 14.29 hours per employee per day, well above the 8 contract hours.
			sdTargetValues.Add(new SDTargetValue(
				"Daily Employee Production Time",
				"ifzero( i_Employees, 0, (i_ProductAAAWorkTime * i_ProductAAADailyProd + i_ProductBBBWorkTime * i_ProductBBBDailyProd + i_ProductCCCWorkTime * i_ProductCCCDailyProd + i_ProductDDDWorkTime * i_ProductDDDDailyProd + i_ProductEEEWorkTime * i_ProductEEEDailyProd" +
					") / i_Employees )",
				"h/day",
				false,
				"Your average Daily Production Time per Employee. Consider that there's extra tasks in every company, so your Employees can't produce full-time.\n " +
					"We'd recommend to rather discuss this with your Employees. Show them how their Salary depends on their Productive Time, and they'll find ways to optimize it."));



			// At defaults 261.75 + 247.5 + 199 + 199.5 + 1873.75 = 2781.5 €.
			sdTargetValues.Add(new SDTargetValue(
				"Daily Revenue",
				"T_DailyAAARevenue + T_DailyBBBRevenue + T_DailyCCCRevenue + T_DailyDDDRevenue + T_DailyEEERevenue",
				"€/day",
				false,
				"The total amount generated from all Product Sales per Day. This should roughly match your cash check-out at the end of the day."));

			// At defaults 2781.5 × 0.81 = 2253.015 €. Unlike Net Income, it has no fixed income.
			sdTargetValues.Add(new SDTargetValue(
				"Daily Net Income",
				"T_DailyRevenue * (100-i_SalesTax)/100",
				"€/day",
				false,
				"The Net Income from Product Sales per Day. Calculated from Total Daily Revenue, with Tax deducted."));

			// At defaults 90 + 142.5 + 154 + 180 + 1268.75 = 1835.25 €.
			sdTargetValues.Add(new SDTargetValue(
				"Daily Production Cost",
				"T_DailyAAAProductionCost + T_DailyBBBProductionCost + T_DailyCCCProductionCost + T_DailyDDDProductionCost + T_DailyEEEProductionCost",
				"€/day",
				false,
				"The Total Production Cost per day, over all Products."));



			// Price times sales: 3.49 × 75 = 261.75 € at defaults.
			sdTargetValues.Add(new SDTargetValue(
				"Daily AAA Revenue",
				"i_ProductAAAPrice * i_ProductAAADailySales",
				"€/day",
				false,
				"The average amount generated from Product Sales per Day. This should roughly match your cash check-out at the end of the day."));

			// Cost per piece times production, not sales: 1.20 × 75 = 90 € at defaults.
			sdTargetValues.Add(new SDTargetValue(
				"Daily AAA Production Cost",
				"T_SingleAAAProductionCost * i_ProductAAADailyProd",
				"€/day",
				false,
				"The total cost of Production per Day, including Ingredients, Material, Energy, and your Employees' Work Time cost."));

			// 0.16 + 0.04 + 0.1 × 10 = 1.20 € at defaults. With Employees at 0, ifzero drops the
			// labour term, so a piece costs only material and energy.
			sdTargetValues.Add(new SDTargetValue(
				"Single AAA Production Cost",
				"i_ProductAAAMaterial + i_ProductAAAEnergyCost + i_ProductAAAWorkTime * ifzero( i_Employees, 0, i_SalaryPerHour)",
				"€/p",
				false,
				"The internal cost of producing a single Product: Ingredients, Material, Energy, and your Employees' Work Time cost. Continue to work with your team to optimize this cost."));



			// At defaults 4.95 × 50 = 247.5 €.
			sdTargetValues.Add(new SDTargetValue(
				"Daily BBB Revenue",
				"i_ProductBBBPrice * i_ProductBBBDailySales",
				"€/day",
				false,
				"The average amount generated from Product Sales per Day. This should roughly match your cash check-out at the end of the day."));

			// At defaults 2.85 × 50 = 142.5 €.
			sdTargetValues.Add(new SDTargetValue(
				"Daily BBB Production Cost",
				"T_SingleBBBProductionCost * i_ProductBBBDailyProd",
				"€/day",
				false,
				"The total cost of Production per Day, including Ingredients, Material, Energy, and your Employees' Work Time cost."));

			// At defaults 0.75 + 0.1 + 0.2 × 10 = 2.85 €; the ifzero rule is the same as for AAA.
			sdTargetValues.Add(new SDTargetValue(
				"Single BBB Production Cost",
				"i_ProductBBBMaterial + i_ProductBBBEnergyCost + i_ProductBBBWorkTime * ifzero( i_Employees, 0, i_SalaryPerHour)",
				"€/p",
				false,
				"The internal cost of producing a single Product: Ingredients, Material, Energy, and your Employees' Work Time cost. Continue to work with your team to optimize this cost."));


			// At defaults 9.95 × 20 = 199 €.
			sdTargetValues.Add(new SDTargetValue(
				"Daily CCC Revenue",
				"i_ProductCCCPrice * i_ProductCCCDailySales",
				"€/day",
				false,
				"The average amount generated from Product Sales per Day. This should roughly match your cash check-out at the end of the day."));

			// At defaults 7.7 × 20 = 154 €.
			sdTargetValues.Add(new SDTargetValue(
				"Daily CCC Production Cost",
				"T_SingleCCCProductionCost * i_ProductCCCDailyProd",
				"€/day",
				false,
				"The total cost of Production per Day, including Ingredients, Material, Energy, and your Employees' Work Time cost."));

			// At defaults 2.5 + 0.2 + 0.5 × 10 = 7.7 €.
			sdTargetValues.Add(new SDTargetValue(
				"Single CCC Production Cost",
				"i_ProductCCCMaterial + i_ProductCCCEnergyCost + i_ProductCCCWorkTime * ifzero( i_Employees, 0, i_SalaryPerHour)",
				"€/p",
				false,
				"The internal cost of producing a single Product: Ingredients, Material, Energy, and your Employees' Work Time cost. Continue to work with your team to optimize this cost."));


			// At defaults 19.95 × 10 = 199.5 €.
			sdTargetValues.Add(new SDTargetValue(
				"Daily DDD Revenue",
				"i_ProductDDDPrice * i_ProductDDDDailySales",
				"€/day",
				false,
				"The average amount generated from Product Sales per Day. This should roughly match your cash check-out at the end of the day."));

			// At defaults 18 × 10 = 180 €.
			sdTargetValues.Add(new SDTargetValue(
				"Daily DDD Production Cost",
				"T_SingleDDDProductionCost * i_ProductDDDDailyProd",
				"€/day",
				false,
				"The total cost of Production per Day, including Ingredients, Material, Energy, and your Employees' Work Time cost."));

			// At defaults 7.5 + 0.5 + 1 × 10 = 18 €.
			sdTargetValues.Add(new SDTargetValue(
				"Single DDD Production Cost",
				"i_ProductDDDMaterial + i_ProductDDDEnergyCost + i_ProductDDDWorkTime * ifzero( i_Employees, 0, i_SalaryPerHour)",
				"€/p",
				false,
				"The internal cost of producing a single Product: Ingredients, Material, Energy, and your Employees' Work Time cost. Continue to work with your team to optimize this cost."));


			// At defaults 74.95 × 25 = 1873.75 €, about two thirds of total daily revenue.
			sdTargetValues.Add(new SDTargetValue(
				"Daily EEE Revenue",
				"i_ProductEEEPrice * i_ProductEEEDailySales",
				"€/day",
				false,
				"The average amount generated from Product Sales per Day. This should roughly match your cash check-out at the end of the day."));

			// At defaults 50.75 × 25 = 1268.75 €, the largest share of the 1835.25 € daily
			// production cost.
			sdTargetValues.Add(new SDTargetValue(
				"Daily EEE Production Cost",
				"T_SingleEEEProductionCost * i_ProductEEEDailyProd",
				"€/day",
				false,
				"The total cost of Production per Day, including Ingredients, Material, Energy, and your Employees' Work Time cost."));

			// At defaults 25 + 0.75 + 2.5 × 10 = 50.75 €. Its 2.5 hours per piece give 62.5 of the
			// 100 daily labour hours.
			sdTargetValues.Add(new SDTargetValue(
				"Single EEE Production Cost",
				"i_ProductEEEMaterial + i_ProductEEEEnergyCost + i_ProductEEEWorkTime * ifzero( i_Employees, 0, i_SalaryPerHour)",
				"€/p",
				false,
				"The internal cost of producing a single Product: Ingredients, Material, Energy, and your Employees' Work Time cost. Continue to work with your team to optimize this cost."));

		}
	}

}
