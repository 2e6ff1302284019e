/*
 * Evaluates a formula in one left-to-right pass over a character enumerator, computing the value
 * while reading rather than building a tree. parse stores x, t and t_max in fields and starts
 * calculateExpression. calculate then descends one level per operator priority up to
 * maxOpPriority, and each level folds its own binary operators left to right. The deepest level
 * calls getTerminal for brackets, numbers, variables, time-indexed inputs and targets, constants
 * and function calls, and applies a leading unary operator last. All readers share the current
 * character, passed by ref, and the fctEnumerator field, and operator lookahead restores both when
 * it finds no match. The function, operator and constant tables and maxOpPriority stay empty or
 * zero here and must be set by a subclass or by init before parsing.
 */
namespace SDCEngine {
	using System;
	using System.Collections.Generic;
	using System.Globalization;
	using System.Text;

	#region preliminaries

	/// <summary>
	/// Convention for error messages: 
	/// All error messages don't have a '.' at the end.
	/// </summary>

	/// <summary>
	/// interface for the parser to have a non generic type
	/// </summary>
	public interface IParser {
		/// <summary>
		/// gets the data type of ither the parser is designed to work with (generic type V)
		/// </summary>
		Type VType { get ; }

		/// <summary>
		/// returns some information about the parser
		/// </summary>
		string getInfo();
	}

	/// <summary>
	/// interface of one dimensional parser
	/// </summary>
	public interface IParser<V> : IParser {
		/// <summary>
		/// parse the <i>function</i>
		/// </summary>
		/// <param name="function">the function to parse (examples: "Sin(x)", "ln(x+1)")</param>
		/// <param name="x">the value to be used for 'x' when parsing</param>
		/// <returns>the calculated (double) value</returns>
		V parse(IEnumerable<char> function, V x);
	}

	/// <summary>
	/// a function with one argument of generic type V
	/// </summary>
	public delegate V Fct1<V>(V x);

	/// <summary>
	/// a function with two arguments of generic type V
	/// </summary>
	public delegate V Fct2<V>(V x, V y);

	/// <summary>
	/// a function with any number of arguments of generic type V
	/// </summary>
	public delegate V FctN<V>(params V[] paras);

	#endregion

	/// <summary>
	/// a parser for generic function types V, which could be
	///		algebraic mathematical functions (which are the original targets of the parser)
	///		or the evaluation of 'constraints' and 'actions' in <see cref="SDFormula"/>s
	///	note: conversion of double to V only works arithmetic data types &lt;http://msdn.microsoft.com/de-de/library/exx3b86w(v=vs.80).aspx>. both, double and V, need to be those.
	/// </summary>
	/// <typeparam name="V">should be a numeric data type like int, float, double, decimal, Complex</typeparam>
	public class SDFctParser<V> : IParser<V> {
		#region constructor / member variables

		/// <summary>
		/// dummy construction for the libraries that extend this framework
		/// </summary>
		public SDFctParser() {
		}

		/// <summary>
		/// our general culture info to parse and format doubles.
		/// </summary>
		public static CultureInfo invCulture = CultureInfo.InvariantCulture;

		/// <summary>
		/// sequence/order of functions is irrelevant
		/// </summary>
		protected IEnumerable<Function> functions = null;

		/// <summary>
		/// sequence/order of operators defines the weight of the operators
		///		earlier operators have higher priority
		///		use priority as additional criterion to resolve problems (e.g. 1-1+1)
		/// </summary>
		protected IEnumerable<Operator> operators = null;

		/// <summary>
		/// sequence/order of constants is irrelevant
		/// </summary>
		protected IEnumerable<Constant> constants = null;

		/// <summary>
		/// separator of the function parameters
		/// </summary>
		protected char fctParamSeparator = ',';

		/// <summary>
		/// specify the brackets to be used for functions
		/// </summary>
		protected Bracket fctBracket = Bracket.Rounded;

		/// <summary>
		/// specify the brackets to be used for priority overriding
		/// </summary>
		protected Bracket opBracket = Bracket.Rounded;

		/// <summary>
		/// sepcify the brackets to use sd_input and sd_target variable to be taken from frame t
		/// </summary>
		protected Bracket squareBracket = Bracket.Square;

		/// <summary>
		/// this is the function enumerator used when parsing. user calls to parse(ref char c, ref System.Collections.Generic.IEnumerator&lt;char&gt; fctenum) update this field
		/// </summary>
		protected IEnumerator<char> fctEnumerator = null;

