/*
 * Formulas for target values are held as text. They are expanded by splicing in each referenced
 * target's own expansion, then evaluated per time index by the inherited parser. That parser
 * resolves names through isSDInput/isSDTarget and reads values through
 * executeSDInput/executeSDTarget, all against the global SDEngine.sdModel. Expansion also records
 * dependency links in both directions between a target and the input and target values its text
 * names, and throws FctException when a target names itself. The expansion is cached in enhFct and
 * cleared whenever the math function text changes. SDVMode maps each growth mode to a display
 * name, a standard curve formula in x, t and t_max, and a reference time index.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;


namespace SDCEngine
{
    /// <summary>
    /// SDFormula := SDFormulaParser := SDFctParser<double>
    /// </summary>
	public class SDFormula : SDFormulaParser
    {
        /// <summary>
        /// number of evaluations recursion steps done before execution is finished
        /// </summary>
        public static int recursionDepth = 0;

        /// <summary>
        /// The limit of how often an iterative calculation may re-evaulte a formula before it is stopped.
        /// </summary>
        public const int recursionLimit = 100;

        /// <summary>
        /// the enhanced function (keynames of target values replaced by their functions)
        /// </summary>
        private string enhFct;

        /// <summary>
        /// The mathematical function for the formula. May be also altered after the initialization of the formula.
        /// </summary>
        public string MathFunction
        {
            get
            { return this.mathFct; }
            set
            {    this.mathFct = value;
                 // Clearing the cached expansion makes the next SDEnhanceFormula call rebuild it
                 // from the new text instead of returning the expansion of the old text.
                 this.enhFct = "";
            }
        }

        /// <summary>
        /// The enhanced function the formula. 
        /// </summary>
        public string EnhFunction
        {
            get
            { return this.enhFct; }

            set
            {
                this.enhFct = value;
            }
        }

        public bool isEnhanced
        {
            // A null or empty enhFct means no expansion exists yet; SDEnhanceFormula uses this to
            // return a cached expansion at once.
            get
            { return !string.IsNullOrEmpty(this.enhFct); }

        }

        /// <summary>
        /// none := emtpy_formula
        /// </summary>
        public static readonly SDFormula None = new SDFormula();

        /// <summary>
        /// the target value this formular belongs to
        /// </summary>
        public SDTargetValue sdTarget;

        /// <summary>
        /// std_constructor ~ SDFormula := f(none) = 0;
        /// </summary>
        public SDFormula() : base("f_none", "0")
        {
            this.enhFct = "";
        }

        /// <summary>
        /// constructor by mode
        /// </summary>
        /// <param name="t_mode"></param>
        public SDFormula(SDMode t_mode) : base(SDVMode.toString(t_mode), SDVMode.functionForMode(t_mode))
        {
            this.enhFct = "";
        }

        /// <summary>
        /// new target void depednent strongly to the regarded output variable 
        /// </summary>
        /// <param name="t_target">the regarded output variable</param>
        /// <param name="t_function">the mathematical function for calulation of the vlaue iof the output variable</param>
        public SDFormula(SDTargetValue t_target, string t_function) : base(t_target.keyname, t_function)
        {
            this.sdTarget = t_target;
            this.enhFct = "";
        }

        /// <summary>
        /// copy constructor: new element with same values
        /// </summary>
        /// <param name="other"></param>
        public SDFormula(SDFormula other)
        {
            this.keyname = other.keyname;
            // This goes through the MathFunction setter, which clears enhFct; the next line then
            // restores the other formula's cached expansion, so these two lines must stay in this
            // order.
            this.MathFunction = other.MathFunction;
            this.enhFct = other.enhFct;

            this.sdTarget = other.sdTarget;
        }


        /// <summary>
        /// evaluates the enhanced formular at specific time index t.
        /// </summary>
        /// <param name="t">time index that should be used for static evaluation</param>
        /// <returns>evaluated double value</returns>
        public double SDEvaluateTargetValueAt(int t)
        {
            // Builds and caches the expansion, and as a side effect records the dependency links
            // between this target and every input and target value its formula names.
            SDEnhanceFormula();

            return base.parse(this.MathFunction, 0, t, SDTime.T_max);  //  ... at position 0, output q(0)
        }

        public double SDEvaluateInputValueAt(double x, int t)
        {
            double retVal = SDValue.NoVal;
            try
            {
                // Parses the unexpanded text, passing x, the time index and SDTime.T_max to the
                // inherited parser.
                retVal = base.parse(this.MathFunction, x, t, SDTime.T_max);
            }
            catch (Exception fct_exc)
            {
                // Any failure, including a FctException from deeper evaluation, is rewrapped with
                // this formula attached; only the original message text is kept.
                throw new FctException(this, "Detail Input Function Error:  " + fct_exc.Message);
            }

            return retVal;
        }

        /// <summary>
        /// this method replaces all inputvalue and targetvalue keynames by its underlying functions or real values
        /// </summary>
        /// <returns></returns>
        private string SDEnhanceFormula()
        {
            return SDEnhanceFormula(0);
        }

        /// <summary>
        /// Returns the cached expansion when present. Otherwise it starts from MathFunction and,
        /// for each model target whose keyname occurs, splices in that target's own expansion,
        /// recursing through chains of references. Calls for other targets pass a depth one higher,
        /// and past recursionLimit (100) no further expansion happens. Relies on sdTarget being
        /// set.
        /// </summary>
        private string SDEnhanceFormula(int recursion_depth)
        {
            if (this.isEnhanced)
                return this.enhFct;

            // Since isEnhanced was false, enhFct is empty at this point, so past the depth limit
            // or for a target flagged with an error the caller receives an empty expansion.
            if (recursion_depth > recursionLimit)
                return this.enhFct;

            if (this.sdTarget.hasError)
                return this.enhFct;

            if (string.IsNullOrEmpty(this.enhFct))
                this.enhFct = this.MathFunction;

            // no replacement for inputvalues

            foreach (SDInputValue sdv in SDEngine.sdModel .sdInputValues)
            {
                // Inputs are not substituted; a match only records the link from this target to
                // the input and back, and the Contains checks keep both lists free of duplicates.
                int found_index = this.findKeyname(this.enhFct, sdv.keyname);
                if (found_index >= 0 && !this.sdTarget.incomingSDValues.Contains(sdv))
                {
                    sdTarget.incomingSDValues.Add(sdv);      
                }
                if (found_index >= 0 && !sdv.outgoingSDTargets.Contains(this.sdTarget))
                {
                    sdv.outgoingSDTargets.Add(sdTarget);
                }
            }

            // find self depences
            foreach (SDTargetValue sdv in SDEngine.sdModel.sdTargetValues)
            {
                SDFormula sdf = sdv.sdFormula;

                // findKeyname returns only the first whole-name occurrence, so at most one
                // occurrence of each target is replaced in this pass.
                int found_index = this.findKeyname(this.enhFct, sdv.keyname);
                if (found_index >= 0)
                {
                    // A direct self-reference aborts with FctException before any text is spliced
                    // in.
                    if (this.sdTarget.keyname == sdv.keyname)
                        throw new FctException(this.sdTarget.sdFormula, "infinite loop in equation system (depends on itself).");

                    // Example: for "2*B", where target B has the formula "A+1" and A is an input,
                    // the text becomes "2*(A+1)"; the parentheses keep the inserted formula
                    // grouped under the surrounding operators.
                    this.enhFct =
                          this.enhFct.Substring(0, found_index)
                        + "(" + sdf.SDEnhanceFormula(recursion_depth = recursion_depth + 1) + ")"
                        + this.enhFct.Substring(found_index + sdv.keyname.Length);
                      
                    if (!this.sdTarget.incomingSDValues.Contains(sdv))
                    {
                        sdTarget.incomingSDValues.Add(sdv);      // explizit dependency
                    }
                    if (!sdv.outgoingSDTargets.Contains(this.sdTarget))
                    {
                        sdv.outgoingSDTargets.Add(sdTarget);
                    }
                }
            }

            return this.enhFct;
        }
         
        #region definitions of Function

        protected override SDInputValue isSDInput(string var)
        {
            // Without a loaded model no name resolves to an input.
            if (SDEngine.sdModel== null)
                return null;
            // Linear search by exact keyname; if keynames repeat, the first match wins.
            foreach (SDInputValue sdv in SDEngine.sdModel.sdInputValues)
            {
                if (sdv.keyname == var)
                    return sdv;
            }

            return null;
        }

        protected override SDTargetValue isSDTarget(string var)
        {
            if (SDEngine.sdModel== null)
                return null;

            foreach (SDTargetValue sdv in SDEngine.sdModel.sdTargetValues)
            {
                if (sdv.keyname == var)
                    return sdv;
            }

            return null;
        }

        // abstract method implementation
        protected override double executeSDInput(SDInputValue sdv, int t_time)
        {
            double result = 0;
            // Time indices outside 0..SDTime.T_max yield 0 instead of reading the value series;
            // for example, t-1 at t = 0 reads as 0.
            if (t_time >= 0 && t_time <= SDTime.T_max)
            {
                result = sdv .cV (t_time );
            }
            else
            {
                result = 0;
            }
            return result;
        }

        // abstract method implementation
        protected override double executeSDTarget(SDTargetValue sdv, int t_time)
        {
            double result = 0;
            // Targets are computed lazily: an unresolved target without an error is fully
            // evaluated before its value is read, which can recurse through other targets'
            // formulas. The static recursionDepth counts how many such nested evaluations are
            // currently open.
            if (!(sdv.resolved || sdv.hasError))
            {
                recursionDepth++;
                sdv.SDEvaluateTargetValues();
                recursionDepth--;
            }

            if (t_time >= 0 && t_time <= SDTime.T_max)
            {
                result = sdv.cV(t_time);
            }
            else
            {
                result = 0;
            }
            return result;
        }

        /// <summary>
        /// Finds the first occurrence of keyname as a whole name, i.e. with no identifier character
        /// (letter, digit or '_') right before or after it, or -1 if there is none or keyname is
        /// empty. Example: in "abc+ab" with keyname "ab", the match at 0 is followed by 'c', so the
        /// search repeats in "bc+ab", finds 3 there and returns 0+1+3 = 4.
        /// </summary>
        public int findKeyname(string formula, string keyname)
        {
            int first_index = formula.IndexOf(keyname);
            int l = keyname.Length;

            if (first_index >= 0 && l > 0)
            {
                if (formula.Length > first_index + l || first_index > 0)
                {
                    // An identifier character right before or after the match marks it as part
                    // of a longer name, so the search continues one character further on, where
                    // the text before any later match is still there to check.
                    if ((formula.Length > first_index + l && isIdentifierChar(formula[first_index + l]))
                        || (first_index > 0 && isIdentifierChar(formula[first_index - 1])))
                    {
                        int next_index = findKeyname(formula.Substring(first_index + 1), keyname);
                        // Maps the index found in the substring back to the full string by adding
                        // the skipped length first_index + 1.
                        return next_index >= 0 ? first_index + 1 + next_index : -1;
                    }
                    else
                        return first_index;
                }
                else
                    return first_index;
            }
            else
                return -1;
        }

        /// <summary>
        /// this method replaces all variable keys that references to a targetvalue by an new defined one
        /// </summary>
        /// <param name="old_keyname"></param>
        /// <param name="new_keyname"></param>
        public void replaceSDKeyname(string old_keyname, string new_keyname)
        {
            if (old_keyname != new_keyname)
            {
                // Replaces whole names only, in both texts; the cached expansion is updated in
                // place instead of being cleared and rebuilt.
                string name = @"(?<![\p{L}\p{Nd}_])" + Regex.Escape(old_keyname) + @"(?![\p{L}\p{Nd}_])";
                this.MathFunction = Regex.Replace(this.MathFunction, name, new_keyname);
                if (this.isEnhanced)
                {
                    this.enhFct = Regex.Replace(this.enhFct, name, new_keyname);
                }
            }
        }

        #endregion
    }

    #region definition of SDMode

    /// <summary>
    /// Static lookup tables and helpers for growth modes: a display name per mode, a standard curve
    /// formula per mode, conversions between modes and their names, and a reference time index per
    /// mode.
    /// </summary>
    public class SDVMode
    {
        protected static readonly Dictionary<SDMode, string> VModeDict = 
                new Dictionary<SDMode, string> { 
            { SDMode .free_steps ,"free steps"},

            {SDMode.stable, "==="},
            {SDMode.up, "up" },
            {SDMode.down, "down"},
            {SDMode.squared, "squared" },
            {SDMode.exponential, "exponential" },
	        { SDMode .saturated,"saturated"},
    	    { SDMode .sqroot ,"sqroot"},
            {SDMode .bell_curved ,"bell-curved"},
    	    { SDMode .trending, "trending"}
        } ;

        /// <summary>
        /// Every curve except free_steps gives x at t = 0. up, squared and sqroot reach 2x at t =
        /// t_max. exponential gives x + x*(1-1)/256 = x at t = 0 and x + x*(256-0)/256 = 2x at
        /// t_max. saturated gives x + x*(6/13+7/13) = 2x at t_max. bell_curved gives 2x at t =
        /// t_max/2, and down falls to x/2 at t_max.
        /// </summary>
        protected static readonly Dictionary<SDMode, string>
                VModeFctD = new Dictionary<SDMode, string>
        {
            { SDMode.free_steps, "0" },

            {SDMode.stable, "x" },
            {SDMode.up, "x + x * t/t_max" },
            {SDMode.down, "x - x * t/t_max / 2" },
            {SDMode.squared, "x + x * (t*t)/(t_max*t_max)" },
            {SDMode.exponential, "x + x * 1/256 * (4^(4*t/t_max) - (t_max-t)/t_max)" },

            {SDMode.saturated, "x + x * (6/13+(13*t/t_max-6) / sqrt((24*t/t_max-12)^2+25))" },
            {SDMode.sqroot, "x + x * sqrt(t/t_max)" },
            {SDMode.bell_curved, "x + x * (e^(-1/(2*t_max)*((t-t_max/2)^2)) - e^(-t_max/8)) / (1 - e^(-t_max/8))"},
            {SDMode.trending, "x + x * (sin(9.3*t/t_max-pi/2)*e^((t_max-t)/t_max)+e) * 0.269504937874967"}
         };

        public static string[] VModes
        {
            get { return SDVMode.VModeDict.Values.ToArray(); }
        }

        /// <summary>
        /// Accepts display names and the question forms made by toQString: "stable?" maps back to
        /// "===", and any other trailing "?" is dropped.
        /// </summary>
        public static SDMode toMode(string i_mode_str)
        {
            if (i_mode_str == "stable?")
            {
                i_mode_str = "===";
            }
            else if (i_mode_str.EndsWith("?"))
            {
                i_mode_str = i_mode_str.Substring(0, i_mode_str.Length - 1);
            }
            // An unknown name matches no entry, so FirstOrDefault yields the default KeyValuePair,
            // whose Key is the default SDMode value; no error is raised.
            SDMode i_mode = SDVMode.VModeDict.FirstOrDefault(x => x.Value == i_mode_str).Key;

            return i_mode;
        }

        /// <summary>
        /// Question form of a mode's name: "===" becomes "stable?" and other names get "?"
        /// appended, e.g. "up" gives "up?"; toMode reverses this.
        /// </summary>
        public static string toQString(SDMode i_mode)
        {
            string modeQUST = toString(i_mode);
            if (modeQUST == "===")
            {
                modeQUST = "stable?";
            }
            else
            {
                modeQUST = modeQUST + "?";
            }

            return modeQUST;
        }

        public static string toString(SDMode i_mode)
        {
            string modeSTR = "-/-";
            if (VModeDict.TryGetValue(i_mode, out modeSTR))
            {
                return modeSTR;
            }
            else
            {
                // Modes without a display name map to "no_mode"; the "-/-" start value is never
                // returned.
                return "no_mode";
            }
      
        }

        public static string functionForMode(SDMode mode)
        {
            string fctSTR;
            if (VModeFctD.TryGetValue(mode, out fctSTR))
            {
                return fctSTR;
            }
            else
            {
                // Modes without an entry fall back to the constant formula "0", the same formula
                // free_steps uses.
                return "0";
            }
        }

        /// <summary>
        /// Reference time index per mode, read from SDTime: T_max for the fixed curves, T for
        /// free_steps, and T plus half of T_max for the bell curve, capped at T_max. For example,
        /// T_max = 100 and T = 70 give 120, which is capped to 100.
        /// </summary>
        public static int ref_t(SDMode mode)
        {
            int ref_t = 0;

            switch (mode)
            {
                case SDMode.bell_curved:
                    ref_t = SDTime.T + SDTime.T_max/2;
                     if (ref_t > SDTime.T_max)
			             ref_t= SDTime.T_max;  
                    break;

                case SDMode.down:
                case SDMode.exponential:
                case SDMode.saturated:
                case SDMode.sqroot:
                case SDMode.squared:
                case SDMode.stable:
                case SDMode.trending:
                case SDMode.up:
                    ref_t = SDTime.T_max;
                    break;

                case SDMode.free_steps:
                    ref_t = SDTime.T;
                    break;
                default:
                    ref_t = 0;
                    break;
            }



            return ref_t;
        }

    }

    #endregion
}
