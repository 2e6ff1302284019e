/*
 * Defines two SDModel subclasses that each set themselves up entirely from their constructor. The
 * constructor calls a parameterless init, which first passes the base init a name, a start date of
 * January 1 of the current year, a period count and a time unit. It then appends default inputs to
 * sdInputValues and output definitions to sdTargetValues. The app calculator runs 48 monthly steps
 * with 26 inputs and two outputs. The PV model runs 25 yearly steps with 14 inputs and five
 * outputs, and it also widens build_it to accept one extra text.
 */
using System;


namespace SDCEngine
{
    /// <summary>
    /// Model of the app calculator, simulated monthly over 48 months.
    /// </summary>
    public class SDModel_AppCalculator : SDModel
    {

        /// <summary>
        /// All configuration runs from here, so a new instance already carries its name, time
        /// frame, inputs and outputs without any further call.
        /// </summary>
        public SDModel_AppCalculator()
        {
            init();
        }

        /// <summary>
        /// The five-argument base init runs first, ahead of every Add call on sdInputValues and
        /// sdTargetValues; the inputs are then added with their default values and unit texts.
        /// </summary>
        protected void init()
        {
            // The start date comes from the clock at construction time, so a model created on any
            // day of a year starts on January 1 of that year; with 48 monthly steps the run spans
            // that year and the next three.
            init(ModelTexts.MODEL_NAME_APP_CALCULATOR(), new DateTime(DateTime.Now.Year, 1, 1), 48, SDTimeUnit.month, false);

            // input
            sdInputValues.Add(new SDInputValue(ModelTexts.INPUT_VALUE_01_TEXT(), 1.0, ModelTexts.INPUT_VALUE_01_UNIT()));
            sdInputValues.Add(new SDInputValue(ModelTexts.INPUT_VALUE_02_TEXT(), 5.0, ModelTexts.INPUT_VALUE_02_UNIT()));
            sdInputValues.Add(new SDInputValue(ModelTexts.INPUT_VALUE_03_TEXT(), 10.0, ModelTexts.INPUT_VALUE_03_UNIT()));
            sdInputValues.Add(new SDInputValue(ModelTexts.INPUT_VALUE_04_TEXT(), 24.0, ModelTexts.INPUT_VALUE_04_UNIT()));
            sdInputValues.Add(new SDInputValue(ModelTexts.INPUT_VALUE_05_TEXT(), 100.0, ModelTexts.INPUT_VALUE_05_UNIT()));
            // Inputs 06 and 07 reuse the unit text of input 05 rather than their own; several
            // later inputs likewise borrow the units of inputs 01, 09, 10 and 14.
            sdInputValues.Add(new SDInputValue(ModelTexts.INPUT_VALUE_06_TEXT(), 375.0, ModelTexts.INPUT_VALUE_05_UNIT()));
            sdInputValues.Add(new SDInputValue(ModelTexts.INPUT_VALUE_07_TEXT(), 300.0, ModelTexts.INPUT_VALUE_05_UNIT()));
            sdInputValues.Add(new SDInputValue(ModelTexts.INPUT_VALUE_08_TEXT(), 50000.0, ModelTexts.INPUT_VALUE_01_UNIT()));
            sdInputValues.Add(new SDInputValue(ModelTexts.INPUT_VALUE_09_TEXT(), 2500.0, ModelTexts.INPUT_VALUE_09_UNIT()));
            sdInputValues.Add(new SDInputValue(ModelTexts.INPUT_VALUE_10_TEXT(), 10.0, ModelTexts.INPUT_VALUE_10_UNIT()));
            sdInputValues.Add(new SDInputValue(ModelTexts.INPUT_VALUE_11_TEXT(), 19.0, ModelTexts.INPUT_VALUE_10_UNIT()));
            // From here the same triple repeats five times: 250.0 and 50.0 with unit 09, then 4.95
            // with unit 14, each group under its own text keys from 12 to 26.
            sdInputValues.Add(new SDInputValue(ModelTexts.INPUT_VALUE_12_TEXT(), 250.0, ModelTexts.INPUT_VALUE_09_UNIT()));
            sdInputValues.Add(new SDInputValue(ModelTexts.INPUT_VALUE_13_TEXT(), 50.0, ModelTexts.INPUT_VALUE_09_UNIT()));
            sdInputValues.Add(new SDInputValue(ModelTexts.INPUT_VALUE_14_TEXT(), 4.95, ModelTexts.INPUT_VALUE_14_UNIT()));
            sdInputValues.Add(new SDInputValue(ModelTexts.INPUT_VALUE_15_TEXT(), 250.0, ModelTexts.INPUT_VALUE_09_UNIT()));
            sdInputValues.Add(new SDInputValue(ModelTexts.INPUT_VALUE_16_TEXT(), 50.0, ModelTexts.INPUT_VALUE_09_UNIT()));
            sdInputValues.Add(new SDInputValue(ModelTexts.INPUT_VALUE_17_TEXT(), 4.95, ModelTexts.INPUT_VALUE_14_UNIT()));
            sdInputValues.Add(new SDInputValue(ModelTexts.INPUT_VALUE_18_TEXT(), 250.0, ModelTexts.INPUT_VALUE_09_UNIT()));
            sdInputValues.Add(new SDInputValue(ModelTexts.INPUT_VALUE_19_TEXT(), 50.0, ModelTexts.INPUT_VALUE_09_UNIT()));
            sdInputValues.Add(new SDInputValue(ModelTexts.INPUT_VALUE_20_TEXT(), 4.95, ModelTexts.INPUT_VALUE_14_UNIT()));
            sdInputValues.Add(new SDInputValue(ModelTexts.INPUT_VALUE_21_TEXT(), 250.0, ModelTexts.INPUT_VALUE_09_UNIT()));
            sdInputValues.Add(new SDInputValue(ModelTexts.INPUT_VALUE_22_TEXT(), 50.0, ModelTexts.INPUT_VALUE_09_UNIT()));
            sdInputValues.Add(new SDInputValue(ModelTexts.INPUT_VALUE_23_TEXT(), 4.95, ModelTexts.INPUT_VALUE_14_UNIT()));
            sdInputValues.Add(new SDInputValue(ModelTexts.INPUT_VALUE_24_TEXT(), 250.0, ModelTexts.INPUT_VALUE_09_UNIT()));
            sdInputValues.Add(new SDInputValue(ModelTexts.INPUT_VALUE_25_TEXT(), 50.0, ModelTexts.INPUT_VALUE_09_UNIT()));
            sdInputValues.Add(new SDInputValue(ModelTexts.INPUT_VALUE_26_TEXT(), 4.95, ModelTexts.INPUT_VALUE_14_UNIT()));

            // output
            sdTargetValues.Add(new SDStockValue(this, ModelTexts.TARGET_VALUE_01_TEXT(), ModelTexts.TARGET_VALUE_01_STOCK(), ModelTexts.INPUT_VALUE_14_UNIT(), false));
            // The second output uses its own unit text and is built with the four-argument
            // SDTargetValue form.
            sdTargetValues.Add(new SDTargetValue(this, ModelTexts.TARGET_VALUE_02_TEXT(), ModelTexts.TARGET_VALUE_02_STOCK(), ModelTexts.TARGET_VALUE_02_UNIT()));
        }
    }


