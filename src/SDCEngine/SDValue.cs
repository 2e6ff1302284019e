using System;
using System.Globalization;
using System.Text;
using System.Linq;
using System.Collections.Generic;
using System.Drawing;

namespace SDCEngine {
    /// <summary>
    /// Generic SD Value class.
    /// </summary>
    [Serializable()]
    public abstract class SDValue {

        #region Static class data:
        
        /// <summary>
        /// Show in text/textboxes the indices of the values.
        /// </summary>
        public static bool visible_indices = false;
        
        /// <summary>
        /// Comma character in text/textboxes.
        /// </summary>
        public static char Comma = ',';

        /// <summary>
        /// Decimal point character in text/textboxes.
        /// </summary>
        public static char Dot = '.';
        
        /// <summary>
        /// The default NoValue constant.
        /// A value is interpreted as NoValue if
        /// it is less than MinVal or more
        /// than MaxVal or it is infinity or NaN.
        /// </summary>
        public static readonly double NoVal = double.NaN;
        /// <summary>
        /// The default MinVal contant.
        /// A value is interpreted as NoValue if
        /// it is less than MinVal or more
        /// than MaxVal or it is infinity or NaN.
        /// </summary>
        public static readonly double MinVal = -1e100;
        /// <summary>
        /// The default MaxVal constant.
        /// A value is interpreted as NoValue if
        /// it is less than MinVal or more than
        /// MaxVal or it is infinity or NaN.
        /// </summary>
        public static readonly double MaxVal = +1e100;

        /// <summary>
        /// Epsilon: the smallest different that is still numerically significant
        /// for determining if two numbers are different or not.
        /// Default and typically used value is 1e-12.
        /// Not 1e-16 because when dealing with added values and
        /// user input from the GUI it often happens that we get numbers like
        /// 0.1000000000000000000001  or 0.12345  (having
        /// only digits up to 1e-16 or even 1e-14 is not guaranteed).
        /// </summary>
        protected static readonly double Epsilon = 1e-12;

        #endregion Static class data


        #region Instance data:

        /// <summary>
        /// The array of the actual time series of actual values.
        /// </summary>
        protected double[] _values;

        /// <summary>
        /// The index of this SD value.
        /// Used in SD simulation models.
        /// </summary>
        public int index;

        /// <summary>
        /// The short descriptive (English) title of this SD value.
        /// Example: "GDP", "Short-Term Debt".
        /// Used in SD simulation models.
        /// </summary>
        public String title;

        /// <summary>
        /// The programmatic key name. This is unique to this SD value.
        /// The value is automatically derived from the value's kind,
        /// (i-Input, T-target, S-stock), followed by an underscore and the title
        /// in Camel Case. E.g.: "i_GDP", "T_FiscalDeficit", "S_ShortTermDebt".
        /// This variable is not serialized to persistent XML format.
        /// It can not (and must not) be changed manually.
        /// </summary>
        public String keyname;

        /// <summary>
        /// The unit of this SDvalue. This is an optional variable.
        /// Used in SD simulation models and appears in the
        /// hover-to-appear tooltip.
        /// </summary>
        public String unit;

        /// <summary>
        /// Any short comment that will be shown in the CSV export of the SD model,
        /// able to use for a one line verbal description of what this value represents.
        /// Bear in mind that CSV files are not comfortable for text editing, thus
        /// this short comment should not be too eloquent.
        /// </summary>
        public String comment;

        /// <summary>
        /// The ARGB color of this SD value.
        /// This is used to color of the plot representing
        /// this value's value plotted in time.
        /// </summary>
        public int color;

        /// <summary>
        /// If this SD value receive its value through calculation from
        /// one or more other values, those other values are called
        /// source value(s). Then this SD value has this list of
        /// source value(s) in it.
        /// Note that input values may (theoretically) have source values
        /// either now or in the future, as no theoretic prohibition exists.
        /// (in practice, in 2016 it is only Target values that have source values)
        /// In lack of source values the list is empty.
        /// Used in SD simulation models.
        /// </summary>
        public List<SDValue> incomingSDValues;

