/*
 * Exercises the engine through its static state: formula and condition parsing, simulation of the
 * built-in models, XMILE saving and loading, renaming and removing values, input modes, tooltips
 * and date strings. Most tests first load a model into SDEngine, either through SDEngine.loadModel
 * or UI.LoadBakery, and then look values up by keyname. Each test therefore reads whichever model
 * and SDTime settings were loaded last. Whenever an input changes, SDEngine.EvaluateAllTargets is
 * called before targets are read again, as the helper Set does.
 */
using System;
using System.IO;
using System.Linq;
using SDCEngine;
using Xunit;

namespace LorviTia.Tests
{
    public class EngineTests
    {
        #region formulas and conditions

        [Fact]
        public void FormulaParser_EvaluatesPrecedenceFunctionsConstantsAndVariables()
        {
            SDFormulaParser parser = new SDFormulaParser();
            // Precedence: 3^2 = 9 comes first, then 2 * 9 = 18, then 1 + 18 = 19.
            Assert.Equal(19, parser.parse("1 + 2 * 3^2"));
            // Subtraction groups to the left: (8 - 3) - 2 = 3, where 8 - (3 - 2) would give 7.
            Assert.Equal(3, parser.parse("8 - 3 - 2"));
            // 20 / 4 = 5 and 7 % 3 = 1, so the sum is 1 + 5 + 1 = 7.
            Assert.Equal(7, parser.parse("1 + 20 / 4 + 7 % 3"));
            Assert.Equal(-4, parser.parse("-(2 + 2)"));
            // max(-1, 0) = 0 cancels sqrt(16) = 4, so the 5 comes from ifzero(0, 5, 6) alone.
            Assert.Equal(5, parser.parse("ifzero(0, 5, 6) + max(-1, 0) * sqrt(16)"));
            Assert.Equal(2 * Math.PI + Math.E, parser.parse("2*pi + e"), 12);
            // Of the three extra arguments 2, 3 and 6, only an assignment with 6 in t_max gives
            // 12: 2 * 3 + 6.
            Assert.Equal(12, parser.parse("x * t + t_max", 2, 3, 6));
        }

        [Theory]
        [InlineData("(1 + 2", "Missing bracket")]
        [InlineData("1 + price", "Unknown identifier: 'price'")]
        [InlineData("max(1, 2, 3)", "Too many function parameters")]
        [InlineData("2)", "Unexpected character")]
        public void FormulaParser_BadFormulaThrowsFctException(string formula, string message)
        {
            // Only the start of the message is compared, so the text after it may name more
            // detail.
            FctException error = Assert.Throws<FctException>(() => new SDFormulaParser().parse(formula));
            Assert.StartsWith(message, error.Message);
        }

        /// <summary>
        /// Subclassing is how the test reaches isConstant and executeConstant, to read the words
        /// true and false directly.
        /// </summary>
        private class Conditions : SDFctCondEvaluator<double, SDFormulaParser>
        {
            internal double Constant(string name)
            {
                return executeConstant(isConstant(name));
            }
        }

        [Fact]
        public void CondEvaluator_GivesOneOrZero()
        {
            SDFctCondEvaluator<double, SDFormulaParser> cond = new SDFctCondEvaluator<double, SDFormulaParser>();
            // Comparisons and logic give 1 or 0: 1 < 2 and 3 >= 3 are both true, so && gives 1.
            Assert.Equal(1, cond.parse("1 < 2 && 3 >= 3"));
            // <> and != both mean not equal: here 2 == 3 and 1 <> 1 are both false, so || gives 0.
            Assert.Equal(0, cond.parse("2 == 3 || 1 <> 1"));
            Assert.Equal(1, cond.parse("1 != 2 && (2 <= 1 || 4 > 3)"));
            Assert.Equal(1, cond.parse("!(1 > 2)"));
            // Arithmetic binds tighter than ==, so this compares 2 with 3 and gives 0.
            Assert.Equal(0, cond.parse("1 + 1 == 3"));
            // the words true and false stand for 1 and 0
            Conditions words = new Conditions();
            Assert.Equal(new[] { 1.0, 0.0 }, new[] { words.Constant("true"), words.Constant("false") });
        }

