/*
 * Builds a business-process cost and profit model by filling an SDModel with a description,
 * editable inputs and formula-based targets. The constructor runs the base constructor and then
 * init, which makes all the additions. Formulas refer to inputs as i_ and to targets as T_, each
 * followed by the item's name without spaces or punctuation, as in i_ProcessSalesPrice or
 * T_SingleProcessCost. Targets refer to targets added further down the list, so list order is not
 * the order of dependencies.
 */
using System;
using System.Linq;

namespace SDCEngine
{
    public class SDModel_BusinessProcessManager : SDModel
    {
        /// <summary>
        /// init runs after the base constructor, so each new instance comes out with its
        /// description, inputs and targets already filled in.
        /// </summary>
        public SDModel_BusinessProcessManager()
            : base()
        {
            init();
        }

        /// <summary>
        /// This parameterless init is separate from the five-argument init called on its first
        /// line. It appends to sdInputValues and sdTargetValues, so calling it again on the same
        /// instance would add every entry a second time.
        /// </summary>
        protected void init()
        {
            // Passes the title, the language, a start of SDTime.ThisYear and a span of 48 with
            // months as the unit.
            init("Business Process Manager - define 10 Task priorities",
                "English", SDTime.ThisYear, 48, SDTimeUnit.months);

            // Only the image file name is set here; the file itself is not loaded in this code.
            uiHeaderFilename = "header_BusinessProcessManager_1280x200.jpg";

            // Environment.NewLine puts the platform's line break into this text, while the input
            // descriptions below use literal \n breaks instead.
            addModelDescription("A Business Process Manager can optimize any Service of up to 10 parts, on day one." + Environment.NewLine + Environment.NewLine
                + "This e-Training Model is for every business that mainly consists of work time," + Environment.NewLine
                + "for Services, Consultancy, in Project Management, in Website design and optimization." + Environment.NewLine + Environment.NewLine
                + "We separate 10 main Tasks that define our work. You got more, put remainder in Task (Z)." + Environment.NewLine + Environment.NewLine
                + "Start from your current work process: for each part, enter its average work time." + Environment.NewLine
                + "Now think about each task's importance and impact. Where can you optimize, be faster?" + Environment.NewLine + Environment.NewLine
                + "If you want to do this in a sustainable way, it's not about working harder." + Environment.NewLine
                + "It's about organising your Process and its Tasks in a smarter way, including automated parts.");

            // Company's numbers (Input):
            sdInputValues.Add(new SDInputValue("Employees", 1, "Nr", "The number of Employees in your company, working on this process or task. You can add yourself with a Salary, or you can set it to 0 and live from the Net Profit of your company."));
            // The default of 5 €/h, at 10 h/d and 20 d/month, gives a Single Employee Cost of 1000
            // €/month.
            sdInputValues.Add(new SDInputValue("Salary per Hour", 5, "€/h", "The average hourly Salary of your Employees, including taxes (gross hourly payment). \nThese will only be counted for production cost if you enter at least one employee. \nIf not, all your costs will be inclusive, with all profit being for you."));
            sdInputValues.Add(new SDInputValue("Work hours", 10, "h/d", "The average Work Hours per Day in your company."));
            sdInputValues.Add(new SDInputValue("Work days", 20, "d/month", "The average Work Days per Month in your company."));
            sdInputValues.Add(new SDInputValue("Fixed Cost", 500, "€/month", "Your monthly fixed costs: rent, insurance, rates, heating, electricity, water, and internet, altogether."));
            sdInputValues.Add(new SDInputValue("Fixed Income", 0, "€/month", "An additional fixed monthly income you may have. If you got any funding, e.g. from your unemployment insurance, add it here for the time being. \nIf you got a financial reserve or starting budget, set free_steps mode, and add it for the first month only."));
            sdInputValues.Add(new SDInputValue("Sales Tax", 19, "%", "The standard Retail Sales Tax (VAT, MwSt) for selling goods in your market. It will be used to calculate Net Income and Net Profit from Gross Revenue."));
            sdInputValues.Add(new SDInputValue("Task (A), work time", 2, "h", "The average work time for your Task or Buisness Process, part (A), in hours."));
            sdInputValues.Add(new SDInputValue("Task (B), work time", 2, "h", "The average work time for your Task or Buisness Process, part (B), in hours."));
            sdInputValues.Add(new SDInputValue("Task (C), work time", 1, "h", "The average work time for your Task or Buisness Process, part (C), in hours."));
            sdInputValues.Add(new SDInputValue("Task (D), work time", 1, "h", "The average work time for your Task or Buisness Process, part (D), in hours."));
            sdInputValues.Add(new SDInputValue("Task (E), work time", 0.5, "h", "The average work time for your Task or Buisness Process, part (E), in hours."));
            sdInputValues.Add(new SDInputValue("Task (F), work time", 0.5, "h", "The average work time for your Task or Buisness Process, part (F), in hours."));
            sdInputValues.Add(new SDInputValue("Task (G), work time", 0.5, "h", "The average work time for your Task or Buisness Process, part (G), in hours."));
            sdInputValues.Add(new SDInputValue("Task (H), work time", 0.5, "h", "The average work time for your Task or Buisness Process, part (H), in hours."));
            sdInputValues.Add(new SDInputValue("Task (I), work time", 0, "h", "The average work time for your Task or Buisness Process, part (I), in hours."));
            // Z has no special handling: the work-time sum adds it exactly like tasks A to I.
            sdInputValues.Add(new SDInputValue("Task (Z), work time", 0, "h", "The average work time for your Task or Buisness Process, part (Z), in hours. \nWe've used (Z) to indicate it means 'everything else', but it's added just like any other work time component."));
            sdInputValues.Add(new SDInputValue("Material and Parts", 5, "€", "The price of any material, ingredients, parts, or energy needed for your Process or Service. \nIf you've got none (Consultancy, Project Management, Support, Internet Services), enter 0."));
            // The price includes sales tax, so Gross Revenue is taxed and the targets below remove
            // the tax with the factor (100 - i_SalesTax)/100.
            sdInputValues.Add(new SDInputValue("Process Sales Price", 99.95, "€", "The final Customer Price for buying the single Service or 'Process Product', including Sales Tax. \nIf you're using the Business Process Manager for internal Task optimization, think about and define the Value for your internal stake holder."));
            sdInputValues.Add(new SDInputValue("Process Customers", 25, "per month", "The average number of Sales (customer orders) for this process, per month. How often do you work on this Process in a month?"));

            // Analysing numbers (Target):

            sdTargetValues.Add((SDTargetValue)new SDStockValue("Bank Account Balance", "T_NetProfit", "€", false, "Your accumulating Bank Account Balance. It will sum up all Net Profits (and losses) you've ever got."));
            // With the defaults, 99.95 € × 25 customers gives 2498.75 €/month.
            sdTargetValues.Add(new SDTargetValue("Gross Revenue", "i_ProcessSalesPrice * i_ProcessCustomers", "€/month", true, "Your Gross Monthly Revenue, resulting from the Sum of all your Product Sales, before Tax."));
            // With the defaults, 2498.75 × (100-19)/100 + 0 gives 2023.9875 €/month.
            sdTargetValues.Add(new SDTargetValue("Net Income", "T_GrossRevenue * (100-i_SalesTax)/100 + i_FixedIncome", "€/month", true, "Your Net Monthly Income, resulting from the Sum of all your Product Sales, after Retail Sales Tax has been deducted, plus Fixed Income."));
            // Total Cost is added further down, so this formula depends on a target that comes
            // later in the list.
            sdTargetValues.Add(new SDTargetValue("Net Profit", "T_NetIncome - T_TotalCost", "€/month", true, "Your Net Profit after Tax, which is your Net Income minus your Total Cost."));
            // The max takes whichever cost estimate is larger: per-process cost, or salaries plus
            // materials. With the defaults, the second branch gives 1000 + 125 + 500 = 1625
            // €/month.
            sdTargetValues.Add(new SDTargetValue("Total Cost", "max( T_TotalProductionCost + i_FixedCost, T_TotalEmployeeCost + T_TotalMaterialAndParts + i_FixedCost )", "€/month", true, "The Sum of all your Cost, including Personal, Material, Energy, and Fixed Cost."));
            sdTargetValues.Add(new SDTargetValue("Total Production Cost", "i_ProcessCustomers * T_SingleProcessCost", "€/month", false, "Your Total Monthly Production Cost, including Ingredients, Material, Energy, and Personal Production Cost."));
            sdTargetValues.Add(new SDTargetValue("Total Material and Parts", "i_ProcessCustomers * i_MaterialAndParts", "€/month", false, "Your Total Monthly Cost for Ingredients, Material, and Energy."));
            // With zero employees this target is 0, and Total Cost then rests on the first branch
            // of the max.
            sdTargetValues.Add(new SDTargetValue("Total Employee Cost", "T_SingleEmployeeCost * i_Employees", "€/month", false, "The Sum of all your Employee Salaries in a Month."));
            sdTargetValues.Add(new SDTargetValue("Single Employee Cost", "i_SalaryPerHour * i_WorkHours * i_WorkDays", "€/month", false, "The average Salary of one Employee per Month. When setting up Salaries, consider there's extra (non-productive) cost factors in each company."));
            // With the defaults, 1.25 per day × 20 days gives 25 processes per month.
            sdTargetValues.Add(new SDTargetValue("Monthly Processes per Employee", "T_DailyProcessesPerEmployee * i_WorkDays", "Nr", false, "The number of Services that can be done by one full-time Employee, per day."));
            // With the defaults this is 10 h / 8 h = 1.25 per day. If every task time is 0, the
            // divisor is 0.
            sdTargetValues.Add(new SDTargetValue("Daily Processes per Employee", "i_WorkHours / T_SingleProcessWorkTime", "Nr", false, "The number of Services that can be done by one full-time Employee, per day."));
            // With the defaults, 99.95 × 81/100 gives 80.9595 € per process.
            sdTargetValues.Add(new SDTargetValue("Single Process, Net Income", "i_ProcessSalesPrice * (100 - i_SalesTax)/100", "€", false, "The Net Income for selling a single item, calculated from Product Price minus Sales Tax."));
            sdTargetValues.Add(new SDTargetValue("Single Process, Net Profit", "T_SingleProcessNetIncome - T_SingleProcessCost", "€", false, "The Net Profit for selling a single item, calculated from Net Income minus Single Item Production Cost."));
            // The ifzero term tests i_Employees, so the per-hour wage enters this cost according
            // to the employee count, as the Salary per Hour input describes. Material is added
            // once per process, whatever the number of employees.
            sdTargetValues.Add(new SDTargetValue("Single Process, Cost", "i_MaterialAndParts + T_SingleProcessWorkTime * ifzero( i_Employees, 0, i_SalaryPerHour)", "€", false, "The internal cost of producing (fulfilling) a single 'Process Product' or Service: Material, Parts, and your Employee Work Time cost. \nEnter yourself as an Employee, and continue to work with your Team to optimize this cost."));
            // This sum feeds both Single Process, Cost and Daily Processes per Employee. A new
            // task input would have to be added here too, or it would not count anywhere.
            sdTargetValues.Add(new SDTargetValue("Single Process, Work Time", "i_TaskAWorkTime + i_TaskBWorkTime + i_TaskCWorkTime + i_TaskDWorkTime + i_TaskEWorkTime + i_TaskFWorkTime + i_TaskGWorkTime + i_TaskHWorkTime + i_TaskIWorkTime + i_TaskZWorkTime", "h", false, "The Sum of all your Task's work time, for a single Business Process to be solved or evaluated. "));
        }
    }
}