		/// <summary>
		/// specify if names of functions, constants, variables, etc shall be case-sensitive
		/// </summary>
		protected bool ignoreCase = true;

		/// <summary>
		/// the limit of the inner most loop in <see cref="calculate"/>
		/// </summary>
		protected sbyte maxOpPriority = 0;

		/// <summary>
		/// current x value to be parsed. updated when calling <see cref="parse(IEnumerable&lt;char&gt;, V)"/>
		/// </summary>
		protected V X;

		/// <summary>
		/// current time value t to be parsed. updated when calling <see cref="parse(IEnumerable&lt;char&gt;, V, int, int)"/>
		/// </summary>
		protected int T;

		/// <summary>
		/// current time value t_max to be parsed. updated when calling <see cref="parse(IEnumerable&lt;char&gt;, V, int, int)"/>
		/// </summary>
		protected int TMax = 0;

		/// <summary>
		/// the current mathematical function to be parsed. updated when calling <see cref="parse(IEnumerable&lt;char&gt;, V, int, int)"/>
		/// </summary>
		public string mathFct;

		/// <summary>
		/// the current keyname of the mathematical term to be parsed. updated when calling <see cref="parse(IEnumerable&lt;char&gt;, V, int, int)"/>
		/// </summary>
		public string keyname;

		#endregion

		#region objects

		/// <summary>
		/// a mathematical function e.g. Sin/sin(x)
		/// </summary>
		protected internal class Function {
			/// <summary>
			/// Each constructor wraps its delegate type in a matching caller, so getTerminal can
			/// read ParamCount from one field whatever the arity.
			/// </summary>
			internal Function(string fctName, Fct1<V> fct) {
				this.fctName = fctName;
				this.fct = new FctCaller1<V>(fct);
			}
			internal Function(string fctName, Fct2<V> fct) {
				this.fctName = fctName;
				this.fct = new FctCaller2<V>(fct);
			}
			internal Function(string fctName, FctN<V> fct) {
				this.fctName = fctName;
				this.fct = new FctCallerN<V>(fct);
			}
			internal string fctName;
			internal SDFctCaller<V> fct;
		}

		/// <summary>
		/// Type of the operator <see cref="Op"/>
		/// </summary>
		protected internal enum OpType {
			/// <summary>
			/// unary
			/// </summary>
			Unary

			/// <summary>
			/// binary
			/// </summary>
			 ,
			Binary
		}

		/// <summary>
		/// mathematical operator signature
		/// </summary>
		protected internal delegate V Op(V x, V y);

		/// <summary>
		/// a mathematical operator e.g. +/plus/Add(x,y)
		/// </summary>
		protected internal class Operator {
			/// <summary>
			/// The single-character form only builds a one-character string; isOperator still
			/// compares whole token strings.
			/// </summary>
			internal Operator(char cOp, Op op, OpType type, sbyte pri) : this(new string(cOp, 1), op, type, pri) {
			}
			internal Operator(string sOp, Op op, OpType type, sbyte pri) {
				this.sOp = sOp;
				this.op = op;
				this.type = type;
				this.priority = pri;
			}
			internal string sOp;
			internal Op op;
			internal OpType type;
			/// <summary>
			/// For binary operators this must equal a calculate level from 1 to maxOpPriority to be
			/// found at all; unary lookups ignore it.
			/// </summary>
			internal sbyte priority;
		}

		/// <summary>
		/// a constant value of type of generic type V
		/// </summary>
		protected internal class Constant {
			internal Constant(string cname, V cvalue) {
				cName = cname;
				cValue = cvalue;
			}
			internal string cName;
			internal V cValue;
		}

		/// <summary>
		/// a bracket of two characters
		/// </summary>
		protected internal struct Bracket {
			/// <summary>
			/// all needed brackets
			/// </summary>
			internal static Bracket Rounded = new Bracket('(', ')');
			internal static Bracket Square = new Bracket('[', ']');
			internal Bracket(char brac, char ket) {
				this.brac = brac;
				this.ket = ket;
			}
			/// <summary>
			/// True for both the opening and the closing character.
			/// </summary>
			internal bool isBracketChar(char c) {
				return c == brac || c == ket;
			}
			internal char brac;
			internal char ket;
		}
		#endregion

		#region Type V