    /// <summary>
    /// PV model, simulated yearly over 25 years.
    /// </summary>
    public class SDModel_PV : SDModel
    {

        public SDModel_PV()
        {
            init();
        }

        /// <summary>
        /// Accepts a text when the base does, or when it equals the PV build text. The ||
        /// short-circuits, so the string comparison runs only when base.build_it returns false. For
        /// example, if the base rejects a text equal to ModelTexts.PV_BUILD_VALUE_TEXT(), this
        /// still returns true.
        /// </summary>
        protected override bool build_it(string text)
        {
            return base.build_it(text) || (text == ModelTexts.PV_BUILD_VALUE_TEXT());
        }

        protected void init()
        {
            // Uses the same start-date rule as the app calculator but 25 steps of a year, so a
            // model built in any year covers that year and the 24 after it.
            init(ModelTexts.PV_NAME_APP_CALCULATOR(), new DateTime(DateTime.Now.Year, 1, 1), 25, SDTimeUnit.year, false);

            // input
            sdInputValues.Add(new SDInputValue(ModelTexts.INPUT_VALUE_27_TEXT(), 25.0, ModelTexts.INPUT_VALUE_27_UNIT(), false));
            // Every PV input passes a fourth argument of false, which the app calculator inputs
            // omit.
            sdInputValues.Add(new SDInputValue(ModelTexts.INPUT_VALUE_28_TEXT(), 250.0, ModelTexts.INPUT_VALUE_28_UNIT(), false));
            sdInputValues.Add(new SDInputValue(ModelTexts.INPUT_VALUE_29_TEXT(), 10.0, ModelTexts.INPUT_VALUE_01_UNIT(), false));
            sdInputValues.Add(new SDInputValue(ModelTexts.INPUT_VALUE_30_TEXT(), 300.0, ModelTexts.INPUT_VALUE_14_UNIT(), false));
            sdInputValues.Add(new SDInputValue(ModelTexts.INPUT_VALUE_31_TEXT(), 750.0, ModelTexts.INPUT_VALUE_14_UNIT(), false));
            sdInputValues.Add(new SDInputValue(ModelTexts.INPUT_VALUE_32_TEXT(), 2000.0, ModelTexts.INPUT_VALUE_14_UNIT(), false));
            sdInputValues.Add(new SDInputValue(ModelTexts.INPUT_VALUE_33_TEXT(), 45.0, ModelTexts.INPUT_VALUE_33_UNIT(), false));
            // Input 34 defaults to 0.0 and shares its unit with input 33.
            sdInputValues.Add(new SDInputValue(ModelTexts.INPUT_VALUE_34_TEXT(), 0.0, ModelTexts.INPUT_VALUE_33_UNIT(), false));
            sdInputValues.Add(new SDInputValue(ModelTexts.INPUT_VALUE_35_TEXT(), 1000.0, ModelTexts.INPUT_VALUE_35_UNIT(), false));
            sdInputValues.Add(new SDInputValue(ModelTexts.INPUT_VALUE_36_TEXT(), 12.5, ModelTexts.INPUT_VALUE_36_UNIT(), false));
            sdInputValues.Add(new SDInputValue(ModelTexts.INPUT_VALUE_37_TEXT(), 27.5, ModelTexts.INPUT_VALUE_36_UNIT(), false));
            sdInputValues.Add(new SDInputValue(ModelTexts.INPUT_VALUE_38_TEXT(), 7.5, ModelTexts.INPUT_VALUE_38_UNIT(), false));
            sdInputValues.Add(new SDInputValue(ModelTexts.INPUT_VALUE_39_TEXT(), 50.0, ModelTexts.INPUT_VALUE_10_UNIT(), false));
            sdInputValues.Add(new SDInputValue(ModelTexts.INPUT_VALUE_40_TEXT(), 4000.0, ModelTexts.INPUT_VALUE_40_UNIT(), false));

            // output
            sdTargetValues.Add(new SDTargetValue(this, ModelTexts.TARGET_VALUE_03_TEXT(), ModelTexts.TARGET_VALUE_03_STOCK(), ModelTexts.INPUT_VALUE_28_UNIT(), true));
            // All five PV outputs are SDTargetValue with a final argument of true, and they take
            // their units from inputs 28, 40, 40, 14 and 36 in that order.
            sdTargetValues.Add(new SDTargetValue(this, ModelTexts.TARGET_VALUE_04_TEXT(), ModelTexts.TARGET_VALUE_04_STOCK(), ModelTexts.INPUT_VALUE_40_UNIT(), true));
            sdTargetValues.Add(new SDTargetValue(this, ModelTexts.TARGET_VALUE_05_TEXT(), ModelTexts.TARGET_VALUE_05_STOCK(), ModelTexts.INPUT_VALUE_40_UNIT(), true));
            sdTargetValues.Add(new SDTargetValue(this, ModelTexts.TARGET_VALUE_06_TEXT(), ModelTexts.TARGET_VALUE_06_STOCK(), ModelTexts.INPUT_VALUE_14_UNIT(), true));
            sdTargetValues.Add(new SDTargetValue(this, ModelTexts.TARGET_VALUE_07_TEXT(), ModelTexts.TARGET_VALUE_07_STOCK(), ModelTexts.INPUT_VALUE_36_UNIT(), true));
        }
    }
}