        /// <summary>
        /// If this SD value has any values dependent on it,
        /// i.e. other values receive this SD value directly or indirectly
        /// through calculation,
        /// then those other values are called dependent, target values.
        /// In lack of dependent values the list is empty.
        /// Note that target values may (theoretically) become dependent on any
        /// other values either now or in the future, as no theoretic prohibition exists.
        /// (in practice, in 2016 it is only Input values that are dependent on other values)
        /// Used in SD simulation models.
        /// <para>This member is a runtime data and must not be serialized/saved
        /// into a persistent model save file.</para>
        /// </summary>
        public List<SDValue> outgoingSDTargets;

        /// <summary>
        /// True if this SD value has been resolved.
        /// (performing a variable resolution also initializes all values)
        /// </summary>
        public bool resolved;

        #endregion Instance data

        #region Properties:

        public virtual double cv {
            get => _values[SDTime.T];
            set => _values[SDTime.T] = value;
        }

        /// <summary>
        /// The current value of this SD value in the current simulation step,
        /// represented in string.
        /// </summary>
        public virtual String cvs => cVstr(SDTime.T);

        /// <summary>
        /// The index string of this SD value in the ToolTip.
        /// Because a '[' character is used in ToolTip text,
        /// we can not write it in upper case.
        /// </summary>
        public string uishortkey => getSDPrefix() + getSubscriptString(index);

        /// <summary>
        /// The long programmatics key name of this SD value
        /// in ToolTip text.
        /// Includes both index string (initial index) and programmatic long keyname.
        /// Because a '[' character is used in ToolTip text,
        /// we can not write it in upper case.
        /// </summary>
        public string uilongkeyname {
            get {
                if (!visible_indices) return keyname;
                return "[" + uishortkey + "] : " + keyname;
            }
        }

        public string comment_line => comment.Trim().Replace(Environment.NewLine, @"\n");

        /// <summary>
        /// Gets the maximum value of this SD value
        /// from all time series (regardless the time limit).
        /// </summary>
        public virtual double maxValue {
            get {
                double result = MinVal;
                double val = NoVal;
                bool isOK = false;
                for (int t = 0; t <= SDTime.T_max; t++) {
                    val = _values[t];
                    if (t == 0 || val > result) {
                        if (isValue(val)) {
                            result = val;
                            isOK = true;
                        }
                    }
                }
                if (!isOK) result = NoVal;
                return result;
            }
        }

        /// <summary>
        /// Gets the minimum value of the value of this SD value
        /// from all time series (regardless the time limit).
        /// </summary>
        public virtual double minValue {
            get {
                double result = MaxVal;
                double val = NoVal;
                bool isOK = false;
                for (int t = 0; t <= SDTime.T_max; t++) {
                    val = _values[t];
                    if (t == 0 || val < result) {
                        if (isValue(val)) {
                            result = val;
                            isOK = true;
                        }
                    }
                }
                if (!isOK) result = NoVal;
                return result;
            }
        }

        /// <summary>
        /// True if the error message is not empty.
        /// </summary>
        public bool hasError => !string.IsNullOrEmpty(errormsg);

        /// <summary>
        /// "Input Value", "Target Value" or "Stock Value", depending
        /// on what class this type of this SD value is.
        /// </summary>
        public string sdTypeName {
            get {
                if (isInputValue) return "Input Value";
                if (isTargetValue) return "Target Value";
                if (isStockValue) return "Stock Value";
                return "SD Value";
            }
        }

        /// <summary>
        /// True if this value is an input value.
        /// </summary>
        public bool isInputValue => this is SDInputValue;

        /// <summary>
        /// True if this value is a target value.
        /// </summary>
        public bool isTargetValue => (this is SDTargetValue) && !(this is SDStockValue);

        /// <summary>
        /// True if this value is a target kind value.
        /// Target kind values are targetsin the general sense:
        /// targets and stocks.
        /// </summary>
        public bool isTargetKind => isTargetValue || isStockValue;

