/*
 * Models an element whose values come from a formula at every time step. SDEvaluateTarget resets
 * the shared SDFormula.recursionDepth counter, runs SDEvaluateTargetValues to fill _values for
 * steps 0..T_max, turns any FctException into errormsg and marks the element resolved. For the
 * tooltip, getFunctionValueStr replaces every input and target keyname in the formula with its
 * value at the step named by an optional [..] suffix. getKeynameAndTime cuts out that suffix and
 * getKeyTimeValue turns it into a step number. SDStockValue derives from this class and reuses
 * both the evaluation and the string substitution.
 */
using System;
using System.Linq;
using System.Text;

namespace SDCEngine
{
    /// <summary>
    /// The "SDTargetValue" class expands the "SDInputValue" class which is an inherited "SDValue" description.
    /// It contains all model element descriptions, which will be evaluated/calculated during the SD-Simulation.
    /// It's the basic class of formula "SDFlowValues", "SDConstantValues" and can be used alone as "SDAuxiliaryValues".
    /// </summary>
    public class SDTargetValue : SDValue
    {
        /// <summary>
        /// SDTargetValues depend on functions or formulas that compute the values for any time.
        /// </summary>
        public SDFormula sdFormula;

        /// <summary>
        /// Accessor to formula functions for Editor2.
        /// </summary>
        public string MathFunction
        {
            get { return sdFormula.MathFunction; }
            set { sdFormula.MathFunction = value; }
        }

        /// <summary>
        /// Constructor for internal use.
        /// </summary>
        public SDTargetValue()
        {
            title = "+ New Target Value";
            keyname = getKeyname();
            sdFormula = new SDFormula();
            // resolved stays false until SDEvaluateTarget or SDEvaluateTargetValues has run.
            resolved = false;
        }

        /// <summary>
        /// Constructor for target value  in/output in EditorData.xml file.
        /// </summary>
        /// <param name="t_title">Title/description of this target value.</param>
        /// <param name="t_formula">Mathematical function to be computed.</param>
        /// <param name="t_unit">Unit this value is given in.</param>
        public SDTargetValue(string t_title, string t_formula, string t_unit)
            : this(t_title, t_formula, t_unit, false)
        {
        }

        /// <summary>
        /// Constructor for target value  in/output in EditorData.xml file.
        /// </summary>
        /// <param name="t_title">Title/description of this target value.</param>
        /// <param name="t_formula">Mathematical function to be computed.</param>
        /// <param name="t_unit">Unit this value is given in.</param>
        /// <param name="t_activated">Activation to use the user's initial target value.</param>
        public SDTargetValue(string t_title, string t_formula, string t_unit, bool t_activated)
            : this(t_title, t_formula, t_unit, t_activated, "")
        {
        }

        /// <summary>
        /// Constructor for target value  in/output in EditorData.xml file.
        /// </summary>
        /// <param name="t_title">Title/description of this target value.</param>
        /// <param name="t_formula">Mathematical function to be computed.</param>
        /// <param name="t_unit">Unit this value is given in.</param>
        /// <param name="t_comment">User comment describing the model element.</param>
        public SDTargetValue(string t_title, string t_formula, string t_unit, string t_comment)
            : this(t_title, t_formula, t_unit, false, t_comment)
        {
        }

        /// <summary>
        /// Constructor for target value  in/output in EditorData.xml file.
        /// </summary>
        /// <param name="t_title">Title/description of this target value.</param>
        /// <param name="t_formula">Mathematical function to be computed.</param>
        /// <param name="t_unit">Unit this value is given in.</param>
        /// <param name="t_activated">Activation to use the user's initial target value.</param>
        /// <param name="t_comment">User comment describing the model element.</param>
        public SDTargetValue(string t_title, string t_formula, string t_unit, bool t_activated, string t_comment)
            : base(t_title, 0.0, t_unit, t_activated, t_comment)
        {
            // The formula keeps a reference to this element. The numeric value passed to the base
            // is fixed at 0.0, and the real values are filled in later by the formula evaluation.
            sdFormula = new SDFormula(this, t_formula);
            resolved = false;
        }

        /// <summary>
        /// Copy constructor
        /// </summary>
        /// <param name="other">Object to be copied</param>
        public SDTargetValue(SDTargetValue other) : base(other)
        {
            sdFormula = new SDFormula(other.sdFormula);
            // The resolved flag is carried over, so a copy of an element that was already
            // evaluated does not count as unresolved.
            resolved = other.resolved;
        }

        /// <summary>
        /// New init for UnitTest.
        /// </summary>
        public override void init()
        {
            base.init();
            // Only EnhFunction is cleared after the base reset; MathFunction keeps its text.
            sdFormula.EnhFunction = "";
        }

