/*
 * Exception type for formula errors that can carry the SDFormula the error arose in, so a caller
 * can tell which formula failed.
 */
#region using

using System;

#endregion // using

namespace SDCEngine
{
    /// <summary>
    /// exception that is passed from inner handling functions that are defined at runtime to the instance
    /// calling one of these functions.
    /// </summary>
    [Serializable]
    public class FctException : Exception

    {
        #region fields and properties 

        public SDFormula sdFormula;

        

        #endregion // fields and properties

        #region constructor 

        /// <summary>
        /// Function Exception
        /// </summary>
        public FctException()
            : base("new FctException")
        {
            sdFormula = null;
        }

        /// <summary>
        /// Function Exception with msg
        /// </summary>
        public FctException(string msg)
            : base(msg)
        {
            sdFormula = null;
        }

        /// <summary>
        /// Function Exception with msg, inner
        /// </summary>
        public FctException(string msg, Exception inner_exc )
            : base(msg + " | " + inner_exc.Message )
        {
            // The inner exception's message is appended to this exception's message after " | ";
            // the inner exception object itself is not stored.
            sdFormula = null;
        }

        public FctException(SDFormula fct, string msg)
            : base(msg)
        {
            // SDFormula uses this constructor when parsing fails or when an equation refers to
            // itself.
            this.sdFormula = fct;
        }

        #endregion // constructor 
    }
}