        /// <summary>
        /// True if this value is a stock value.
        /// </summary>
        public bool isStockValue => this is SDStockValue;

        /// <summary>
        /// The error message of this SD value.
        /// If this value has no error, then the error message is empty.
        /// <para>This member is a runtime data and must not be serialized/saved
        /// into a persistent model save file.</para>
        /// </summary>
        public string errormsg;

        /// <summary>
        /// True if the simulation of the model must be executed by including
        /// this value.
        /// </summary>
        public bool activated;

        #endregion Properties

        #region Constructors:

        /// <summary>
        /// Empty SD value uniform time series.
        /// </summary>
        public SDValue() {
            title = "New Value";
            keyname = getKeyname();
            unit = "";
            activated = false;
            comment = "";
            errormsg = "";
            color = 0;
            _values = new double[SDTime.T_Size];
            this.clear();
            incomingSDValues  = new List<SDValue>();
            outgoingSDTargets = new List<SDValue>();
        }

        public SDValue(String i_title, double i_value, string i_unit, bool i_activated, string i_comment) {
            title = i_title;
            keyname = getKeyname();
            unit = i_unit;
            activated = i_activated;
            errormsg = "";
            this.setUserComment(i_comment);
            color = 0;
            _values = new double[SDTime.T_Size];
            clear(i_value);
            incomingSDValues  = new List<SDValue>();
            outgoingSDTargets = new List<SDValue>();
        }

        /// <summary>
        /// Copy constructor.
        /// </summary>
        public SDValue(SDValue other) {
            init(other);
        }

        public virtual void init() {
            clear();
            errormsg = null;
            resolved = false;
        }

        public virtual void init(SDValue other) {
            title    = other.title;
            keyname  = other.keyname;
            unit     = other.unit;
            comment  = other.comment;
            activated= other.activated;
            color    = other.color;
            errormsg = other.errormsg;
            resolved = other.resolved;
            if (_values == null || _values.Length != other._values.Length) _values = new double[SDTime.T_Size];
            for (int t = 0; t <= SDTime.T_max; t++) {
                _values[t] = other.cV(t);
            }
            incomingSDValues  = other.incomingSDValues;
            outgoingSDTargets = other.outgoingSDTargets;
        }

        public void initInOutTargets() {
            incomingSDValues.Clear();
            outgoingSDTargets.Clear();
        }

        public void sortInOutTargets() {
            incomingSDValues  = incomingSDValues.OrderBy(x => x.index).ToList();
            outgoingSDTargets = outgoingSDTargets.OrderBy(x => x.index).ToList();
        }

        #endregion Constructors

        #region Manipulators:

        /// <summary>
        /// Clear all (time series) values of the
        /// current SD value's value to NoValue.
        /// </summary>
        public void clear() {
            for (int t = 0; t <= SDTime.T_max; t++) {
                _values[t] = NoVal;
            }
        }

        /// <summary>
        /// Fill the full (time series) values of this 
        /// SD value from [t=0] to [t=T_max] inclusive 
        /// (i.e. to the "absolute maximum time") to the specified value.
        /// </summary>
        public void clear(double v) {
            for (int t = 0; t <= SDTime.T_max; t++) {
                _values[t] = v;
            }
        }

        /// <summary>
        /// Fill the full (time series) values of this 
        /// SD value from [t] to the end of the time series at
        /// [t=T_max] inclusive, to the specified value.
        /// 
        /// Note that parameter [t] is greater or equal to 1. (it can not be 0
        /// because [t=0] denotes the initial value of the SD value, which
        /// usually is expected to be explicitly specified
        /// and not to be overwritten here).
        /// </summary>
        public void clearfrom(double v, int t) {
            for (int ti = t; ti <= SDTime.T_max; ti++) {
                _values[ti] = v;
            }
        }