		/// <summary>
		/// gets the data type of ither the parser is designed to work with (generic type V)
		/// </summary>
		public Type VType { get { return typeof(V); } }
		#endregion

		#region main functions

		/// <summary>
		/// returns about the parser
		/// </summary>
		public virtual string getInfo() {
			StringBuilder sb = new StringBuilder();
			// Each section lists the names separated by spaces, in table order.
			sb.AppendLine(getInfo("Functions", functions, delegate(Function f) { return f.fctName; }));
			sb.AppendLine(getInfo("Operators", operators, delegate(Operator op) { return op.sOp; }));
			sb.AppendLine(getInfo("Constants", constants, delegate(Constant ct) { return ct.cName; }));
			sb.Append(getVariablesInfo("Variables"));
			return sb.ToString();
		}

		/// <summary>
		/// an info function handler
		/// </summary>
		/// <typeparam name="TList">the underlying type of the list to create the info string for</typeparam>
		/// <param name="t">the element to describe</param>
		/// <returns>the description of the element</returns>
		protected delegate string InfoHandler<TList>(TList t);

		/// <summary>
		/// returns information string
		/// </summary>
		/// <typeparam name="TList">the underlying list elements of functions, operators, constants</typeparam>
		/// <param name="list">functions, operators, constants</param>
		/// <param name="info">the function to describe TList objects</param>
		/// <returns>an info string</returns>
		protected virtual string getInfo<TList>(string sName, IEnumerable<TList> list, InfoHandler<TList> info) {
			StringBuilder sb = new StringBuilder();
			sb.AppendLine(sName + ":");
			bool bSomething = false;
			foreach (TList l in list) {
				sb.Append(info(l));
				sb.Append(' ');
				bSomething = true;
			}
			// A newline follows the names only when the list had any, so an empty table yields
			// just its header line.
			if (bSomething) {
				sb.AppendLine();
			}
			return sb.ToString();
		}

		/// <summary>
		/// returns info about variables
		/// </summary>
		protected virtual string getVariablesInfo(string sName) {
			StringBuilder sb = new StringBuilder();
			sb.AppendLine(sName + ":");
			sb.AppendLine("x");
			sb.AppendLine("t");
			return sb.ToString();
		}

		/// <summary>
		/// parse the <i>formular</i>
		/// </summary>
		/// <param name="fct">custom formula that will overrule the formula parsed at construction time</param>
		/// <param name="x">custom value for variable x that will overrule the value for x parsed at construction time</param>
		/// <param name="t">custom time variable t</param>
		/// <param name="t_max">custom time variable t_max</param>
		/// <returns>the calculated (V) value</returns>
		public V parse(IEnumerable<char> fct) {
			return this.parse(fct, default(V), 0, 0);
		}
		public V parse(IEnumerable<char> fct, V x) {
			return this.parse(fct, x, 0, 0);
		}

		public V parse(IEnumerable<char> i_fct, V x, int t, int t_max) {
			this.mathFct = i_fct as string ?? new string(new List<char>(i_fct).ToArray());
			this.X = x;
			this.T = t;
			this.TMax = t_max;
			// The enumerator is kept in a field so every reader advances the same position;
			// getOperator may replace it with a clone while parsing, which needs the string's
			// CharEnumerator, so other sequences of chars are read through a string.
			this.fctEnumerator = this.mathFct.GetEnumerator();
			// Starting at '\0' means nothing has been read yet; calculateExpression always
			// advances before it reads.
			char c = '\0';
			V v = this.calculateExpression(ref c);
			// only allow concatenated whitespace:
			if (c != '\0') {
				// Any leftover character means parsing stopped early: "2)" leaves c on ')', and
				// "2x" leaves c on 'x'.
				throw new FctException(this as SDFormula, "Unexpected character at end of expression: '" + c + "'");
			}
			return v;
		}

		/// <summary>
		/// internal parse for updateable Index variable x and a global (non-formula related) external ienumerator <see cref="fctEnumerator"/> on the expression
		/// </summary>
		/// <param name="c"></param>
		/// <param name="fctenum"></param>
		/// <param name="x"></param>
		/// <returns></returns>
		public V parse(ref char c, ref IEnumerator<char> fctenum, V x) {
			// Unlike the public parse this does not advance first, so c must already hold the
			// first character of the sub-expression; T, TMax and the tables stay as they are.
			this.X = x;
			this.fctEnumerator = fctenum;
			V v = this.calculate(ref c, 1);
			// getOperator may have replaced fctEnumerator with a cloned enumerator, so the
			// caller's reference is updated to the one that holds the current position.
			fctenum = this.fctEnumerator; // return update
			return v;
		}

