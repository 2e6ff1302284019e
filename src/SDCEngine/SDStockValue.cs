/*
 * Keeps a stock's running total for each time step. The flow values that the inherited formula
 * evaluation writes into _values are summed step by step into _integralvalues. cv, cvs, cV,
 * minValue and maxValue all read _integralvalues rather than _values. The constructors, init and
 * SDEvaluateTarget all end by calling integrateTargetValue, so the integrals follow the latest
 * _values. recreateValueArray resizes both arrays when the time horizon changes. The tooltip first
 * shows the integral as a formula, then as the Sum string built by getFunctionValueStr.
 */
using System;
using System.Linq;
using System.Text;

namespace SDCEngine
{
    /// <summary>
    /// The "SDStockValue" class expands the "SDTargetValue" class.
    /// It contains the values of a stock computed by an integration of its flow values.
    /// </summary>
    public class SDStockValue : SDTargetValue
    {
        /// <summary>
        /// Array of integrated values  0..SDTime.T_max
        /// Access by SDTime.T only.
        /// </summary>
        protected double[] _integralvalues;

        /// <summary>
        /// The current step's value is the integral, not the flow. A value set here goes only into
        /// the integral array, and the next integrateTargetValue run overwrites it from _values.
        /// </summary>
        public override double cv
        {
            get { return _integralvalues[SDTime.T]; }
            set { _integralvalues[SDTime.T] = value; }
        }

        public override string cvs
        {
            get { return v2str(_integralvalues[SDTime.T]); }
        }

        /// <summary>
        /// The minimum is taken over the whole array, including steps not yet reached and entries
        /// holding NoVal; maxValue below does the same.
        /// </summary>
        public override double minValue
        {
            get { return _integralvalues.Min(); }
        }

        public override double maxValue
        {
            get { return _integralvalues.Max(); }
        }

        /// <summary>
        /// Constructor for internal use.
        /// </summary>
        public SDStockValue()
        {
            title = "New Stock Value";
            keyname = getKeyname();

            // The loop fills indices 0..SDTime.T_max, so it needs T_Size to be at least T_max + 1.
            _integralvalues = new double[SDTime.T_Size];
            for (int i = 0; i <= SDTime.T_max; i++)
                _integralvalues[i] = NoVal;
        }

        /// <summary>
        /// Constructor for in/output of stock values in EditorData.xml file.
        /// </summary>
        /// <param name="t_title">Title/description of this stock value.</param>
        /// <param name="t_formula">Computation formula for the integration of flows.</param>
        /// <param name="t_unit">Unit this stock values are given in.</param>
        public SDStockValue(string t_title, string t_formula, string t_unit)
            : this(t_title, t_formula, t_unit, false)
        {
        }

        /// <summary>
        /// Constructor for in/output of stock values in EditorData.xml file.
        /// </summary>
        /// <param name="t_title">Title/description of this stock value.</param>
        /// <param name="t_formula">Computation formula for the integration of flows.</param>
        /// <param name="t_unit">Unit this stock values are given in.</param>
        /// <param name="t_activated">Activation to use the user's initial stock value.</param>
        public SDStockValue(string t_title, string t_formula, string t_unit, bool t_activated)
            : this(t_title, t_formula, t_unit, t_activated, "")
        {
        }

        /// <summary>
        /// Constructor for in/output of stock values in EditorData.xml file.
        /// </summary>
        /// <param name="t_title">Title/description of this stock value.</param>
        /// <param name="t_formula">Computation formula for the integration of flows.</param>
        /// <param name="t_unit">Unit this stock values are given in.</param>
        /// <param name="t_comment">User comment describing the model element.</param>
        public SDStockValue(string t_title, string t_formula, string t_unit, string t_comment)
            : this(t_title, t_formula, t_unit, false, t_comment)
        {
        }

        /// <summary>
        /// Constructor for in/output of stock values in EditorData.xml file.
        /// </summary>
        /// <param name="t_title">Title/description of this stock value.</param>
        /// <param name="t_formula">Computation formula for the integration of flows.</param>
        /// <param name="t_unit">Unit this stock values are given in.</param>
        /// <param name="t_activated">Activation to use the user's initial stock value.</param>
        /// <param name="t_comment">User comment describing the model element.</param>
        public SDStockValue(string t_title, string t_formula, string t_unit, bool t_activated, string t_comment)
            : base(t_title, t_formula, t_unit, t_activated, t_comment)
        {
            // Every step starts as NoVal and is then integrated from whatever _values the base
            // constructor left, so a new stock has integrals that match its flows from the start.
            _integralvalues = new double[SDTime.T_Size];
            for (int i = 0; i <= SDTime.T_max; i++)
                _integralvalues[i] = SDValue.NoVal;
            integrateTargetValue();
        }

