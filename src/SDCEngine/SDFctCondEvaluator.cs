/*
 * Evaluates conditions over values of type V, such as comparisons joined by && and ||. It uses the
 * inherited parser with its own operator and constant tables, plus an inner Parser for the
 * operands. Truth is encoded in V itself: True and False are 1 and 0 converted to V, every
 * operator here returns one of them, and any operand not equal to False counts as true.
 * Comparisons use IComparable<V>.CompareTo and equality tests use IEquatable<V>.Equals, so V must
 * support both and be convertible from int.
 */
using System;

namespace SDCEngine
{
    /// <summary>
    /// a function evaluator that can be used to evaluate conditions in the form:
    /// 
    /// a <= b && c == d || e < f
    /// 
    /// complex conditions can be formed using parentheses:
    /// 
    /// a <= b && (c == d || e < f)
    /// </summary>
    public class SDFctCondEvaluator<V, Parser> : SDFctParser<V>
        where V : IComparable<V>, IEquatable<V>
        where Parser : SDFctParser<V>, new()
    {
        // number format information (when parsing numbers in the condition)
        private Parser parser;

        #region constructor

        /// <summary>
        /// The Contructor.
        /// </summary>
        public SDFctCondEvaluator()
        {
            // Installs the condition tables: no named functions, the comparison and logical
            // operators, and the true/false constants; maxOpPriority 4 equals the highest priority
            // in the operator table.
            functions = Functions;
            operators = Operators;
            constants = Constants;
            maxOpPriority = 4;
            // The inner parser is created once per evaluator and reused to read every operand.
            parser = new Parser();
        }

        #endregion

        protected override V parseNumber(ref char c)
        {
            // Delegates operand reading to the inner parser, passing this evaluator's
            // fctEnumerator by reference together with the current X.
            return parser.parse(ref c, ref fctEnumerator , X);
        }

        protected override bool isNumberChar(char c)
        {
            // Every character counts as a number character, which leaves it to the inner parser to
            // decide how much of the text forms an operand.
            return true;
        }

        #region + mathFunctions + operations +

        private static V Nor(V x, V y)
        {
            return Not(Or(x, y));
        }

        private static V Nand(V x, V y)
        {
            return Not(And(x, y));
        }

        /// <summary>
        /// Any value other than False negates to False, so operands such as 2 or -1 count as true
        /// just like 1.
        /// </summary>
        private static V Not(V x)
        {
            if (!x.Equals(False))
            {
                x = False;
            }
            else
            {
                x = True;
            }
            return x;
        }

        /// <summary>
        /// This two-operand form ignores x and negates only y.
        /// </summary>
        private static V Not(V x, V y)
        {
            return Not(y);
        }

        // c == a || d
        private static V Or(V x, V y)
        {
            // The result is always True or False, never an operand itself; for example, Or(0, 5)
            // gives True, i.e. 1.
            if (x.Equals(False))
            {
                if (!y.Equals(False ))

                {
                    x = True;
                }
                else
                {
                    x = False;
                }
            }
            else
            {
                x = True;
            }
            return x;
        }

        // c == c && d == d
        private static V And(V x, V y)
        {
            // For example, And(3, 0) gives False and And(3, 2) gives True.
            if (!x.Equals(False))
            {
                if (!y.Equals(False ))

                {
                    x = True;
                }
                else
                {
                    x = False;
                }
            }
            else
            {
                x = False;
            }
            return x;
        }

        /// c < d
        private static V Less(V x, V y)
        {
            // CompareTo decides the result; with V = double, Less(2, 3) is True and Less(3, 3) is
            // False.
            if (x.CompareTo(y) >= 0)
            {
                x = False;
            }
            else
            {
                x = True;
            }
            return x;
        }

        /// c <= d
        private static V LessEqual(V x, V y)
        {
            if (x.CompareTo(y) > 0)
            {
                x = False;
            }
            else
            {
                x = True;
            }
            return x;
        }

        /// c > d
        private static V Greater(V x, V y)
        {
            if (x.CompareTo(y) <= 0)
            {
                x = False;
            }
            else
            {
                x = True;
            }
            return x;
        }

        /// c >= d
        private static V GreaterEqual(V x, V y)
        {
            if (x.CompareTo(y) < 0)
            {
                x = False;
            }
            else
            {
                x = True;
            }
            return x;
        }

        /// c == a || c == d
        private static V Equal(V x, V y)
        {
            // Uses exact equality through Equals, so with V = double the two values must match
            // exactly.
            if (!x.Equals(y))
            {
                x = False;
            }
            else
            {
                x = True;
            }
            return x;
        }

        /// c != d || c <> d
        private static V NotEqual(V x, V y)
        {
            if (x.Equals(y))
            {
                x = False;
            }
            else
            {
                x = True;
            }
            return x;
        }

        #endregion

        #region fields

        #region functions

        /// <summary>
        /// Empty table: conditions cannot call named functions.
        /// </summary>
        static Function[] Functions = new Function[0];

        #endregion // Functions

        #region operators

        /// <summary>
        /// Priorities: comparisons 4, equality tests 3, &amp;&amp; 2 and || 1; "!" is unary with
        /// priority 0, and "&lt;&gt;" is a second spelling of "!=".
        /// </summary>
        static Operator[] Operators = new Operator[]
        {
            new Operator("!"   , Not  , OpType.Unary, 0),
            new Operator("<"   , Less    , OpType.Binary, 4),
            new Operator("<="  , LessEqual , OpType.Binary, 4),
            new Operator(">"   , Greater    , OpType.Binary, 4),
            new Operator(">="  , GreaterEqual , OpType.Binary, 4),
            new Operator("=="  , Equal  , OpType.Binary, 3),
            new Operator("!="  , NotEqual  , OpType.Binary, 3),
            new Operator("<>"  , NotEqual  , OpType.Binary, 3),
            new Operator("&&"  , And   , OpType.Binary, 2),
            new Operator("||"  , Or      , OpType.Binary, 1),
        };

        #endregion // Operators

        /// <summary>
        /// Convert.ChangeType requires V to be convertible from int; for V = double these values
        /// are 1.0 and 0.0. They stand before the Constants table, whose initializer reads
        /// them: static fields are initialized in textual order.
        /// </summary>
        private static readonly V True = (V)Convert.ChangeType(1, typeof(V));
        private static readonly V False = (V)Convert.ChangeType(0, typeof(V));

        #region constants

        /// <summary>
        /// The literal words true and false in a condition stand for the True and False values.
        /// </summary>
        static Constant[] Constants = new Constant[]
        {
            new Constant("true", True),
            new Constant("false", False),
        };

        #endregion // Constants

        #endregion // fields
    }
}
