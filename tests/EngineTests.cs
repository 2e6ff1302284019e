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
            Assert.Equal(19, parser.parse("1 + 2 * 3^2"));
            Assert.Equal(3, parser.parse("8 - 3 - 2"));
            Assert.Equal(7, parser.parse("1 + 20 / 4 + 7 % 3"));
            Assert.Equal(-4, parser.parse("-(2 + 2)"));
            Assert.Equal(5, parser.parse("ifzero(0, 5, 6) + max(-1, 0) * sqrt(16)"));
            Assert.Equal(2 * Math.PI + Math.E, parser.parse("2*pi + e"), 12);
            Assert.Equal(12, parser.parse("x * t + t_max", 2, 3, 6));
        }

        [Theory]
        [InlineData("(1 + 2", "Missing bracket")]
        [InlineData("1 + price", "Unknown identifier: 'price'")]
        [InlineData("max(1, 2, 3)", "Too many function parameters")]
        [InlineData("2)", "Unexpected character")]
        public void FormulaParser_BadFormulaThrowsFctException(string formula, string message)
        {
            FctException error = Assert.Throws<FctException>(() => new SDFormulaParser().parse(formula));
            Assert.StartsWith(message, error.Message);
        }

        [Fact]
        public void CondEvaluator_GivesOneOrZero()
        {
            SDFctCondEvaluator<double, SDFormulaParser> cond = new SDFctCondEvaluator<double, SDFormulaParser>();
            Assert.Equal(1, cond.parse("1 < 2 && 3 >= 3"));
            Assert.Equal(0, cond.parse("2 == 3 || 1 <> 1"));
            Assert.Equal(1, cond.parse("1 != 2 && (2 <= 1 || 4 > 3)"));
            Assert.Equal(1, cond.parse("!(1 > 2)"));
            Assert.Equal(0, cond.parse("1 + 1 == 3"));
        }

        #endregion

        #region simulation

        [Fact]
        public void Simulate_BakeryStockSumsNetProfitAndTargetsFollowInputs()
        {
            SDEngine.initSDModels(new SDModel[] { new SDModel_AppDeveloper(), new SDModel_Bakery() });
            SDEngine.loadModel(SDEngine.findSDModel("Startup Calculator (Bakery Model) - Tutorial"));

            SDTargetValue profit = UI.Value<SDTargetValue>("T_NetProfit");
            SDStockValue balance = UI.Value<SDStockValue>("S_BankAccountBalance");
            double sum = 0;
            for (int t = 0; t <= SDTime.T_max; t++)
            {
                sum += profit.cV(t);
                Assert.Equal(sum, balance.cV(t), 6);
            }
            Assert.Equal(1600, UI.Value<SDTargetValue>("T_TotalEmployeeCost").cV(0), 6);

            UI.Value<SDInputValue>("i_Employees").clear(2);
            SDEngine.EvaluateAllTargets();
            Assert.Equal(3200, UI.Value<SDTargetValue>("T_TotalEmployeeCost").cV(SDTime.T_max), 6);
            Assert.Equal(profit.cV(0) * 3, balance.cV(2), 6);
        }

        [Fact]
        public void Simulate_TargetNamingItselfGetsErrorMessage()
        {
            SDModel model = UI.LoadBakery();
            SDTargetValue loop = new SDTargetValue("Loop", "T_Loop + 1", "x");
            model.sdTargetValues.Add(loop);

            SDEngine.EvaluateAllTargets();

            Assert.Contains("depends on itself", loop.errormsg);
            Assert.False(UI.Value<SDTargetValue>("T_NetProfit").hasError);
        }

        #endregion

        #region XMILE

        [Fact]
        public void Xmile_SavedModelLoadsBackWithItsValuesAndResults()
        {
            SDModel model = UI.LoadBakery();
            SDInputValue price = UI.Value<SDInputValue>("i_BreadPrice");
            price.clear(3.95);
            price.activated = true;
            price.setUserComment("per loaf\nwith tax");
            SDEngine.EvaluateAllTargets();
            double[] balance = Enumerable.Range(0, SDTime.T_Size).Select(t => UI.Value<SDStockValue>("S_BankAccountBalance").cV(t)).ToArray();
            string file = Path.Combine(Path.GetTempPath(), "lorvitia-saved.xmile");

            SDEngine.saveModelToFile(file);
            SDModel loaded = SDEngine.loadModelFromFile(file);

            Assert.Equal(model.uiTitle, loaded.uiTitle);
            Assert.Equal(model.sdInputValues.Select(v => v.title + v.unit + v.cV(0) + v.activated + v.comment),
                loaded.sdInputValues.Select(v => v.title + v.unit + v.cV(0) + v.activated + v.comment));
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
            File.WriteAllText(file,
                "<xmile version=\"1.0\" xmlns=\"http://docs.oasis-open.org/xmile/ns/XMILE/v1.0\"><header/><model><variables>" +
                "<aux name=\"Price\"><eqn>2.5</eqn><units>EUR</units></aux>" +
                "<aux name=\"Amount\" activated=\"true\"><eqn>4</eqn><units>p</units><doc>sold a day</doc></aux>" +
                "<flow name=\"Revenue\"><eqn>i_Price * i_Amount</eqn><units>EUR</units></flow>" +
                "<stock name=\"Cash\"><eqn>T_Revenue</eqn><units>EUR</units></stock>" +
                "</variables></model></xmile>");

            SDModel model = SDEngine.loadModelFromFile(file);
            SDEngine.loadModel(model);

            Assert.Equal("lorvitia-hand.xmile", model.uiTitle);
            Assert.True(UI.Value<SDInputValue>("i_Amount").activated);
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

            hours.title = "Daily Hours";
            model.updateSDValueTitle(hours);
            days.title = "Daily Hours";
            model.updateSDValueTitle(days);

            Assert.Equal("i_DailyHours", hours.keyname);
            Assert.Equal("Daily HoursX", days.title);
            Assert.Equal("i_SalaryPerHour * i_DailyHours * i_DailyHoursX", UI.Value<SDTargetValue>("T_SingleEmployeeCost").MathFunction);
            SDEngine.EvaluateAllTargets();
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
            Assert.All(model.sdTargetValues, v => Assert.DoesNotContain(income, v.incomingSDValues.Concat(v.outgoingSDTargets)));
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
            Assert.Equal(SDMode.bell_curved, SDVMode.toMode("bell-curved?"));
            Assert.Equal(SDMode.stable, SDVMode.toMode(SDVMode.toQString(SDMode.stable)));
            Assert.Equal("stable?", SDVMode.toQString(SDMode.stable));
            Assert.Equal("down?", SDVMode.toQString(SDMode.down));

            foreach (SDMode mode in Enum.GetValues(typeof(SDMode)).Cast<SDMode>().Where(m => m != SDMode.free_steps))
            {
                Assert.Equal(10, new SDFormula(mode).SDEvaluateInputValueAt(10, 0), 9);
            }
            Assert.Equal(20, new SDFormula(SDMode.up).SDEvaluateInputValueAt(10, SDTime.T_max), 9);
            Assert.Equal(5, new SDFormula(SDMode.down).SDEvaluateInputValueAt(10, SDTime.T_max), 9);

            SDInputValue coal = new SDInputValue("Coal", "t", 100, SDMode.up, "");
            Assert.Equal(new[] { 100.0, 150.0, 200.0 }, new[] { coal.cV(0), coal.cV(SDTime.T_max / 2), coal.cV(SDTime.T_max) });
        }

        [Fact]
        public void ToolTips_ShowFormulaWithValuesAndStockIntegral()
        {
            UI.LoadBakery();
            SDTime.T = 2;

            string target = UI.Value<SDTargetValue>("T_SingleEmployeeCost").getToolTipText();
            string stock = UI.Value<SDStockValue>("S_BankAccountBalance").getToolTipText();

            Assert.Contains("T_SingleEmployeeCost  =  i_SalaryPerHour * i_WorkHours * i_WorkDays", target);
            Assert.Contains("T_SingleEmployeeCost  =  10 * 8 * 20  =  1600.00  €/month", target);
            Assert.Contains("S_BankAccountBalance[2]  =  Integral [0..2] (T_NetProfit) dt", stock);
            Assert.Contains("Sum( 1005.67, 1005.67, 1005.67 )", stock);
        }

        [Fact]
        public void GetDateString_MonthsAndYears()
        {
            UI.LoadBakery();
            Assert.Equal("02." + (DateTime.Now.Year + 1), SDTime.getDateString(13));
            SDEngine.loadModel(new SDModel_WorldwideGrowthOfForest());
            Assert.Equal("2005", SDTime.getDateString(5));
        }

        #endregion
    }
}