        #endregion

        #region simulation

        [Fact]
        public void Simulate_BakeryStockSumsNetProfitAndTargetsFollowInputs()
        {
            // Only these two models are registered, and findSDModel is given the Bakery's title.
            SDEngine.initSDModels(new SDModel[] { new SDModel_AppDeveloper(), new SDModel_Bakery() });
            SDEngine.loadModel(SDEngine.findSDModel("Startup Calculator (Bakery Model) - Tutorial"));

            SDTargetValue profit = UI.Value<SDTargetValue>("T_NetProfit");
            SDStockValue balance = UI.Value<SDStockValue>("S_BankAccountBalance");
            double sum = 0;
            // Runs t from 0 through T_max inclusive. At each t, balance.cV(t) must equal the sum
            // of profit.cV(0..t); at t = 2, for example, that is profit.cV(0) + profit.cV(1) +
            // profit.cV(2).
            for (int t = 0; t <= SDTime.T_max; t++)
            {
                sum += profit.cV(t);
                Assert.Equal(sum, balance.cV(t), 6);
            }
            // With T_SingleEmployeeCost at 10 * 8 * 20 = 1600, as the tooltip test shows, this
            // total means one employee. clear(2) then gives 3200, checked at T_max.
            Assert.Equal(1600, UI.Value<SDTargetValue>("T_TotalEmployeeCost").cV(0), 6);

            UI.Value<SDInputValue>("i_Employees").clear(2);
            SDEngine.EvaluateAllTargets();
            Assert.Equal(3200, UI.Value<SDTargetValue>("T_TotalEmployeeCost").cV(SDTime.T_max), 6);
            // balance.cV(2) = 3 * profit.cV(0) holds only if the profit is the same at steps 0, 1
            // and 2 after the change.
            Assert.Equal(profit.cV(0) * 3, balance.cV(2), 6);

            // an index written as t alone reads the current step
            SDTargetValue added = new SDTargetValue("Added Staff", "i_Employees[t] - i_Employees[0]", "Nr");
            SDEngine.sdModel.sdTargetValues.Add(added);
            // Every step checked here reads 2 after clear(2), and setV(5, 3) makes step 3 read 5.
            // So added gives 2 - 2 = 0 at step 2 and 5 - 2 = 3 at step 3.
            UI.Value<SDInputValue>("i_Employees").setV(5, 3);
            SDEngine.EvaluateAllTargets();
            Assert.Equal(new[] { 0.0, 3.0 }, new[] { added.cV(2), added.cV(3) });
        }

        [Fact]
        public void Simulate_TargetNamingItselfGetsErrorMessage()
        {
            SDModel model = UI.LoadBakery();
            // As the keynames in these tests show, the title Loop yields T_Loop, so this formula
            // names the target itself.
            SDTargetValue loop = new SDTargetValue("Loop", "T_Loop + 1", "x");
            model.sdTargetValues.Add(loop);

            SDEngine.EvaluateAllTargets();

            Assert.Contains("depends on itself", loop.errormsg);
            // The error stays on the looping target: T_NetProfit does not use it and still
            // evaluates.
            Assert.False(UI.Value<SDTargetValue>("T_NetProfit").hasError);

            // a longer name that begins with a target's own name is another value
            SDTargetValue cost = new SDTargetValue("Cost", "T_Cost2 * 2", "x");
            model.sdTargetValues.Add(cost);
            model.sdTargetValues.Add(new SDTargetValue("Cost 2", "5", "x"));
            // T_Cost2 must resolve to the target Cost 2, which is 5, and not to T_Cost followed by
            // 2, so cost is 5 * 2 = 10. Cost is added first, so its formula names a target that
            // comes later in the list.
            SDEngine.EvaluateAllTargets();
            Assert.False(cost.hasError, cost.errormsg);
            Assert.Equal(10, cost.cV(0), 6);
        }

        /// <summary>
        /// Typed as SDValue so one helper serves inputs, targets and stocks alike; t defaults to 0.
        /// </summary>
        private static double V(string keyname, int t = 0)
        {
            return UI.Value<SDValue>(keyname).cV(t);
        }

