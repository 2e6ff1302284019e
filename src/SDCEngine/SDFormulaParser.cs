/*
 * Evaluates formulas over double values by filling the generic parser's tables with fixed
 * functions, operators and the constants pi and e, and by setting three binary priority levels:
 * '^' above '*', '/' and '%', which are above '+' and '-'. The tables are static arrays shared by
 * every instance. "log" is base 10 and "ln" is natural, and "round" uses Math.Round, which rounds
 * halves to even.
 */
namespace SDCEngine {
	using System;

	#region parser

	public class SDFormulaParser : SDFctParser<double> {
		#region init

		/// <summary>
		/// dummy construction for the libraries that extend this framework
		/// </summary>
		public SDFormulaParser() : this("f_none", "0") {
		}

		/// <summary>
		/// constructor for <see cref="SDFormulaParser"/> class
		/// </summary>
		/// <param name="f_keyname">name of this formula object</param>
		/// <param name="math_fct">the mathematical term to be parsed</param>
		internal SDFormulaParser(string f_keyname, string math_fct) {
			// Stores the key name and the formula text; parse later overwrites mathFct with the
			// text it is given.
			this.keyname = f_keyname;
			this.mathFct = math_fct;

			// define known functions:
			functions = Functions;
			// The static arrays are assigned by reference, so every instance shares them. The
			// maxOpPriority of 3 set below matches the highest binary priority in Operators.
			operators = Operators;
			constants = Constants;

			// set arithmetic order of operators: (to rebuild as 3-level 'priority'-step calculation)
			this.maxOpPriority = 3; // 2 ... 4 group brackets levels + given priority
		}
		#endregion

		#region functions

		/// <summary>
		/// for deployment
		/// </summary>
		protected static string[] _funcNames = null;

		/// <summary>
		/// internal <see cref="SDFormulaParser"/> functions
		/// </summary>
		public static string[] FunctionNames {
			get {
				// Built once on first use and cached; the same array is returned every time, so a
				// caller that changes an entry changes it for later callers too.
				if (_funcNames == null) {
					_funcNames = new string[SDFormulaParser.Functions.Length];
					for (int i = 0; i < SDFormulaParser.Functions.Length; i++) {
						_funcNames[i] = SDFormulaParser.Functions[i].fctName;
					}
				}
				return _funcNames;
			}
		}


		#region functions

		protected static double IfZero(double[] args) {
			// getTerminal evaluates all arguments before the call, so both branches are computed.
			// Any count other than three returns NaN instead of throwing.
			if (args == null || args.Length != 3) {
				return double.NaN;
			}
			return SDValue.eq0(args[0]) ? args[1] : args[2];
		}
		protected static double IfPositive(double[] args) {
			if (args == null || args.Length != 3) {
				return double.NaN;
			}
			return SDValue.gt(args[0], 0d) ? args[1] : args[2];
		}
		protected static double Sum(params double[] xyz) {
			double d = 0;
			foreach (double x in xyz) {
				d += x;
			}
			return d;
		}
		#endregion

		#region operators

		protected static double Add(double x, double y) {
			return x + y;
		}
		protected static double Sub(double x, double y) {
			return x - y;
		}
		protected static double Mul(double x, double y) {
			return x * y;
		}
		protected static double Div(double x, double y) {
			return x / y;
		}
		public static double Modulo(double x, double y) {
			// %-function behaves like java/matlab:
			return Math.Sign(x) * (Math.Abs(Math.Floor(x)) - Math.Floor(Math.Abs(Math.Floor(x)) / Math.Abs(Math.Floor(y))) * Math.Abs(Math.Floor(y)));
		}
		#endregion

		#region use native math-functions directly

		/// <summary>
		/// Math.Log is the natural logarithm; "log" in the table maps to Math.Log10 instead.
		/// </summary>
		protected static double Ln(double x) { // no ln function unter .net
			return Math.Log(x);
		}
		/// <summary>
		/// Math.Sign returns an int, widened to double here; a NaN argument throws
		/// ArithmeticException.
		/// </summary>
		protected static double Sign(double x) {
			return Math.Sign(x);
		}
		#endregion

		#region functions

		/// <summary>
		/// functions
		/// </summary>
		protected static Function[] Functions = new Function[]{
			 new Function("ifzero", new FctN<Double>(IfZero))
			,new Function("ifpositive", new FctN<Double>(IfPositive))
			,new Function("abs", new Fct1<Double>(Math.Abs))
			,new Function("acos", new Fct1<Double>(Math.Acos))
			,new Function("asin", new Fct1<Double>(Math.Asin))
			,new Function("atan", new Fct1<Double>(Math.Atan))
			,new Function("ceiling", new Fct1<Double>(Math.Ceiling))
			,new Function("cos", new Fct1<Double>(Math.Cos))
			,new Function("cosh", new Fct1<Double>(Math.Cosh))
			,new Function("exp", new Fct1<Double>(Math.Exp))
			,new Function("floor", new Fct1<Double>(Math.Floor))
			,new Function("log", new Fct1<Double>(Math.Log10))
			,new Function("ln", new Fct1<Double>(Ln))
			,new Function("max", new Fct2<Double>(Math.Max))
			,new Function("min", new Fct2<Double>(Math.Min))
			,new Function("mod", new Fct2<Double>(SDFormulaParser.Modulo))
			,new Function("round", new Fct1<Double>(Math.Round))
			,new Function("sign", new Fct1<Double>(Sign))
			,new Function("sin", new Fct1<Double>(Math.Sin))
			,new Function("sinh", new Fct1<Double>(Math.Sinh))
			,new Function("sqrt", new Fct1<Double>(Math.Sqrt))
			,new Function("tan", new Fct1<Double>(Math.Tan))
			,new Function("tanh", new Fct1<Double>(Math.Tanh))
		};
		#endregion

		#region operators

		/// <summary>
		/// Unary priority 4 is never compared, since getTerminal looks unary operators up with
		/// priority 0. Binary priorities 1 to 3 each match one calculate level, and a binary
		/// priority outside that range would never be found.
		/// </summary>
		protected static Operator[] Operators = new Operator[]{
			 new Operator('+', SDFormulaParser.Add, OpType.Unary, 4)
			,new Operator('-', SDFormulaParser.Sub, OpType.Unary, 4)
			// binary _after_ unary op due to calculate() recursive loop cout limitation(!)
			,new Operator('^', Math.Pow, OpType.Binary, 3)
			,new Operator('*', SDFormulaParser.Mul, OpType.Binary, 2)
			,new Operator('/', SDFormulaParser.Div, OpType.Binary, 2)
			,new Operator('%', SDFormulaParser.Modulo, OpType.Binary, 2)
			,new Operator('+', SDFormulaParser.Add, OpType.Binary, 1)
			,new Operator('-', SDFormulaParser.Sub, OpType.Binary, 1)
		};
		#endregion

		#region constants

		/// <summary>
		/// constants
		/// </summary>
		protected static Constant[] Constants = new Constant[]{
			 new Constant("pi", Math.PI)
			,new Constant("e", Math.E)
		};
		#endregion
		#endregion
	}
	#endregion
}