		/// <summary>
		/// del current parser <see cref="SDFctParser&lt;V&gt;"/> to this instance
		/// </summary>
		/// <param name="parser"></param>
		protected virtual void init(SDFctParser<V> parser) {
			// The tables are shared by reference with the source parser; the parameter separator,
			// the square brackets and the per-parse values X, T and TMax are not copied.
			this.functions = parser.functions;
			this.operators = parser.operators;
			this.constants = parser.constants;
			this.ignoreCase = parser.ignoreCase;
			this.fctBracket = parser.fctBracket;
			this.maxOpPriority = parser.maxOpPriority;
			this.opBracket = parser.opBracket;
		}

		/// <summary>
		/// calculates X = Calculate(...) to parse a given formula
		/// </summary>
		/// <param name="c"></param>
		protected virtual V calculateExpression(ref char c) {
			// Advances past the current character first, which is why callers reach here with c on
			// a consumed '(' or ',' or on the initial '\0'.
			c = getChar();
			return this.calculate(ref c, 1);
		}

		/// <summary>
		/// performs the loop-based operator and bracket parsing. it calls getTerminal(..).
		/// </summary>
		/// <param name="c">always current character to parse</param>
		/// <param name="op_pri">not compare to Operator.Priority to allow loops for more than three or any other number of operations</param>
		/// <returns>the current value of the expression wrapped inside c</returns>
		protected virtual V calculate(ref char c, sbyte op_pri) {
			// Each level gets its left operand from the next higher level, so higher levels bind
			// tighter. With maxOpPriority 3, "1+2*3^2" becomes 1 + (2 * (3^2)) = 19.
			V x = op_pri < this.maxOpPriority ?
				this.calculate(ref c, (sbyte)(op_pri + 1)) :
				this.getTerminal(ref c);
			Operator op;
			// Only operators of exactly this level are accepted, and they fold left to right:
			// "8-3-2" gives (8-3)-2 = 3, and "2^3^2" gives (2^3)^2 = 64.
			while ((op = getOperator(ref c, OpType.Binary, op_pri)) != null) {
				V y = op_pri < this.maxOpPriority ?
					this.calculate(ref c, (sbyte)(op_pri + 1)) :
					this.getTerminal(ref c);
				x = executeOperator(x, op, y);
			}
			return x;
		}