        /// <summary>
        /// Re-evaluates right after clear, so the next V call sees targets computed from the new
        /// input.
        /// </summary>
        private static void Set(string keyname, double value)
        {
            UI.Value<SDInputValue>(keyname).clear(value);
            SDEngine.EvaluateAllTargets();
        }

        [Fact]
        public void Simulate_ModelsCountEachCostAndIncomeOnce()
        {
            // Every SDModel subclass in the engine's assembly is built, registered or not, and no
            // two targets in one model may share a keyname.
            foreach (Type type in typeof(SDModel).Assembly.GetTypes().Where(type => type.IsSubclassOf(typeof(SDModel))))
            {
                SDModel model = (SDModel)Activator.CreateInstance(type);
                Assert.Equal(model.sdTargetValues.Count, model.sdTargetValues.Select(v => v.keyname).Distinct().Count());
            }

            // the household with PV still pays the monthly base tariff, so it leaves the gain as it is
            foreach (string[] pv in new[] {
                new[] { "SDModel_AllinOnePV_de", "i_NetzpreisBasistarif", "T_PVAnlageRelatNettoGewinn" },
                new[] { "SDModel_PVSystem_de", "i_NetzpreisBasistarif", "T_PVAnlageRelativerNettoGewinn" },
                new[] { "SDModel_PVSystem", "i_NetPriceMonthlyBasic", "T_PVSystemRelativeNetProfit" } })
            {
                // Types are found by name in the SDCEngine namespace. The relative gain at step 10
                // is read before and after the base tariff is set to 0 and must stay the same.
                SDEngine.loadModel((SDModel)Activator.CreateInstance(typeof(SDModel).Assembly.GetType("SDCEngine." + pv[0])));
                double gain = V(pv[2], 10);
                Set(pv[1], 0);
                Assert.Equal(gain, V(pv[2], 10), 6);
            }

            SDEngine.loadModel(new SDModel_AllinOnePV_de());
            // Remaining capacity must be in the same unit as installed power.
            Assert.Equal(UI.Value<SDValue>("T_EffektivVerbleibendeKapazität").unit, UI.Value<SDValue>("i_InstallierteLeistung").unit);

            // advertising is paid for
            SDEngine.loadModel(new SDModel_AppDeveloper());
            Set("i_MarketingAdwordBudget", 3);
            // A budget of 3 adds 90 to the total cost, which is 30 per unit of budget, on top of
            // staff and fixed cost.
            Assert.Equal(V("T_TotalEmployeeCost") + V("i_FixedCost") + 90, V("T_TotalCost"), 6);
            SDEngine.loadModel(new SDModel_IoTDeveloper());
            Set("i_MarketingAdwordBudget", 3);
            Assert.Equal(V("T_TotalEmployeeCost") + V("T_IoTDeviceProductionCost") + V("T_PromoItemGiveawayCost") + V("i_FixedCost") + 90, V("T_TotalCost"), 6);
            // buyers are the visitors who took the promo item and then bought
            Assert.Equal(V("T_DailyPromoItemGiveaways") * V("i_WebsiteToDeviceSalesConv") / 100 + V("i_ThirdPartyWebStoreSales") / 30, V("T_DailyIoTDevicesSold"), 6);

            SDEngine.loadModel(new SDModel_CoffeeBikeGmbH());
            double coffee = V("T_KaffeeUmsatz");
            // Two bikers must give exactly twice the turnover read before the change.
            Set("i_CoffeeBiker", 2);
            Assert.Equal(2 * coffee, V("T_KaffeeUmsatz"), 6);

            SDEngine.loadModel(new SDModel_MultiMaterial());
            double single = V("T_SingleItemProductionCost"), materialAndEnergy = V("T_TotalMaterialAndEnergyCost");
            // Energy cost one higher adds 1 to each item and production times work days to the
            // total; 50 a day over 20 days, for example, adds 1000.
            Set("i_ProductEnergyCost", V("i_ProductEnergyCost") + 1);
            Assert.Equal(single + 1, V("T_SingleItemProductionCost"), 6);
            Assert.Equal(materialAndEnergy + V("i_ProductDailyProduction") * V("i_WorkDays"), V("T_TotalMaterialAndEnergyCost"), 6);

            // fixed income is no sales revenue and is added once, after tax
            foreach (SDModel model in new SDModel[] { new SDModel_SmallBusiness_3(), new SDModel_SmallBusiness_5(), new SDModel_SmallBusiness_10() })
            {
                SDEngine.loadModel(model);
                Set("i_FixedIncome", 1000);
                // Gross revenue is daily revenue times work days only. With i_SalesTax at 19, net
                // income would be 81 % of it plus the 1000 fixed income.
                Assert.Equal(V("T_DailyRevenue") * V("i_WorkDays"), V("T_GrossRevenue"), 6);
                Assert.Equal(V("T_GrossRevenue") * (100 - V("i_SalesTax")) / 100 + 1000, V("T_NetIncome"), 6);
            }

            // salaried staff with few orders: the material and parts are paid all the same
            foreach (SDModel model in new SDModel[] { new SDModel_BusinessProcessManager(), new SDModel_BusinessProcessManager_es() })
            {
                SDEngine.loadModel(model);
                // With only 5 customers, total cost must still equal staff cost plus material and
                // parts plus fixed cost.
                Set("i_ProcessCustomers", 5);
                Assert.Equal(V("T_TotalEmployeeCost") + V("T_TotalMaterialAndParts") + V("i_FixedCost"), V("T_TotalCost"), 6);
            }
        }

