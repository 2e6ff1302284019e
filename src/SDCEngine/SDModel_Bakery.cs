/*
 * Defines the built-in bakery tutorial: a 48-month model starting this January, with 13 constant
 * input parameters and 15 formula targets. The targets turn the inputs into revenue, costs, profit
 * and a bank balance stock. The formulas refer to inputs with an i_ prefix and to targets with a
 * T_ prefix, followed by the title's words run together; for example, "Bread -> price" appears as
 * i_BreadPrice.
 */
using System;
using System.Linq;

namespace SDCEngine
{
    public class SDModel_Bakery : SDModel
    {
        public SDModel_Bakery()
        {
            // The base constructor has already run init with the default 48 years. This second
            // init clears the lists and switches the model to months.
            init();
        }

        protected void init()
        {
            // SDModel.init( uiTitle, uiLanguage, sdTZero, sdTMax, sdTUnit );
            init("Startup Calculator (Bakery Model) - Tutorial", "English",
                SDTime.ThisYear, 48, SDTimeUnit.months);

            addModelDescription(
                "This small, simple introductory sample will show you how it works." + Environment.NewLine +
                "The Bakery Model represents the smallest company model, that there is:" + Environment.NewLine + Environment.NewLine +
                "A Startup, producing its first ever product: Bread. In your company, it could be anything:" + Environment.NewLine +
                "Bread, Shoes, a Candle, your home-grown Plant, a Board Game, a Machine, an IoT Device, a Motorcycle." + Environment.NewLine + Environment.NewLine +
                "Let's start with a simple product price calculation, including your own salary, over the next 48 months." + Environment.NewLine +
                "Enter reasonable start values. Then, use the Mode selectors to estimate each value's development." + Environment.NewLine +
                "On the left, you'll see a number of Input Parameters, which control your production. Fine-tune them." + Environment.NewLine + Environment.NewLine +
                "You have to confirm modes in the Detail Input Panel, green check. For infos, check ToolTips ( i ) and (T)." + Environment.NewLine + Environment.NewLine +
                "Ok, let's hit the road. Don't worry, it's easy. Just enter a few numbers, then check out rise and fall.");

            // SDValue's
            sdInputValues.Add(new SDInputValue("Employees", 1, "Nr", "The number of Employees in your company. You can add yourself with a Salary, or you can set it to 0 and live from the Net Profit of your company."));
            // Every input uses the title, value, unit, comment overload, so it is not activated
            // and is in stable mode. Each input therefore keeps its value at all 48 steps until
            // its mode is changed.
            sdInputValues.Add(new SDInputValue("Salary per hour", 10, "€/h", "The average hourly Salary of your Employees, including taxes (gross hourly payment)."));
            sdInputValues.Add(new SDInputValue("Work hours", 8, "h/d", "The average Work Hours per Day in your company."));
            sdInputValues.Add(new SDInputValue("Work days", 20, "d/month", "The average Work Days per Month in your company."));
            sdInputValues.Add(new SDInputValue("Fixed Cost", 2000, "€/month", "Your monthly fixed costs: rent, insurance, rates, heating, electricity, water, and internet, altogether."));
            sdInputValues.Add(new SDInputValue("Fixed Income", 0, "€/month", "An additional fixed monthly income you may have. If you got any funding, e.g. from your unemployment insurance, add it here for the time being. \nIf you got a financial reserve or starting budget, set free_steps mode, and add it for the first month only."));
            sdInputValues.Add(new SDInputValue("Sales Tax", 19, "%", "The standard Retail Sales Tax (VAT, MwSt) for selling goods in your market. It will be used to calculate Net Income and Net Profit from Gross Revenue."));

            sdInputValues.Add(new SDInputValue("Bread -> ingredients", 0.16, "€", "Any Ingredients or Material cost you'll need for a single product (we call it Bread, it could be anything...)"));
            sdInputValues.Add(new SDInputValue("Bread -> energy cost", 0.04, "€", "The Energy Cost for producing a single product, or zero."));
            // Production time is in minutes, and the formulas divide it by 60 to get hours; 5
            // minutes gives 5/60 of an hour per piece.
            sdInputValues.Add(new SDInputValue("Bread -> production time", 5, "min/p", "Average time needed to produce a single product in minutes, decimal notation. \nIf you need 15 seconds for one product, enter 0.25 (one quarter of a minute)."));
            sdInputValues.Add(new SDInputValue("Bread -> price", 3.45, "€", "The final Customer Price for a single product, including Sales Tax."));
            sdInputValues.Add(new SDInputValue("Bread -> daily sales", 100, "p/d", "The average Daily Sales. How many pieces are you going to sell in a day?"));
            // Daily production of 125 exceeds daily sales of 100. Cost formulas use production
            // while revenue uses sales, so the 25 extra pieces add cost without revenue.
            sdInputValues.Add(new SDInputValue("Bread -> daily production", 125, "p/d", "The average Production per day. If your products can degenerate, add an excess rate. Also, you may want to ramp up production before you sell. \nIf you have got excess production, the remaining bread got rotten (damaged goods are part of your production)."));

            // SDTarget's values: (new SDTargetValue()), and optionally set Calculation for TargetValue....
            sdTargetValues.Add(new SDStockValue("Bank Account Balance", "T_NetProfit", "€", false, "Your accumulating Bank Account Balance. It will sum up all Net Profits (and losses) you've ever got."));
            // The Bank Account Balance stock above has the equation T_NetProfit. The targets
            // flagged true (Gross Revenue, Net Income, Net Profit and Total Cost) are activated,
            // and the rest are not. With the defaults, Daily Sales Revenue is 3.45 × 100 = 345
            // €/day, so Gross Revenue is 345 × 20 = 6900 €/month.
            sdTargetValues.Add(new SDTargetValue("Gross Revenue", "T_DailySalesRevenue * i_WorkDays", "€/month", true, "Your Gross Monthly Revenue, resulting from the Sum of all your Product Sales, before Tax."));
            // With 19 % tax and no fixed income: 6900 × 81/100 + 0 = 5589 €/month.
            sdTargetValues.Add(new SDTargetValue("Net Income", "T_GrossRevenue * (100 - i_SalesTax)/100 + i_FixedIncome", "€/month", true, "Your Net Monthly Income, resulting from the Sum of all your Product Sales, after Retail Sales Tax has been deducted, plus Fixed Income."));
            sdTargetValues.Add(new SDTargetValue("Net Profit", "T_NetIncome - T_TotalCost", "€/month", true, "Your Net Profit after Tax, which is your Net Income minus your Total Cost."));
            // The max picks the production-time cost when daily production hours exceed Employees
            // × Work hours. With the defaults, production cost is 2583.33 against 1600 + 500 =
            // 2100. Total Cost is then 2000 + 2583.33 = 4583.33, and Net Profit is 5589 − 4583.33
            // = 1005.67 €/month.
            sdTargetValues.Add(new SDTargetValue("Total Cost", "i_FixedCost + max( T_TotalProductionCost, T_TotalEmployeeCost + T_TotalMaterialAndEnergyCost )", "€/month", true, 
                              "The Sum of all your Cost, including Personal, Material, Energy, and Fixed Cost. \n\n" +
                              "Note that if you ramp up production so hard that your Employees have to exceed their daily work time, we'll raise your Personal Cost linear up as well.  A sign for this is a bend in this curve. \n" +
                              "There's no bonus payment, but we assume you have to pay them, somehow. Everything else would just lead you to bogus optimizations. You have to optimize your Single Production Time."));
            // With the defaults, 129.17 €/day × 20 days = 2583.33 €/month.
            sdTargetValues.Add(new SDTargetValue("Total Production Cost", "T_DailyBreadProductionCost * i_WorkDays", "€/month", false, "Your Total Monthly Production Cost, including Ingredients, Material, Energy, and Personal Production Cost."));
            sdTargetValues.Add(new SDTargetValue("Total Material and Energy Cost", "T_TotalMaterialCost + T_TotalEnergyCost", "€/month", false, "Your Total Monthly Costs for Ingredients, Material, and Energy."));
            // With the defaults, 0.16 × 125 × 20 = 400 €/month; the energy line below gives 0.04 ×
            // 125 × 20 = 100.
            sdTargetValues.Add(new SDTargetValue("Total Material Cost", "i_BreadIngredients * i_BreadDailyProduction * i_WorkDays", "€/month", false, "Your Total Monthly Costs for Ingredients and Material. We make no difference between these two, so if you got both, add them together."));
            sdTargetValues.Add(new SDTargetValue("Total Energy Cost", "i_BreadEnergyCost * i_BreadDailyProduction * i_WorkDays", "€/month", false, "Your Total Monthly Costs for Production Energy. \nIf your production doesn't require large amounts of heating or electricity, you can also set your Product's Energy Cost to 0, and add your monthly Energy bill via Fixed Cost."));
            sdTargetValues.Add(new SDTargetValue("Total Employee Cost", "T_SingleEmployeeCost * i_Employees", "€/month", false, "The Sum of all your Employee Salaries in a Month."));
            // With the defaults, 10 €/h × 8 h × 20 d = 1600 €/month per employee.
            sdTargetValues.Add(new SDTargetValue("Single Employee Cost", "i_SalaryPerHour * i_WorkHours * i_WorkDays", "€/month", false, "The average Salary of one Employee per Month. When setting up Salaries, consider there's extra cost in every company. \nSelling your products for double (2x) Production Cost should be a good starter for balanced, sustainable company development in most cases."));
            // The division by i_Employees sits inside ifzero, with i_Employees as its first
            // argument. Taking ifzero to yield its third argument for one employee, the defaults
            // give 5/60 × 125 / 1 ≈ 10.42 h/day. That is above the 8 work hours, which is why the
            // max in Total Cost takes the production-time side.
            sdTargetValues.Add(new SDTargetValue("Daily Employee Production Time", "ifzero( i_Employees, 0, i_BreadProductionTime/60 * i_BreadDailyProduction / i_Employees )",
                            "h/day", false, "Your average Daily Production Time per Employee. Consider that there's extra tasks in every company, so your Employees can't produce full-time. \n" +
                            "We'd recommend to rather discuss this with your Employees. Show them how their Salary depends on their Productive Time, and they'll find ways to optimize it."));
            sdTargetValues.Add(new SDTargetValue("Daily Sales Revenue", "i_BreadPrice * i_BreadDailySales", "€/day", false, "The average amount generated from Product Sales per Day. This should roughly match your cash check-out at the end of the day."));
            sdTargetValues.Add(new SDTargetValue("Daily Bread Production Cost", "T_SingleBreadProductionCost * i_BreadDailyProduction", "€/day", false, "The total cost of Production per Day, including Ingredients, Material, Energy, and your Employees' Work Time cost."));
            // Taking ifzero to give i_SalaryPerHour for one employee, the defaults give 0.16 +
            // 0.04 + 5/60 × 10 ≈ 1.0333 € per piece. Multiplied by 125 pieces, that is the 129.17
            // €/day of Daily Bread Production Cost.
            sdTargetValues.Add(new SDTargetValue("Single Bread Production Cost", "i_BreadIngredients + i_BreadEnergyCost + i_BreadProductionTime/60 * ifzero( i_Employees, 0, i_SalaryPerHour )",
                            "€", false, "The internal cost of producing a single Product: Ingredients, Material, Energy, and your Employees' Work Time cost. Continue to work with your team to optimize this cost.\n" +
                            "In case you enter 0 Employees, your costs and profits are all-inclusive (no production time calculation).\n" +
                            "As well, you may choose to enter yourself as an employee, and calculate production cost in the usual way."));
        }
    }
}
