/*
 * Wraps function delegates that take one, two or any number of arguments behind one caller type.
 * The parser can therefore invoke any of them the same way, by passing an argument array to Call.
 * ParamCount gives the expected argument count, with -1 meaning any number.
 */
namespace SDCEngine
{
    #region + SDFctCallerList +

    public abstract class SDFctCaller<V>
    {
        internal abstract V Call(params V[] parameters);
        internal abstract int ParamCount { get; }
    }

    public abstract class FctCaller<V, Fct> : SDFctCaller<V>
    {
        protected Fct fct;

        public FctCaller(Fct fct)
        {
            this.fct = fct;
        }
    }

    public class FctCaller1<V> : FctCaller<V, Fct1<V>>
    {
        public FctCaller1(Fct1<V> fct) : base(fct) { }
        internal override V Call(params V[] parameters)
        {
            // Uses only the first entry of the array; any further entries are ignored.
            return fct(parameters[0]);
        }

        internal override int ParamCount { get { return 1; } }  // -1 == variable param count 
    }

    public class FctCaller2<V> : FctCaller<V, Fct2<V>>
    {
        public FctCaller2(Fct2<V> fct) : base(fct) { }

        internal override V Call(params V[] parameters)
        {
            return fct(parameters[0], parameters[1]);
        }
        internal override int ParamCount { get { return 2; } }
    }

    public class FctCallerN<V> : FctCaller<V, FctN<V>>
    {
        public FctCallerN(FctN<V> fct) : base(fct) { }

        internal override V Call(params V[] parameters)
        {
            return fct(parameters);
        }
        /// <summary>
        /// -1 marks a variable argument count; the whole array is handed to the delegate.
        /// </summary>
        internal override int ParamCount { get { return -1; } }
    }

    #endregion // SDFctCallerList
}