        /// <summary>
        /// Copies all field values from the "other" SDValue.
        /// </summary>
        /// <param name="other">Valid SDValue to be copied.</param>
        public override void init(SDValue other)
        {
            base.init(other);

            // Only target or stock sources carry a formula; for any other SDValue the existing
            // sdFormula is kept. The stock branch casts to SDStockValue, which is itself an
            // SDTargetValue.
            if (other.isTargetValue)
                sdFormula = new SDFormula(((SDTargetValue)other).sdFormula);
            else if (other.isStockValue)
                sdFormula = new SDFormula(((SDStockValue)other).sdFormula);
        }

        /// <summary>
        /// The complete evaluation of the mathematical function of the target value.
        /// </summary>
        public virtual void SDEvaluateTarget()
        {
            // recursionDepth is static and shared by all formulas. Resetting it here gives each
            // top-level evaluation a fresh start against the limit of 100 checked in
            // SDEvaluateTargetValues.
            SDFormula.recursionDepth = 0;
            try
            {
                SDEvaluateTargetValues();
            }
            catch (FctException fe)
            {
                // errormsg is built in one of three ways. Without an own formula, the own keyname
                // is used. If the failing formula belongs to this element, its keyname is shown.
                // Otherwise the message points with "=> see:" to the element where the error
                // arose.
                if (sdFormula == null)
                    errormsg = keyname + ": " + fe.Message;
                else if (fe.sdFormula != null && keyname == fe.sdFormula.keyname)
                    errormsg = fe.sdFormula.keyname + ":  " + fe.Message;
                else
                    errormsg = "=> see:  " + fe.sdFormula.keyname + ":  " + fe.Message;
            }
            finally
            {
                // resolved is set even after a failure, so it records that evaluation was
                // attempted, not that it succeeded.
                resolved = true;
            }
        }

        /// <summary>
        /// The computation of values over the whole time horizon if the target value.
        /// </summary>
        public virtual void SDEvaluateTargetValues()
        {
            // An element that already has an error is skipped and keeps its old _values, but is
            // still marked resolved.
            if (!hasError)
            {
                // A depth of 100 or more throws, and SDEvaluateTarget turns the exception into
                // errormsg.
                if (SDFormula.recursionDepth < SDFormula.recursionLimit) // check for infinite loops in equation system.
                {
                    for (int t = 0; t <= SDTime.T_max; t++)
                    {
                        // Each step is evaluated on its own. Once hasError is set the loop stops,
                        // and all later steps keep the values they had before.
                        _values[t] = sdFormula.SDEvaluateTargetValueAt(t);
                        if (hasError)
                            break;
                    }
                }
                else
                    throw new FctException(sdFormula, "too many iterations: infinite loop in equation system.");
            }
            resolved = true;
        }

        /// <summary>
        /// New helpfull tips display only on target values (computed values and without user `initialTargetValue`)
        /// </summary>
        /// <returns>Tooltip text.</returns>
        public override string getToolTipText()
        {
            // After a leading blank line and the basic text come the formula as written, then the
            // same formula with values filled in together with the current value and unit.
            StringBuilder toolTipText = new StringBuilder(Environment.NewLine);
            toolTipText.Append(getBasicToolTipText());
            toolTipText.AppendLine(limitStr(keyname + "  =  " + sdFormula.MathFunction));
            toolTipText.AppendLine((limitStr(keyname + "  =  " + getFunctionValueStr(sdFormula.MathFunction)) + "  =  " + cvs + "  " + unit));
            toolTipText.AppendLine();
            toolTipText.Append(getUserComment());

            return toolTipText.ToString();
        }
        