		/// <summary>
		/// the innermost function to identifies all the otherwise possible inputs("operations/variables/sd_targets/sd_inputs") and call their execution functions. 
		///		It should not parse & execute operators. this is done at calculate(...) so we don't need look behind
		/// </summary>
		/// <param name="c"></param>
		/// <returns></returns>
		protected virtual V getTerminal(ref char c) {
			V x;
			// Priority 0 matches any priority. A token that is no unary operator, such as '*', is
			// not matched and the position is restored.
			Operator unaryOp = getOperator(ref c, OpType.Unary, 0);
			// The bracketed part is evaluated by calculateExpression, which skips the '(' and
			// returns with c on whatever stopped it, normally ')'.
			if (c == opBracket.brac) {
				x = this.calculateExpression(ref c); // bracket opened => calculate new expression until the next bracket will be closed and continue:
				if (c != opBracket.ket) {
					throw new FctException(this as SDFormula, "Missing bracket: '" + opBracket.ket + "'");
				}
				// Consumes ')' and skips whitespace so the enclosing level sees the next token.
				c = getChar();
			} else if (isNumberChar(c)) {
				x = this.getNumber(ref c);
				x = this.executeNumber(x);
			} else if (isIdentifierStartChar(c)) {
				string id = getIdentifier(ref c);
				// Identifiers resolve in a fixed order: x, t, t_max, model inputs, model targets,
				// constants, then functions. An earlier kind hides a later one with the same name,
				// and matching follows ignoreCase, so "X" and "PI" also match.
				if (isXVariable(id)) {
					x = executeXVariable(id);
				} else if (isTVariable(id)) {
					x = executeTVariable(id);
				} else if (isTMaxVariable(id)) {
					x = executeTMaxVariable(id);
				} else {
					SDInputValue sdv = isSDInput(id);
					if (sdv != null) {
						// Without a square bracket the input is read at the current step T; a
						// bracket replaces that step with the index from getTimeValue.
						int dt = T;
						if (squareBracket.isBracketChar(c)) {
							dt = getTimeValue(ref c);
						}
						x = executeSDInput(sdv, dt);
					} else {
						SDTargetValue sdt = isSDTarget(id);
						if (sdt != null) {
							int dt = T;
							if (squareBracket.isBracketChar(c)) {
								dt = getTimeValue(ref c);
							}
							x = executeSDTarget(sdt, dt);
						} else {
							Constant ct = isConstant(id);
							if (ct != null) {
								x = executeConstant(ct);
							} else {
								Function f = isFunction(id);
								if (f != null) {
									// The bracket must follow the name, with only whitespace
									// between them; "sin x" fails here.
									if (c != fctBracket.brac) {
										throw new FctException(this as SDFormula, "Missing function bracket: '" + fctBracket.brac + "'");
									}
									List<V> paramList = new List<V>();
									// A negative ParamCount means any number of arguments,
									// otherwise exactly that many are read. For "max(1,2)" the
									// first calculateExpression skips '(' and stops at ',', and
									// the second skips ',' and stops at ')'.
									int numArgs = f.fct.ParamCount;
									while (numArgs < 0 || paramList.Count < numArgs) {
										V param = this.calculateExpression(ref c);
										paramList.Add(param);
										// A variable-count call ends at the first ')' after an
										// argument, so it needs at least one argument: "ifzero()"
										// fails in getTerminal on ')'.
										if (numArgs < 0 && c == fctBracket.ket) {
											break;
										}
										if (numArgs < 0 || paramList.Count < numArgs) {
											if (c != fctParamSeparator) {
												throw new FctException(this as SDFormula, "Missing function parameter");
											}
										}
									}
									// Once a fixed count is read, a further ',' means too many, as
									// in "max(1,2,3)". "max(1)" instead stops at ')' with one
									// argument and fails above as a missing parameter.
									if (c == fctParamSeparator) {
										throw new FctException(this as SDFormula, "Too many function parameters");
									}
									if (c != fctBracket.ket) {
										throw new FctException(this as SDFormula, "Missing function bracket: '" + fctBracket.ket + "'");
									}
									c = getChar();
									x = this.executeFunction(f, paramList.ToArray());
								} else {
									throw new FctException(this as SDFormula, "Unknown identifier: '" + id + "'");
								}
							}
						}
					}
				}
			} else {
				// or simply casting void symbol with char gets '\0' which is termination char
				throw new FctException(this as SDFormula, "Number or identifier expected instead of: '" + (c == '\0' ? ' ' : c) + "'");
			}
			// The unary operator is applied to the whole terminal as op(default, x), so "-x" with
			// x = 4 is Sub(0, 4) = -4. Because this happens at the deepest level, "-2^2" gives
			// (-2)^2 = 4.
			if (unaryOp != null) {
				x = executeOperator(default(V), unaryOp, x);
			}
			return x;
		}

		/// <summary>
		/// parse time value in the bracket e.g. operator[t]
		/// </summary>
		protected virtual int getTimeValue(ref char c) {
			// Called with c on '['. "[25]" gives step 25, "[t]" with T = 5 gives 5, and "[t-2]"
			// gives 3. The result is not range checked, so "[t-7]" with T = 5 gives -2. The 't'
			// here must be lowercase, unlike identifier matching.
			int i_dt = 0;
			// brac already invoked
			c = getChar();
			if (Char.IsDigit(c)) { // TVariable[25], [t]
				i_dt = getInteger(ref c);
				if (c == squareBracket.ket) {
					c = getChar();
				} else {
					throw new FctException(this as SDFormula, "Missing ']' in [t] operator. Usage: T_Value[0], T_Value[1] or T_Value[t-1], T_Value[t-2], ...");
				}
			} else if (c == 't') { // TVariable[t-2], [t]
				c = getChar();
				if (c == squareBracket.ket) { // +0
					i_dt = T;
					c = getChar();
				} else if (c == '-') { // t-1
					c = getChar();
					i_dt = T - getInteger(ref c);
					if (c == squareBracket.ket) {
						c = getChar();
					} else {
						throw new FctException(this as SDFormula, "Missing ']' in [t] operator. Usage: T_Value[0] or T_Value[t-1]");
					}
				} else {
					throw new FctException(this as SDFormula, "Wrong operator: Only '-' allowed in [t] operator. Usage: T_Value[0], T_Value[1] or T_Value[t-1], T_Value[t-2], ...");
				}
			} else {
				throw new FctException(this as SDFormula, "Missing 't' in [t] operator. Usage: T_Value[0], T_Value[1] or T_Value[t-1], T_Value[t-2], ...");
			}
			return i_dt;
		}