        #endregion

        #region XMILE

        [Fact]
        public void Xmile_SavedModelLoadsBackWithItsValuesAndResults()
        {
            SDModel model = UI.LoadBakery();
            SDInputValue price = UI.Value<SDInputValue>("i_BreadPrice");
            price.clear(3.95);
            // Sets non-default values on these inputs (a changed value, activated, comments over
            // two lines) so the round trip has something to lose.
            price.activated = true;
            price.setUserComment("per loaf\nwith tax");
            SDInputValue sales = UI.Value<SDInputValue>("i_BreadDailySales");
            sales.setUserComment("a day\r\nat most");
            // setUserComment turns both \n and \r\n into Environment.NewLine and ends the comment
            // with one more.
            Assert.Equal("a day" + Environment.NewLine + "at most" + Environment.NewLine, sales.comment);
            SDEngine.EvaluateAllTargets();
            // The balance at every step from 0 to T_Size - 1 is recorded before saving, to be
            // compared after reloading.
            double[] balance = Enumerable.Range(0, SDTime.T_Size).Select(t => UI.Value<SDStockValue>("S_BankAccountBalance").cV(t)).ToArray();
            string file = Path.Combine(Path.GetTempPath(), "lorvitia-saved.xmile");

            // saveModelToFile takes no model: it writes the one SDEngine holds.
            SDEngine.saveModelToFile(file);
            // The test passes the returned model to SDEngine.loadModel itself before it reads the
            // balances again.
            SDModel loaded = SDEngine.loadModelFromFile(file);

            Assert.Equal(model.uiTitle, loaded.uiTitle);
            // Each input is joined into one string of title, unit, cV(0), activated and comment,
            // and the strings are compared in list order.
            Assert.Equal(model.sdInputValues.Select(v => v.title + v.unit + v.cV(0) + v.activated + v.comment),
                loaded.sdInputValues.Select(v => v.title + v.unit + v.cV(0) + v.activated + v.comment));
            // Targets also compare sdTypeName, so a stock cannot come back as a plain target.
            Assert.Equal(model.sdTargetValues.Select(v => v.sdTypeName + v.title + v.unit + v.MathFunction + v.activated + v.comment),
                loaded.sdTargetValues.Select(v => v.sdTypeName + v.title + v.unit + v.MathFunction + v.activated + v.comment));
            SDEngine.loadModel(loaded);
            for (int t = 0; t < balance.Length; t++)
            {
                Assert.Equal(balance[t], UI.Value<SDStockValue>("S_BankAccountBalance").cV(t), 6);
            }
        }