        /// <summary>
        /// Replaces all keynames in a formula string with its current values.
        /// </summary>
        /// <param name="orig_func">Formula string to be processed.</param>
        /// <returns>Formula string with all current values replaced for keynames.</returns>
        public string getFunctionValueStr(string orig_func)
        {
            // Each while loop replaces the first occurrence of a keyname, together with its [..]
            // suffix, and searches again until none is left. Matching is plain substring search.
            // For example, "a*b[t-1]" at T=4, with input a giving "2.00" and target b giving "5.5"
            // at step 3, becomes "2*5.5".
            string t_func = orig_func;

            // replace all input values in formula in order to compute to value:
            foreach (SDInputValue siv in SDEngine.sdModel.sdInputValues)
            {
                int index = 0;
                while ((index = t_func.IndexOf(siv.keyname)) >= 0)
                {
                    string temp_str = getKeynameAndTime(t_func, siv.keyname);
                    // The time suffix decides which step's value is inserted; a keyname without a
                    // suffix uses the current step.
                    int key_time = getKeyTimeValue(temp_str);
                    string newvalue = siv.cVstr(key_time);

                    // Only input values lose a trailing ".00", so "2.00" becomes "2"; target
                    // values below are inserted unchanged.
                    if (newvalue.EndsWith(".00"))
                        newvalue = newvalue.Substring(0, newvalue.Length - 3);

                    t_func = t_func.Substring(0, index) + newvalue + t_func.Substring(index + temp_str.Length);
                }
            }

            if (isStockValue)
            {
                // For a stock, the input replacements above are discarded and a short list of
                // flows is returned. It shows the first flow, the second and third when T exceeds
                // 1 and 2, "..." when T exceeds 3, and the flow at T when T exceeds 0. For
                // example, T=5 gives "Sum( v0, v1, v2, ..., v5 )" and T=2 gives "Sum( v0, v1, v2
                // )".
                t_func = "Sum( " + v2short(_values[0]) + ((SDTime.T > 1) ? ", " + v2short(_values[1]) : "") +
                    ((SDTime.T > 2) ? ", " + v2short(_values[2]) : "") + ((SDTime.T > 3) ? ", ..." : "") +
                    ((SDTime.T > 0) ? ", " + v2short(_values[SDTime.T]) : "") + " )";

                return t_func;
            }

            // replace all target values in formula in order to compute to value:
            foreach (SDTargetValue tv in SDEngine.sdModel.sdTargetValues)
            {
                // Target keynames are replaced only after all input keynames, using the same
                // search-and-splice loop.
                int index = 0;
                while ((index = t_func.IndexOf(tv.keyname)) >= 0)
                {
                    string temp_str = getKeynameAndTime(t_func, tv.keyname);
                    int key_time = getKeyTimeValue(temp_str);
                    string newvalue = tv.cVstr(key_time);

                    t_func = t_func.Substring(0, index) + newvalue + t_func.Substring(index + temp_str.Length);
                }
            }
            return t_func;
        }
        
        /// <summary>
        /// Get keyname and timeindex in format "keyname[t-1]".
        /// </summary>
        /// <param name="fct_str">The function string with keyname and timeindex.</param>
        /// <param name="key_name">The keyname string to search for.</param>
        /// <returns>Keyname with timeindex.</returns>
        public string getKeynameAndTime(string fct_str, string key_name)
        {
            string temp_str = "";
            int index, indexa;
            // Only the first occurrence is examined, which matches the first occurrence that
            // getFunctionValueStr replaces. An empty string is returned when the key is absent.
            if ((index = fct_str.IndexOf(key_name)) >= 0)
            {
                // When "[" follows the keyname directly, the result runs up to and including the
                // first "]" after the keyname's start. For example, "x+b[t-1]" with key "b" gives
                // "b[t-1]"; otherwise the result is the bare keyname.
                if (fct_str.Substring(index + key_name.Length).StartsWith("["))
                {
                    indexa = index + fct_str.Substring(index).IndexOf("]") + 1;
                    temp_str = fct_str.Substring(index, indexa - index);
                }
                else
                    temp_str = key_name;
            }
            return temp_str;
        }

        /// <summary>
        /// Recalculate the value of the time. Values may not exist, because call is only in recursion.
        /// "[t]", "[" -> "[ T]", "[t-" -> "[ T - "
        /// </summary>
        /// <param name="keyn">The string including keyname and timestring e.g. "keyname[t-2]"</param>
        /// <returns>Recalculated integer value</returns>
        public int getKeyTimeValue(string keyn)
        {
            int time = -1;
            int bra = keyn.IndexOf('[');
            int bre = keyn.IndexOf(']');

            // No brackets, or a suffix that is exactly "[t]", means the current step SDTime.T.
            if (bra < 0 || bre < 0 || keyn.Substring(bra) == "[t]")
            {
                time = SDTime.T;
            }
            else
            {
                int timestart = bra;
                timestart++;
                // "[t-n]" is relative to the current step, so "b[t-2]" at T=5 gives 3. A failed
                // parse leaves value at 0, giving T.
                if (keyn.Substring(timestart).StartsWith("t-"))
                {
                    timestart++;
                    timestart++;
                    int value;
                    int.TryParse(keyn.Substring(timestart, bre - timestart), out value);
                    time = SDTime.T - value;
                }
                else
                {
                    // Anything else is read as an absolute step, so "b[4]" gives 4, and text that
                    // does not parse, such as "t+1", gives 0. No range check is done here, so
                    // "b[t-7]" at T=5 gives -2.
                    int timeval;
                    int.TryParse(keyn.Substring(timestart, bre - timestart), out timeval);
                    time = timeval;
                }
            }
            return time;
        }

    }
}
