/*
 * Builds a monthly simulation for a product assembled from up to ten material costs plus energy
 * and labor. It fills the base model's input list with named defaults and its target list with
 * formula strings over i_ and T_ identifiers. Material and energy costs follow daily production,
 * while revenue follows daily sales, and both are scaled to a month by the work-days input rather
 * than a fixed 30, so producing more than is sold only adds cost. Labor enters in two ways,
 * salaries and per-item production time, and Total Cost takes the larger of the two cost routes.
 */
using System;
using System.Linq;

namespace SDCEngine {
    public class SDModel_MultiMaterial : SDModel {

        /// <summary>
        /// Populates the model at construction; no later setup call is needed.
        /// </summary>
        public SDModel_MultiMaterial() {
            init(); 
        }

        /// <summary>
        /// Calls the five-argument base overload before appending. The shared iv variable is
        /// reassigned for each input and added right after, so each Add takes a fresh object.
        /// </summary>
        protected void init() {

            // Passes the title, the language, a start at SDTime.ThisYear and 48 monthly steps, the
            // span the description text also names.
            init("Multi-Material Product Calculator", "English", SDTime.ThisYear, 48, SDTimeUnit.months);
            this.uiHeaderFilename = "header_MultiMaterial_1280x200.jpg";

            addModelDescription(
                "The Multi-Material simulation model is for the advanced Startup." + Environment.NewLine +
                "After a short time, our singular product will consist of various ingredients, parts, or components." + Environment.NewLine + Environment.NewLine +
                "It could still be anything:" + Environment.NewLine +
                "Bread, Shoes, your home-grown Plant, a Candle, a Board Game, a Machine, an IoT Device, a Motorcycle." + Environment.NewLine +
                Environment.NewLine +
                "In any case, we start separating main production materials, and simulate over the next 48 months." + Environment.NewLine +
                "We simulate up to 10 materials; in case you don't need that many, set their cost to 0." + Environment.NewLine + Environment.NewLine +
                 "Again, for each material, estimate its cost development. Does it make sense to have it cheaper?" + Environment.NewLine +
                 Environment.NewLine + "You could also use better quality materials, and rise a higher price. Check your options.");


            // All input values are per month where appropriate
            SDInputValue iv;

            // The default of 1 switches on labor in Single Item Production Cost and Daily Employee
            // Production Time; 0 removes both through ifzero and makes Total Employee Cost zero.
            iv = new SDInputValue("Employees", 1, "Nr",
                "The number of Employees in your company. You can add yourself with a Salary, or you can set it to 0 and live from the Net Profit of your company."
                );
            sdInputValues.Add(iv);

            // 10 €/h × 8 h × 20 d = 1600 € per employee a month; per item, 6 min of production at
            // this rate adds 1 €.
            iv = new SDInputValue("Salary per Hour", 10, "€/h",
                "The average hourly Salary of your Employees, including taxes (gross hourly payment). \n" +
                "These will only be counted for production cost if you enter at least one employee. If not, all your costs will be inclusive, with all profit being for you."
                );
            sdInputValues.Add(iv);

            iv = new SDInputValue("Work hours", 8, "h/d",
                "The average Work Hours per Day in your company."
                );
            sdInputValues.Add(iv);

            // Work days drive every monthly total: revenue, material, energy, production and
            // salary all multiply by it.
            iv = new SDInputValue("Work days", 20, "d/month",
                "The average Work Days per Month in your company."
                );
            sdInputValues.Add(iv);

            // Added once per month, outside the max in Total Cost.
            iv = new SDInputValue("Fixed Cost", 750, "€/month",
                "Your monthly fixed costs: rent, insurance, rates, heating, electricity, water, and internet, altogether.");
            sdInputValues.Add(iv);

            // Added after the tax deduction in Net Income, so it is never taxed.
            iv = new SDInputValue("Fixed Income", 0, "€/month",
                "An additional fixed monthly income you may have. \n" +
                "If you got any funding, e.g. from your unemployment insurance, add it here for the time being. \n" +
                "If you got a financial reserve or starting budget, set free_steps mode, and add it for the first month only.");
            sdInputValues.Add(iv);

            // A single rate, applied in both Net Income and Single Item, Net Income.
            iv = new SDInputValue("Sales Tax", 19, "%",
                "The standard Retail Sales Tax (VAT, MwSt) for selling goods in your market. It will be used to calculate Net Income and Net Profit from Gross Revenue.");
            sdInputValues.Add(iv);


            // The ten material inputs A to Z and energy are summed: 2.5 + 1.25 + 1 + 0.75 + 0.5 +
            // 0.15 + 0.10 + 0 + 0 + 0 + 0.05 = 6.30 € per item with the defaults.
            iv = new SDInputValue("Product -> Material (A) Cost", 2.5, "€", 
                "The cost of a material or part (A), that you need to assemble your product (including tax).");
            sdInputValues.Add(iv);

            iv = new SDInputValue("Product -> Material (B) Cost", 1.25, "€", 
                "The cost of a material or part (B), that you need to assemble your product (including tax).");
            sdInputValues.Add(iv);

            iv = new SDInputValue("Product -> Material (C) Cost", 1, "€",
                "The cost of a material or part (C), that you need to assemble your product (including tax).");
            sdInputValues.Add(iv);

            iv = new SDInputValue("Product -> Material (D) Cost", 0.75, "€",
                "The cost of a material or part (D), that you need to assemble your product (including tax).");
            sdInputValues.Add(iv);

            iv = new SDInputValue("Product -> Material (E) Cost", 0.5, "€",
                "The cost of a material or part (E), that you need to assemble your product (including tax).");
            sdInputValues.Add(iv);

            iv = new SDInputValue("Product -> Material (F) Cost", 0.15, "€",
                "The cost of a material or part (F), that you need to assemble your product (including tax).");
            sdInputValues.Add(iv);

            iv = new SDInputValue("Product -> Material (G) Cost", 0.10, "€",
                "The cost of a material or part (G), that you need to assemble your product (including tax).");
            sdInputValues.Add(iv);

            iv = new SDInputValue("Product -> Material (H) Cost", 0, "€",
                "The cost of a material or part (H), that you need to assemble your product (including tax).");
            sdInputValues.Add(iv);

            iv = new SDInputValue("Product -> Material (I) Cost", 0, "€",
                "The cost of a material or part (I), that you need to assemble your product (including tax).");
            sdInputValues.Add(iv);

            iv = new SDInputValue("Product -> Material (Z) Cost", 0, "€",
                "The cost of all remaining materials or parts (Z), that you need to assemble your product (including tax). \n" +
                "If you've got more than one piece left, add them together and work with the sum.");
            sdInputValues.Add(iv);

            // Counted per item produced; Total Material Cost subtracts it from the combined sum
            // again, so it is not counted twice beside Total Energy Cost.
            iv = new SDInputValue("Product -> Energy Cost", 0.05, "€",
                "The Energy Cost for producing a single product, or zero.");
            sdInputValues.Add(iv);

            // Minutes per item, divided by 60 in both the per-item labor cost and the daily hours
            // per employee.
            iv = new SDInputValue("Product -> Production Time", 6, "min/p",
                "Average time needed to produce a single product in minutes, decimal notation. If you need 15 seconds for one product, enter 0.25 (one quarter of a minute).");
            sdInputValues.Add(iv);

            iv = new SDInputValue("Product -> Price", 14.99, "€", 
                "The final Customer Price for buying a single product, including Sales Tax.");
            sdInputValues.Add(iv);

            // Only drives revenue; costs follow Daily Production instead.
            iv = new SDInputValue("Product -> Daily Sales", 100, "p/d", 
                "The average Daily Sales. How many pieces are you going to sell in a day?");
            sdInputValues.Add(iv);

            // Material, energy and production cost scale with this, so 120 produced against 100
            // sold charges for 20 items that earn nothing.
            iv = new SDInputValue("Product -> Daily Production", 100, "p/d", 
                "The average Production per day. If your products can degenerate, add an excess rate. Also, you may want to ramp up production before you sell.\n" +
                " If you have got excess production, the remaining bread got rotten (damaged goods are part of your production).");
            sdInputValues.Add(iv);


            // All output values are per month where appropriate
            sdTargetValues.Add(new SDStockValue("Bank Account Balance", "T_NetProfit", "€", false,
                "Your accumulating Bank Account Balance. It will sum up all Net Profits (and losses) you've ever got."
                ));

            // Daily sales revenue times work days: 1499 × 20 = 29980 € with the defaults.
            sdTargetValues.Add(new SDTargetValue("Gross Revenue", "T_DailySalesRevenue * i_WorkDays", "€/month", true,
                "Your Gross Monthly Revenue, resulting from the Sum of all your Product Sales, before Tax."
                ));

            // 29980 × 0.81 + 0 ≈ 24283.8 € with the defaults, with fixed income added untaxed.
            sdTargetValues.Add(new SDTargetValue("Net Income", "T_GrossRevenue * (100-i_SalesTax)/100 + i_FixedIncome", "€/month", true,
                "Your Net Monthly Income, resulting from the Sum of all your Product Sales, after Retail Sales Tax has been deducted, plus Fixed Income."
                ));

            // With the defaults, 24283.8 − 15350 ≈ 8933.8 € a month.
            sdTargetValues.Add(new SDTargetValue("Net Profit", "T_NetIncome - T_TotalCost", "€/month", true,
               "Your Net Profit after Tax, which is your Net Income minus your Total Cost."
               ));

            // Production cost already contains labor at the per-minute rate, so the max charges
            // whichever is larger, the time actually worked or the salaries. Defaults: 6/60 × 100
            // = 10 h a day for 1 employee against 8 paid hours, so production cost of 14600 beats
            // salaries plus material of 1600 + 12600 = 14200, and Total Cost = 750 + 14600 = 15350
            // €.
            sdTargetValues.Add(new SDTargetValue("Total Cost", "i_FixedCost + max( T_TotalProductionCost, T_TotalEmployeeCost + T_TotalMaterialAndEnergyCost )", "€/month", true,
              "The Sum of all your Cost, including Personal, Material, Energy, and Fixed Cost. \n \n" +
              "Note that if you ramp up production so hard that your Employees have to exceed their daily work time, we'll raise your Personal Cost linear up as well." +
              "  A sign for this is a bend in this curve. \n" +
              "There's no bonus payment, but we assume you have to pay them, somehow. Everything else would just lead you to bogus optimizations. You have to optimize your Single Production Time."
              )); 

            // 730 € a day × 20 work days = 14600 €.
            sdTargetValues.Add(new SDTargetValue("Total Production Cost", "T_DailyProductionCost * i_WorkDays", "€/month", false,
                "Your Total Monthly Production Cost, including Ingredients, Material, Energy, and Personal Production Cost."
                ));

            // 12500 + 100 = 12600 €, the non-labor part of the second route in the Total Cost max.
            sdTargetValues.Add(new SDTargetValue("Total Material and Energy Cost", "T_TotalMaterialCost + T_TotalEnergyCost", "€/month", false,
                "Your Total Monthly Costs for Ingredients, Material, and Energy."
                ));

            // (6.30 − 0.05) × 100 × 20 = 12500 € with the defaults.
            sdTargetValues.Add(new SDTargetValue("Total Material Cost", "(T_SingleItemMaterialAndEnergyCost - i_ProductEnergyCost) * i_ProductDailyProduction * i_WorkDays", "€/month", false,
                "Your Total Monthly Costs for Ingredients and Material. We make no difference between these two, so if you got both, add them together."
                ));

            // 0.05 × 100 × 20 = 100 € with the defaults.
            sdTargetValues.Add(new SDTargetValue("Total Energy Cost", "i_ProductEnergyCost * i_ProductDailyProduction * i_WorkDays", "€/month", false,
                "Your Total Monthly Costs for Production Energy. \n" +
                "If your production doesn't require large amounts of heating or electricity, you can also set your Product's Energy Cost to 0, and add your monthly Energy bill via Fixed Cost."
                ));

            // 1600 × 1 = 1600 € with the defaults; at 0 employees, this and the labor part of
            // production cost both vanish.
            sdTargetValues.Add(new SDTargetValue("Total Employee Cost", "T_SingleEmployeeCost * i_Employees", "€/month", false,
                "The Sum of all your Employee Salaries in a Month."
                ));

            // Paid for the full work hours whatever the production load.
            sdTargetValues.Add(new SDTargetValue("Single Employee Cost", "i_SalaryPerHour * i_WorkHours * i_WorkDays", "€/month", false,
                "The average Salary of one Employee per Month. When setting up Salaries, consider there's extra cost in every company. \n" +
                "Selling your products for double (2x) Production Cost should be a good starter for balanced, sustainable company development in most cases."
                ));

            // ifzero returns 0 for zero employees instead of the per-employee quotient. With the
            // defaults, 6/60 × 100 / 1 = 10 h, above the 8 work hours, which is where Total Cost
            // bends.
            sdTargetValues.Add(new SDTargetValue("Daily Employee Production Time", "ifzero( i_Employees, 0, i_ProductProductionTime/60 * i_ProductDailyProduction / i_Employees )", "h/day", false,
                "Your average Daily Production Time per Employee. Consider that there's extra tasks in every company, so your Employees can't produce full-time.\n" +
                " We'd recommend to rather discuss this with your Employees. Show them how their Salary depends on their Productive Time, and they'll find ways to optimize it."
                   ));

            // 14.99 × 100 = 1499 € a day.
            sdTargetValues.Add(new SDTargetValue("Daily Sales Revenue", "i_ProductPrice * i_ProductDailySales", "€/day", false,
                "The average amount generated from Product Sales per Day. This should roughly match your cash check-out at the end of the day."
                ));

            // Uses the production count, not sales: 7.30 × 100 = 730 € a day.
            sdTargetValues.Add(new SDTargetValue("Daily Production Cost", "T_SingleItemProductionCost * i_ProductDailyProduction", "€/day", false,
                "The total cost of Production per Day, including Ingredients, Material, Energy, and your Employees' Work Time cost (in case you got Employees)."));

            // 14.99 × 0.81 ≈ 12.14 €, with no fixed income, unlike Net Income.
            sdTargetValues.Add(new SDTargetValue("Single Item, Net Income", "i_ProductPrice * (100 - i_SalesTax)/100", "€", false,
                "The Net Income for selling a single item, calculated from Product Price minus Sales Tax."
                ));

            // 12.14 − 7.30 ≈ 4.84 € per item with the defaults.
            sdTargetValues.Add(new SDTargetValue("Single Item, Net Profit", "T_SingleItemNetIncome - T_SingleItemProductionCost", "€", false,
                "The Net Profit for selling a single item, calculated from Net Income minus Single Item Production Cost."
                ));

            // Material and energy, plus production time priced at the hourly salary only when
            // Employees is nonzero: 6.30 + 6/60 × 10 = 7.30 €.
            sdTargetValues.Add(new SDTargetValue("Single Item, Production Cost", "T_SingleItemMaterialAndEnergyCost + i_ProductProductionTime/60 * ifzero( i_Employees, 0, i_SalaryPerHour)", "€", false,
                "The internal cost of producing a single Product: Ingredients, Material, Energy, and your Employees' Work Time cost. Continue to work with your team to optimize this cost. \n" +
                "If you're a single person company and enter 0 employees, your production time will be at 0 cost, and all income will be for you (no earnings, no cost).\n" +
                " As well, you may enter yourself as an employee. This way, production cost will include production time, and you'll get a Salary as well as a remaining Net Income (for savings) at the end of the month."
                ));

            // Includes energy; Total Material Cost takes energy out again.
            sdTargetValues.Add(new SDTargetValue("Single Item, Material and Energy Cost", "i_ProductMaterialACost + i_ProductMaterialBCost + i_ProductMaterialCCost + i_ProductMaterialDCost + i_ProductMaterialECost + i_ProductMaterialFCost + i_ProductMaterialGCost + i_ProductMaterialHCost + i_ProductMaterialICost + i_ProductMaterialZCost + i_ProductEnergyCost", "€", false,
                "The internal cost of all materials needed to produce a single Product item, altogether."
                     ));


        }

    }

}