        [Fact]
        public void Xmile_HandWrittenAuxFlowAndStockLoadAndEvaluate()
        {
            string file = Path.Combine(Path.GetTempPath(), "lorvitia-hand.xmile");
            // aux, flow and stock elements are expected to come back as SDInputValue,
            // SDTargetValue and SDStockValue under keynames i_, T_ and S_ plus their name, which
            // the formulas in the file already use.
            File.WriteAllText(file,
                "<xmile version=\"1.0\" xmlns=\"http://docs.oasis-open.org/xmile/ns/XMILE/v1.0\"><header/><model><variables>" +
                "<aux name=\"Price\"><eqn>2.5</eqn><units>EUR</units></aux>" +
                "<aux name=\"Amount\" activated=\"true\"><eqn>4</eqn><units>p</units><doc>sold a day</doc></aux>" +
                "<flow name=\"Revenue\"><eqn>i_Price * i_Amount</eqn><units>EUR</units></flow>" +
                "<stock name=\"Cash\"><eqn>T_Revenue</eqn><units>EUR</units></stock>" +
                "</variables></model></xmile>");

            SDModel model = SDEngine.loadModelFromFile(file);
            SDEngine.loadModel(model);

            // The header is empty, and the expected title is the file's name.
            Assert.Equal("lorvitia-hand.xmile", model.uiTitle);
            Assert.True(UI.Value<SDInputValue>("i_Amount").activated);
            // Revenue is 2.5 * 4 = 10 at each step. Cash at step 3 sums steps 0 to 3, so 4 * 10 =
            // 40.
            Assert.Equal(10, UI.Value<SDTargetValue>("T_Revenue").cV(3), 6);
            Assert.Equal(40, UI.Value<SDStockValue>("S_Cash").cV(3), 6);
        }

        #endregion

        #region editing a model

        [Fact]
        public void UpdateSDValueTitle_RenamesKeynameInFormulasAndAvoidsDuplicates()
        {
            SDModel model = UI.LoadBakery();
            SDInputValue hours = UI.Value<SDInputValue>("i_WorkHours");
            SDInputValue days = UI.Value<SDInputValue>("i_WorkDays");
            model.sdInputValues.Add(new SDInputValue("Work hours 2", "h/d", 2));
            // i_WorkHours2 begins with i_WorkHours, so a rename must replace whole keynames only.
            SDTargetValue overtime = new SDTargetValue("Overtime", "i_WorkHours2 - i_WorkHours", "h/d");
            model.sdTargetValues.Add(overtime);
            SDEngine.EvaluateAllTargets();

            hours.title = "Daily Hours";
            model.updateSDValueTitle(hours);
            // A second value given the same title gets X appended, so its keyname becomes
            // i_DailyHoursX.
            days.title = "Daily Hours";
            model.updateSDValueTitle(days);

            Assert.Equal("i_DailyHours", hours.keyname);
            Assert.Equal("Daily HoursX", days.title);
            // The formula was i_SalaryPerHour * i_WorkHours * i_WorkDays, and both renamed
            // keynames are written into it.
            Assert.Equal("i_SalaryPerHour * i_DailyHours * i_DailyHoursX", UI.Value<SDTargetValue>("T_SingleEmployeeCost").MathFunction);
            // Only the exact keyname changed here; i_WorkHours2 stays whole.
            Assert.Equal("i_WorkHours2 - i_DailyHours", overtime.MathFunction);
            SDEngine.EvaluateAllTargets();
            // The renames leave the result as it was: 10 * 8 * 20 = 1600.
            Assert.Equal(1600, UI.Value<SDTargetValue>("T_SingleEmployeeCost").cV(0), 6);
        }

        [Fact]
        public void RemoveSDValue_UnlinksValueAndUsersGetAnError()
        {
            SDModel model = UI.LoadBakery();
            SDInputValue income = UI.Value<SDInputValue>("i_FixedIncome");

            model.removeSDValue(income);
            SDEngine.EvaluateAllTargets();

            Assert.DoesNotContain(income, model.sdInputValues);
            // The removed input must be gone from every target's incoming and outgoing links.
            Assert.All(model.sdTargetValues, v => Assert.DoesNotContain(income, v.incomingSDValues.Concat(v.outgoingSDTargets)));
            // T_NetIncome names the removed input, so it reports it as unknown, while
            // T_GrossRevenue does not name it and evaluates as before.
            Assert.Contains("Unknown identifier: 'i_FixedIncome'", UI.Value<SDTargetValue>("T_NetIncome").errormsg);
            Assert.False(UI.Value<SDTargetValue>("T_GrossRevenue").hasError);
        }