        /// <summary>
        /// The current value of this SD value in the current simulation step.
        /// </summary>
        public virtual double cV(int t) {
            return (t >= 0 && t <= SDTime.T_max) ? _values[t] : 0;
        }

        /// <summary>
        /// The current value of this SD value in the current simulation step,
        /// represented in string.
        /// </summary>
        public String cVstr(int t) => v2str(cV(t));

        /// <summary>
        /// The current value of this SD value in the current simulation step,
        /// represented in string.
        /// Short variant that does not show the tailing ".00" for round integers.
        /// </summary>
        public String cVshort(int t) => v2short(cV(t));

        /// <summary>
        /// Set the value of this SD variable to the argument.
        /// </summary>
        public void setV(double v, int t) {
            _values[t] = v;
        }

        #endregion Manipulators


        #region Static conversions

        /// <summary>
        /// Generate the programmatic key name as prefix, underscore and the value's title in CamelCase.
        /// Accounts for input, target and stock value kinds.
        /// </summary>
        public String getKeyname() { return getSDPrefix() + "_" + getCamelCaseTitle(); }

        public string getSDPrefix() {
            string p = "sdv";
            if (isStockValue) p = "S";
            else if (isTargetValue) p = "T";
            else if (isInputValue) p = "i";
            return p;
        }

        /// <summary>
        /// Returns true if the string is a valid key, i.e., begins with i_, T_ or S_.
        /// </summary>
        public static bool isKeyname(string word) {
            return (word.Length > 2 && (word.StartsWith("i_") || word.StartsWith("T_") || word.StartsWith("S_")));
        }

        public String getCamelCaseTitle() {
            StringBuilder s = new StringBuilder(64);
            char c = '-';
            bool capital = true;
            for (int i = 0; i < title.Length; i++) {
                c = title[i];
                if (Char.IsWhiteSpace(c) || (c == '-')) {
                    capital = true;
                }
                else if (Char.IsLetterOrDigit(c)) {
                    if (capital) {
                        s.Append(c.ToString().ToUpper());
                        capital = false;
                    }
                    else {
                        s.Append(c);
                    }
                }
            }
            return s.ToString();
        }

        /// <summary>
        /// Get a subscript representation of the given index.
        /// The index must be <= 9999.
        /// </summary>
        public static String getSubscriptString(int i_index) {
            String[] subscript = { "", "₁", "₂", "₃", "₄", "₅", "₆", "₇", "₈", "₉" };
            String r1000 = subscript[(i_index / 1000)        ];
            String r100  = (i_index >= 1000 && i_index % 1000 / 100 == 0) ? "₀" : subscript[(i_index % 1000 /   100)];
            String r10   = (i_index >= 100  && i_index % 100  /  10 == 0) ? "₀" : subscript[(i_index % 100  /    10)];
            String r0    = (((i_index % 10) == 0) ? "₀" : subscript[(i_index % 10)]);
            return r1000 + r100 + r10 + r0;
        }

        /// <summary>
        /// Setup the comment of this SD value with possible
        /// newline conversion and add a final newline.
        /// </summary>
        public void setUserComment(string i_comment) {
            if (string.IsNullOrEmpty(i_comment)) {
                this.comment = "";
                return;
            }
            this.comment = i_comment.Replace("\r\n", "\n").Replace("\n", Environment.NewLine).Replace("\\n", Environment.NewLine) + Environment.NewLine;
        }

        public virtual void recreateValueArray(int t_max) {
            double[] temp_values = this._values;
            int      temp_length = this._values.Length;
            if ((t_max + 1) == temp_length) return;
            this._values = new double[t_max + 1];
            for (int ti = 0; ti <= t_max; ti++) {
                if (ti < temp_length) {
                    this._values[ti] = temp_values[ti];
                }
                else {
                    this._values[ti] = temp_values[temp_length - 1];
                }
            }
        }