        /// <summary>
        /// Copy constructor:   For copy/paste operation
        /// </summary>
        /// <param name="other">Object to be copied</param>
        public SDStockValue(SDStockValue other)
        {
            // No base constructor is named, so the parameterless SDTargetValue constructor runs
            // first and init then overwrites its fields from other.
            init(other);
        }

        /// <summary>
        /// Copy/init for UnitTest.
        /// </summary>
        /// <param name="other">The valid object to be copied.</param>
        public void init(SDStockValue other)
        {
            // This resolves to SDTargetValue.init(SDValue), which builds a new sdFormula from
            // other's. The integral array is not taken from other. It is allocated fresh and every
            // entry 0..T_max is recomputed from _values as base.init leaves them.
            base.init(other);
            _integralvalues = new double[SDTime.T_Size];
            integrateTargetValue();
        }

        /// <summary>
        /// Recreate the size of the values array. It's only done after SDTime has changed.
        /// </summary>
        /// <param name="t_max">New max time in the simulation runs.</param>
        public override void recreateValueArray(int t_max)
        {
            base.recreateValueArray(t_max);

            // oldLength is the old T_max + 1. An equal length
            // means there is nothing to resize.
            double[] oldArray = _integralvalues;
            int oldLength = _integralvalues.Length;

            if (t_max + 1 == oldLength)
                return;

            // Growing keeps the old entries and repeats the last old integral into the new steps.
            // For example, old length 5 with t_max 7 copies 0..4 and sets 5..7 to oldArray[4].
            // Shrinking keeps only 0..t_max.
            _integralvalues = new double[t_max + 1];
            for (int t = 0; t <= t_max; t++)
            {
                if (t < oldLength)
                    _integralvalues[t] = oldArray[t];
                else
                    _integralvalues[t] = oldArray[oldLength - 1];
            }
        }

        /// <summary>
        /// Access to the integration values at any time w/o running the simulation.
        /// </summary>
        /// <param name="t">Any time within the simulation time horizon.</param>
        /// <returns>The integral value at time t.</returns>
        public override double cV(int t)
        {
            // A time outside 0..T_max yields 0 instead of throwing or returning NoVal.
            if (t < 0 || t > SDTime.T_max)
                return 0;

            return _integralvalues[t];
        }

        /// <summary>
        /// Stock value integrates flows.
        /// </summary>
        public override void SDEvaluateTarget()
        {
            // The order matters: the base must first fill _values with the flow of every step,
            // otherwise the integration would sum stale flows.
            base.SDEvaluateTarget();
            integrateTargetValue();
        }

        /// <summary>
        /// Integration of stock value target values
        /// </summary>
        protected void integrateTargetValue()
        {
            // This is a running sum of flows. A step whose flow is not a value stores that flow
            // unchanged and leaves the sum untouched, so later steps continue from the last total.
            // For example, flows 2, 3, NoVal, 5 give 2, 5, NoVal, 10.
            double t_value = 0.0;
            double t_sum = 0.0;

            for (int t = 0; t <= SDTime.T_max; t++)
            {
                t_value = _values[t];
                if (SDValue.isValue(t_value))
                {
                    t_sum += t_value;
                    _integralvalues[t] = t_sum;
                }
                else
                    _integralvalues[t] = t_value;
            }
        }

        /// <summary>
        /// New helpfull tips display only on target values (computed values and without user `initialStockCalculation`)
        /// Overwrite the target value tool tip.
        /// </summary>
        /// <returns>Tooltip text.</returns>
        public override string getToolTipText()
        {
            // The text starts with a blank line, then the basic text from the base class.
            StringBuilder toolTipText = new StringBuilder(Environment.NewLine);
            toolTipText.Append(base.getBasicToolTipText());

            // The symbolic line reads, for example, "key[3]  =  Integral [0..3] (formula) dt" when
            // SDTime.T is 3.
            toolTipText.AppendLine(limitStr(keyname + "[" + SDTime.T + "]  =  Integral [0.." + SDTime.T + "] (" + sdFormula.MathFunction + ") dt "));
            // For a stock, getFunctionValueStr returns the Sum(...) list of flows, so this line
            // pairs that list with the current integral and its unit.
            toolTipText.AppendLine((limitStr(keyname + "  =  " + getFunctionValueStr(sdFormula.MathFunction) + " " + unit + "  =  " + cvs + " " + unit)));
            toolTipText.AppendLine();
            toolTipText.Append(getUserComment());

            return toolTipText.ToString();
        }
    }

}