        #endregion

        #region input modes, tooltips, dates

        [Fact]
        public void SDVMode_MapsNamesAndGivesEachModesCurve()
        {
            UI.LoadBakery();
            Assert.Equal(SDMode.up, SDVMode.toMode("up"));
            // toMode accepts plain names and names with - for _ and a trailing ?, and toQString
            // gives the ? form, so toMode(toQString(m)) returns m.
            Assert.Equal(SDMode.bell_curved, SDVMode.toMode("bell-curved?"));
            Assert.Equal(SDMode.stable, SDVMode.toMode(SDVMode.toQString(SDMode.stable)));
            Assert.Equal("stable?", SDVMode.toQString(SDMode.stable));
            Assert.Equal("down?", SDVMode.toQString(SDMode.down));

            // Every mode except free_steps gives back the start value, 10, at step 0.
            foreach (SDMode mode in Enum.GetValues(typeof(SDMode)).Cast<SDMode>().Where(m => m != SDMode.free_steps))
            {
                Assert.Equal(10, new SDFormula(mode).SDEvaluateInputValueAt(10, 0), 9);
            }
            // At T_max, up ends at twice the start (20) and down at half of it (5).
            Assert.Equal(20, new SDFormula(SDMode.up).SDEvaluateInputValueAt(10, SDTime.T_max), 9);
            Assert.Equal(5, new SDFormula(SDMode.down).SDEvaluateInputValueAt(10, SDTime.T_max), 9);

            SDInputValue coal = new SDInputValue("Coal", "t", 100, SDMode.up, "");
            // An input with mode up moves in a straight line: 100 at step 0, 150 at T_max / 2 and
            // 200 at T_max.
            Assert.Equal(new[] { 100.0, 150.0, 200.0 }, new[] { coal.cV(0), coal.cV(SDTime.T_max / 2), coal.cV(SDTime.T_max) });
            SDInputValue wood = new SDInputValue("Wood", "t", 100, SDMode.down, "");
            // An input with mode down falls to 0 at T_max, where SDFormula with down ends at half
            // of its start; the two are checked separately.
            Assert.Equal(new[] { 100.0, 50.0, 0.0 }, new[] { wood.cV(0), wood.cV(SDTime.T_max / 2), wood.cV(SDTime.T_max) });
        }

        [Fact]
        public void ToolTips_ShowFormulaWithValuesAndStockIntegral()
        {
            UI.LoadBakery();
            // SDTime.T is set directly, without a slider, so the stock's tooltip covers steps 0 to
            // 2 with three summands.
            SDTime.T = 2;

            string target = UI.Value<SDTargetValue>("T_SingleEmployeeCost").getToolTipText();
            string stock = UI.Value<SDStockValue>("S_BankAccountBalance").getToolTipText();

            Assert.Contains("T_SingleEmployeeCost  =  i_SalaryPerHour * i_WorkHours * i_WorkDays", target);
            // The formula line is repeated with each operand's number, then the result to two
            // decimals and the unit.
            Assert.Contains("T_SingleEmployeeCost  =  10 * 8 * 20  =  1600.00  €/month", target);
            Assert.Contains("S_BankAccountBalance[2]  =  Integral [0..2] (T_NetProfit) dt", stock);
            // Three equal summands, so T_NetProfit is the same at steps 0, 1 and 2.
            Assert.Contains("Sum( 1005.67, 1005.67, 1005.67 )", stock);
        }

        [Fact]
        public void GetDateString_MonthsAndYears()
        {
            UI.LoadBakery();
            // Step 13 is February of next year whatever today's month, so the Bakery's steps are
            // months with step 0 in January of the current year.
            Assert.Equal("02." + (DateTime.Now.Year + 1), SDTime.getDateString(13));
            SDEngine.loadModel(new SDModel_WorldwideGrowthOfForest());
            // The forest model counts in years, so its step 5 is shown as a four-digit year alone.
            Assert.Equal("2005", SDTime.getDateString(5));
        }

        #endregion
    }
}