        /// <summary>
        /// Convert a string to an SD double value.
        /// If the string can not be converted, return NoVal.
        /// Any Comma in the string is replaced with Dot before conversion, and the Dot is read as
        /// the decimal point whatever the current culture.
        /// </summary>
        public static double str2v(String v_str) {
            double r = NoVal;
            
            // fix string, replace e.g. German comma with a dot
            // in case in the source string locale format the
            // comma is used instead of dot
            v_str = v_str.Replace(Comma, Dot);

            if (double.TryParse(v_str, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out r)) {
                return r;
            } else {
                return NoVal;
            }
        }

        /// <summary>
        /// Convert an SD double value to a short string.
        /// </summary>
        public static string v2short(double v) {
            string r = v2str(v);
            if (r.EndsWith(".00")) r = r.Substring(0, r.Length - 3);
            return r;
        }

        /// <summary>
        /// Convert an SD double value to a string for the graph.
        /// </summary>
        public static string v2gstr(double v) {
            return v2str(v, true);
        }


        /// <summary>
        /// Convert an SD integer value to a string.
        /// </summary>
        public static string v2str(int v) {
            return v.ToString("0");
        }

        /// <summary>
        /// Convert an SD double value to a string.
        /// </summary>
        public static String v2str(double v) {
            return v2str(v, false);
        }

        /// <summary>
        /// Convert an SD double value to a string.
        /// </summary>
        public static String v2str(double v, bool gfx) {
            string r = "";
            double a = Math.Abs(v);
            if (isNoVal(v)) r = "-/-";
            else if (eq(v, 0)) r = "0";
            else if (lt(a, 0.0001)) r = v.ToString("g4").Replace("e-0", "e-");
            else if (lt(a, 0.001)) r = gfx ? v.ToString("0.000##") : v.ToString("0.000###");
            else if (lt(a, 0.01)) r = gfx ? v.ToString("0.00##") : v.ToString("0.00###");
            else if (lt(a, 0.1)) r = v.ToString("0.00");
            else if (lt(a, 1.0)) r = gfx ? v.ToString("0.0") : v.ToString("0.00");
            else if (lt(a, 10.0)) r = gfx ? v.ToString("0.#") : v.ToString("0.00");
            else if (lt(a, 9999.995)) r = gfx ? v.ToString("0") : v.ToString("0.00");
            else if (lt(a, 99999.5)) r = gfx ? (v / 1e3).ToString("0") + "k" : v.ToString("0");
            else if (lt(a, 999999.5)) r = gfx ? (v / 1e3).ToString("0") + "k" : v.ToString("0");
            else if (lt(a, 1e7)) r = gfx ? (v / 1e6).ToString("0.#") + "M" : v.ToString("0");
            else if (lt(a, 1e8)) r = gfx ? (v / 1e6).ToString("0") + "M" : (v / 1e6).ToString("0.0") + "e6";
            else if (lt(a, 1e9)) r = gfx ? (v / 1e6).ToString("0") + "M" : (v / 1e6).ToString("0") + "e6";
            else if (lt(a, 1e10)) r = gfx ? (v / 1e9).ToString("0.#") + "e9" : (v / 1e9).ToString("0.00") + "e9";
            else if (lt(a, 1e11)) r = gfx ? (v / 1e9).ToString("0") + "e9" : (v / 1e9).ToString("0.0") + "e9";
            else if (lt(a, 1e12)) r = gfx ? (v / 1e9).ToString("0") + "e9" : (v / 1e9).ToString("0") + "e9";
            else r = v.ToString("g4").Replace("e+0", "e").Replace("e+", "e");
            return r;
        }
        

        /// <summary>
        /// True if the value is not an error (NaN, +Inf or -Inf)
        /// and is not out of range for storage.
        /// </summary>
        public static bool isValue(double v) {
            return (   v >   SDValue.MinVal 
                    && v <   SDValue.MaxVal
                    && !double.IsInfinity(v)
                    && !double.IsNaN(v));
        }

        /// <summary>
        /// True if the value is an error (NaN, +Inf or -Inf)
        /// or is out of range for storage.
        /// </summary>
        public static bool isNoVal(double v) {
            return (   v <=  SDValue.MinVal
                    || v >=  SDValue.MaxVal
                    || double.IsInfinity(v)
                    || double.IsNaN(v));
        }