		/// <summary>
		/// compares argument string to "x"
		/// </summary>
		protected virtual bool isXVariable(string var) {
			return this.isEqualString(var, "x");
		}

		/// <summary>
		/// compares argument string to "t"
		/// </summary>
		protected virtual bool isTVariable(string var) {
			return this.isEqualString(var, "t");
		}
		protected virtual bool isTMaxVariable(string var) {
			return this.isEqualString(var, "t_max");
		}

		/// <summary>
		/// compares argument string to any existing function names
		/// </summary>
		protected virtual Function isFunction(string fctstr) {
			foreach (Function f in this.functions) {
				if (isEqualString(fctstr, f.fctName)) {
					return f;
				}
			}
			return null;
		}

		/// <summary>
		/// compares argument string (1 char) to any existing operator
		/// </summary>
		/// <param name="sOp"></param>
		/// <param name="op_type"></param>
		/// <param name="op_pri">if zero, don't allow/support priority</param>
		/// <returns></returns>
		protected virtual Operator isOperator(string sOp, OpType op_type, sbyte op_pri) {
			foreach (Operator op in this.operators) {
				// Binary lookups pass the current calculate level, so binary '+' is found only at
				// level 1. Unary and binary '+' share a symbol and are told apart by op_type; the
				// first matching entry wins.
				if (op_type == op.type && sOp == op.sOp && (op_pri == 0 || op_pri == op.priority)) {
					return op; // found
				}
			}
			return null;
		}

		/// <summary>
		/// compares argument string to any existing constants
		/// </summary>
		protected virtual Constant isConstant(string conststr) {
			foreach (Constant c in this.constants) {
				if (isEqualString(conststr, c.cName)) {
					return c;
				}
			}
			return null;
		}

		/// <summary>
		/// is this unknown variable an existing SD-Input name?
		/// </summary>
		protected virtual SDInputValue isSDInput(string var) {
			// The base parser knows no model inputs; returning null passes the lookup on to
			// targets, constants and functions.
			return null;
		}

		/// <summary>
		/// is this unknown variable an existing SD-Target name?
		/// </summary>
		protected virtual SDTargetValue isSDTarget(string var) {
			// Returning null passes the lookup on to constants and functions.
			return null;
		}
		#endregion

		#region is char...

		/// <summary>
		/// number char or decimal?
		/// </summary>
		protected virtual bool isNumberChar(char c) {
			// A number may start with the SDValue.Dot character as well as with a digit.
			return Char.IsDigit(c) || this.isDot(c);
		}

		/// <summary>
		/// is it a decimal dot at the current sign?
		/// </summary>
		protected virtual bool isDot(char c) {
			return c == SDValue.Dot;
		}

		/// <summary>
		/// bracket char?
		/// </summary>
		protected virtual bool isOperatorBracket(char c) {
			return this.opBracket.isBracketChar(c);
		}
		protected virtual bool isSquareBracket(char c) {
			return this.squareBracket.isBracketChar(c);
		}

		/// <summary>
		/// operator char?
		/// </summary>
		protected virtual bool isOpChar(char c) {
			// Excluding the round brackets keeps '(' and ')' out of operator tokens. Other
			// punctuation such as ',', '[' and ']' still counts, which is why getOperator must
			// restore the position when it finds no match.
			return !isOperatorBracket(c) && isOperatorChar(c);
		}

		/// <summary>
		/// is it an operator (no bracket/dot)?
		/// </summary>
		protected virtual bool isOperatorChar(char c) {
			return !isDot(c) && (Char.IsPunctuation(c) || Char.IsSymbol(c));
		}

		/// <summary>
		/// is char start character that can start an identifier?
		/// </summary>
		protected virtual bool isIdentifierStartChar(char c) {
			// Because a digit always starts a number, "2x" reads 2 and leaves 'x', which then
			// fails in parse.
			return Char.IsLetter(c); // c == '_' not allowed, since _X is different to X and our variable is always X, never _X
		}

		/// <summary>
		/// is char within an identifier?
		/// </summary>
		/// <param name="c"></param>
		/// <returns></returns>
		protected virtual bool isIdentifierChar(char c) {
			return Char.IsLetterOrDigit(c) || c == '_'; // this does not allow user vals to start with a number char
		}

		/// <summary>
		/// compare two strings. considers ignoreCase. 
		/// note: in SDCE, should only be called once on &lt;variable tags to provide lookup performance 
		/// </summary>
		protected virtual bool isEqualString(string sX, string sY) {
			// The invariant culture keeps case folding independent of the machine's culture.
			return string.Compare(sX, sY, this.ignoreCase, invCulture) == 0;
		}
		#endregion

		#region execute

		/// <summary>
		///** Execute() *** override for special target functions
		/// </summary>
		/// replace 'TVariable' with update function
		protected virtual V executeTVariable(string var) {
			// T is an int converted to V; with V = double, t = 3 gives 3.0.
			return (V)Convert.ChangeType(T, typeof(V));
		}
		protected virtual V executeTMaxVariable(string var) {
			return (V)Convert.ChangeType(TMax, typeof(V));
		}

		/// <summary>
		/// replace 'XVariable' with update function
		/// </summary>
		protected virtual V executeXVariable(string var) {
			return X; // instead of casting
		}

		/// <summary>
		/// replace 'SD_Input_Value' with update function
		/// </summary>
		protected virtual V executeSDInput(SDInputValue sdv, int dt) {
			// dummy
			return default(V);
		}

		/// <summary>
		/// replace 'SD_Target_Value' with update function
		/// </summary>
		protected virtual V executeSDTarget(SDTargetValue sdv, int dt) {
			// dummy
			return default(V);
		}

		/// <summary>
		/// replace 'Function' with update operator
		/// </summary>
		protected virtual V executeFunction(Function f, params V[] xyz) {
			return f.fct.Call(xyz);
		}

		/// <summary>
		/// replace 'Operator' with update operator
		/// </summary>
		protected virtual V executeOperator(V x, Operator op, V y) {
			// Binary and unary operators both end here; for a unary operator x is default(V).
			return op.op(x, y);
		}

		/// <summary>
		/// replace 'Constant' with update operator
		/// </summary>
		protected virtual V executeConstant(Constant constant) {
			return constant.cValue;
		}

		/// <summary>
		/// replace 'Number' with update operator
		/// </summary>
		protected virtual V executeNumber(V x) {
			return x;
		}
		#endregion

		#region parsing

		/// <summary>
		/// replace 'Integer' with update operator
		/// </summary>
		protected virtual int parseInteger(ref char c) {
			// Reads raw digits with getNextChar, so whitespace ends the number; "12" gives 1*10 +
			// 2 = 12. There is no range check, so overlong digit runs overflow int.
			int num = 0;
			while (Char.IsDigit(c)) {
				num = 10 * num + (c - '0');
				c = getNextChar();
			}
			return num;
		}

		/// <summary>
		/// replace 'Number' with update operator
		/// </summary>
		protected virtual V parseNumber(ref char c) {
			// The text is always parsed as double and then converted by Convert.ChangeType, which
			// requires V to implement IConvertible.
			return (V)Convert.ChangeType(this.parseDouble(ref c), typeof(V));
		}

		/// <summary>
		/// replace 'Number' with update operator
		/// </summary>
		protected virtual double parseDouble(ref char c) {
			StringBuilder sb = new StringBuilder(32);
			// A second SDValue.Dot character ends the number and stays in c, so "1.2.3" reads 1.2
			// and later fails as an unexpected character.
			bool bHasDot = this.isDot(c);
			do {
				sb.Append(c);
				c = this.getNextChar();
				if (this.isDot(c)) {
					if (bHasDot) {
						break;
					}
					bHasDot = true;
				}
			} while (Char.IsDigit(c) || this.isDot(c));
			// An optional exponent follows: "1.5e-3" reads as 0.0015. An 'e' or 'E' right after
			// the digits is always taken as an exponent, so "2e" passes "2e" to Double.Parse,
			// which throws FormatException rather than FctException.
			if (Char.ToUpper(c) == 'E') { // e.g. scientific storage notation for large doubles
				sb.Append(c);
				c = this.getNextChar();
				if (c == '+' || c == '-') {
					sb.Append(c);
					c = this.getNextChar();
				}
				while (Char.IsDigit(c)) {
					sb.Append(c);
					c = this.getNextChar();
				}
			}
			// The invariant number format makes parsing independent of the machine's culture.
			return Double.Parse(sb.ToString(), invCulture.NumberFormat);
		}