        /// <summary>
        /// True if the first value is the same as the second one.
        /// Or both of the values are distingishable from zero with amount Epsilon.
        /// Or they differ but f both of them
        /// can be distingished from zero with amount Epsilon and the two
        /// values are equal when ignoring the sign of the values.
        /// 
        /// Because .Net tends to store positve zero and negative zero
        /// instead of a common zero, (so one zero may be +0 while the other -0)
        /// we need to compare the different zeros as equal.
        /// 
        /// By the first line it is guaranted that if the arguments are
        /// such as a floating point division would give positive or negative
        /// infinity then we return false, because those numbers differ
        /// between each other. And if the arguments are such as a floating
        /// point division would result NaN, it is guaranted that we
        /// also return false, because two NaNs also differ in IEEE 754 value compare. 
        /// </summary>
        public static bool eq(double v1, double v2) {
            if (isNoVal(v1) || isNoVal(v2)) return false;
            if (v1 == v2) return true;
            if (Math.Abs(v1) < Epsilon && Math.Abs(v2) < Epsilon) return true;
            if (Math.Sign(v1) != Math.Sign(v2)) return false;
            double av1 = Math.Abs(v1);
            double av2 = Math.Abs(v2);
            if (Math.Abs(av1 - av2) < Epsilon) return true;
            if (   (Math.Abs(av1 / av2 - 1) < Epsilon)
                && (Math.Abs(av2 / av1 - 1) < Epsilon)) return true;
            return false;
        }

        /// <summary>
        /// True if the two values are different.
        /// </summary>
        public static bool neq(double v1, double v2) { return !(eq(v1, v2)); }

        /// <summary>
        /// True if the value is equal to zero.
        /// </summary>
        public static bool eq0(double v1) {
            if (isNoVal(v1)) return false;
            if (Math.Abs(v1) < Epsilon) return true;
            return false;
        }

        /// <summary>
        /// True if the first value is less than the value of the second one,
        /// unless the two values have the same sign and their absolute
        /// values differ by less than Epsilon.
        /// </summary>
        public static bool lt(double v1, double v2) {
            double av1 = Math.Abs(v1);
            double av2 = Math.Abs(v2);
            if ((Math.Sign(v1) == Math.Sign(v2)) && (Math.Abs(av1 - av2) < Epsilon)) return false;
            return v1 < v2;
        }

        /// <summary>
        /// True if the first value is greater than the value of the second one,
        /// unless the two values have the same sign and their absolute
        /// values differ by less than Epsilon.
        /// </summary>
        public static bool gt(double v1, double v2) {
            double av1 = Math.Abs(v1);
            double av2 = Math.Abs(v2);
            if ((Math.Sign(v1) == Math.Sign(v2)) && (Math.Abs(av1 - av2) < Epsilon)) return false;
            return v1 > v2;
        }


        /// <summary>
        /// True if the first value is less or equal than the second one.
        /// </summary>
        public static bool leq(double v1, double v2) { return (lt(v1, v2) || eq(v1, v2)); }

        /// <summary>
        /// True if the first value is greater or equal than the second one.
        /// </summary>
        public static bool geq(double v1, double v2) { return (gt(v1, v2) || eq(v1, v2)); }

        /// <summary>
        /// Common help service function:
        /// convert C# DateTime values to YYYY.MM.DD date string format.
        /// Used by other classes, too.
        /// </summary>
        public static String getDateString(DateTime date) {
            return date.Year.ToString("0000") + "." + date.Month.ToString("00") + "." + date.Day.ToString("00");
        }

        #endregion Static conversions


        #region ToolTips:

        public virtual string getToolTipText() => getBasicToolTipText();