		/// <summary>
		/// get next char from function enumerator
		/// </summary>
		protected virtual char getChar() {
			// get char ignoring whitespaces:
			char c;
			// '\0' marks the end of input, so a literal '\0' in the text also ends the formula.
			do {
				c = getNextChar();
			} while (c != '\0' && char.IsWhiteSpace(c));
			return c;
		}

		/// <summary>
		/// returns current character from function stream + moves to next character. If stream has ended return '\0'.
		/// </summary>
		protected virtual char getNextChar() {
			return this.fctEnumerator.MoveNext() ? this.fctEnumerator.Current : '\0';
		}

		/// <summary>
		/// parse an integer value
		/// </summary>
		protected virtual int getInteger(ref char c) {
			// Trailing whitespace is skipped only when the digits stopped on it, leaving c on the
			// next meaningful character.
			int i = parseInteger(ref c);
			if (char.IsWhiteSpace(c)) {
				c = getChar();
			}
			return i;
		}

		/// <summary>
		/// parse a value of V
		/// </summary>
		protected virtual V getNumber(ref char c) {
			V v = parseNumber(ref c);
			if (char.IsWhiteSpace(c)) {
				c = getChar();
			}
			return v;
		}
		#endregion

		#region token function

		/// <summary>
		/// delegate for the parse function
		/// </summary>
		protected delegate bool IsTokenChar(char c);

		/// <summary>
		/// get next operator, variable or function name out of fctEnumerator enumerator stream
		/// </summary>
		/// <param name="c">a character sign by ref</param>
		/// <param name="isTokenChar">a delegate function to match token characters</param>
		protected virtual string getToken(ref char c, IsTokenChar isTokenChar) {
			// c holds the first token character, already checked by the caller. Reading stops at
			// the first non-token character, which stays in c.
			string op = String.Empty;
			op += c; // much faster https://blogs.msdn.microsoft.com/ericlippert/2009/05/06/why-is-string-concatenation-faster-than-stringbuilder-sometimes/
			while (isTokenChar(c = getNextChar())) {
				op += c;
			}
			if (char.IsWhiteSpace(c)) {
				c = getChar();
			}
			return op;
		}

		/// <summary>
		/// get an existing operator out of fctEnumerator enumerator stream by calling isOperator(getOperator())
		/// </summary>
		/// <param name="c">current character being checked</param>
		/// <param name="op_type">only beak when you reach an unary operator</param>
		/// <param name="op_pri">pri of operator that shall be identified; can be zero to ignore priority</param>
		protected virtual Operator getOperator(ref char c, OpType op_type, sbyte op_pri) {
			// Returns without consuming anything when c cannot start an operator.
			if (!isOpChar(c)) {
				return null;
			}

			// save current enumerator position:
			IEnumerator<char> pos = (IEnumerator<char>)((CharEnumerator)fctEnumerator).Clone();
			char c_backup = c;
			// Consecutive operator characters form one token. "2*-3" reads "*-", which matches
			// nothing and is rejected, while "2*(-3)" works. In "max(1,-2)" the token ",-" misses,
			// and the restore puts c back on ',' for the argument loop.
			string op = this.getOperator(ref c);
			Operator myOp;
			if ((myOp = this.isOperator(op, op_type, op_pri)) == null) {
				// update enumerator again:
				fctEnumerator = pos;
				// update character again:
				c = c_backup;
			}
			return myOp;
		}

		/// <summary>
		/// get an operator out of fctEnumerator enumerator stream
		/// </summary>
		/// <param name="c"></param>
		/// <returns></returns>
		protected virtual string getOperator(ref char c) {
			// isOpChar makes round brackets end the token.
			return this.getToken(ref c, new IsTokenChar(this.isOpChar));
		}

		/// <summary>
		/// get a identifier out of fctEnumerator enumerator stream
		/// </summary>
		/// <param name="c"></param>
		/// <returns></returns>
		protected virtual string getIdentifier(ref char c) {
			return this.getToken(ref c, delegate(char cId) { return isIdentifierChar(cId); });
		}
		#endregion
	}
}