        public virtual string getBasicToolTipText() {
            StringBuilder st = new StringBuilder();
            st.AppendLine(getIncomingOutgoingToolTipText());
            st.AppendLine("Title: \t" + title + " (" + unit + ")");
            st.AppendLine("Key:   \t" + uilongkeyname);
            st.AppendLine("Color: \t" + SDColorWheel.NameOf(Color.FromArgb(color)));
            st.AppendLine("Date:  \t" + SDTime.getDateString(SDTime.T) + "  ->  t = [" + SDTime.T + "]");
            st.AppendLine("Value: \t" + keyname + "[" + SDTime.T + "] = " + cvs + " " + unit);
            st.AppendLine();
            return st.ToString();
        }
        
        public string getIncomingOutgoingToolTipText() {
            String r_in  = limitStr(getIncomingValuesToolTipText());
            String r_out = limitStr(getOutgoingTargetsToolTipText());
            return r_in + r_out;
        }
        
        public String getIncomingValuesToolTipText() {
            StringBuilder st = new StringBuilder(64);
            if (incomingSDValues.Count > 0) {
                st.Append("-> incoming:   ");
                if (visible_indices) {
                    for (int i = 0; i < incomingSDValues.Count; i++) {
                        st.Append("[" + incomingSDValues[i].uishortkey + "]");
                        if (i < incomingSDValues.Count - 1) st.Append(", ");
                    }
                    st.Append(" :  ");
                }
                for (int i = 0; i < incomingSDValues.Count; i++)  {
                    st.Append(incomingSDValues[i].keyname);
                    if (i < incomingSDValues.Count - 1) {
                        st.Append(",  ");
                    } else {
                        st.AppendLine();
                    }
                }
            }
            return st.ToString();
        }

        public String getOutgoingTargetsToolTipText() {
            StringBuilder st = new StringBuilder(64);
            if (outgoingSDTargets.Count > 0) {
                st.Append("outgoing:  ->   ");
                if (visible_indices) {
                    for (int i = 0; i < outgoingSDTargets.Count; i++) {
                        st.Append("[" + outgoingSDTargets[i].uishortkey + "]");
                        if (i < outgoingSDTargets.Count - 1) st.Append(", ");
                    }
                    st.Append(" :  ");
                }
                for (int i = 0; i < outgoingSDTargets.Count; i++) {
                    st.Append(outgoingSDTargets[i].keyname);
                    if (i < outgoingSDTargets.Count - 1) {
                        st.Append(",  ");
                    } else {
                        st.AppendLine();
                    }
                }
            }
            else {
                if (isInputValue) {
                    st.AppendLine("Unused (!) Input: " + uilongkeyname);
                }
                else if (isTargetKind) {
                    if (incomingSDValues.Count == 0) {
                        st.AppendLine("Unused (!) Target:  " + uilongkeyname);
                    }
                    else {
                        st.AppendLine("Final Result:  -> " + uilongkeyname);
                    }
                }
            }
            return st.ToString();
        }
        
        /// <summary>
        /// String length limiter for Variables ToolTip text.
        /// This returns a limited length substring with the full name of the
        /// variable, not a part of a name.
        /// </summary>
        public String limitStr(String orig_str) {
            String str = orig_str;
            const int MaxLength = 200;
            if (orig_str.Length > MaxLength) {
                int i = MaxLength;
                char c = ' ';
                i--;
                for (; i > (MaxLength - 32); i--) {
                    c = str[i];
                    if (Char.IsWhiteSpace(c) || (c == ',') || (c == '+') || (c == '-') || (c == '(')) break;
                }
                str = str.Substring(0, i + 1) + " ...";
            }
            if (orig_str.EndsWith(Environment.NewLine)
                && !str.EndsWith(Environment.NewLine)) str += Environment.NewLine;
            return str;
        }

        public string getUserComment() {
            StringBuilder st = new StringBuilder();
            if (hasError) {
                st.AppendLine("ERROR:  " + errormsg);
            } else if (!String.IsNullOrEmpty(comment)) {
                st.AppendLine(comment);
            }
            return st.ToString();
        }

        #endregion ToolTips
    }
}
