/*
 * Represents an input parameter whose values over the time steps are fixed when it is built. The
 * series is either constant or a straight ramp up or down by a percentage over the whole time
 * range.
 */
using System;
using System.Linq;
using System.Text;

namespace SDCEngine
{
    public class SDInputValue : SDValue
    {
        #region Constructor

        public SDInputValue()
        {
            this.title = "+ New Input Value";
            this.keyname = this.getKeyname();
            mode = SDMode.stable;
        }

        public SDInputValue( string i_title, string i_unit, double i_value ) : this( i_title, i_unit, i_value, false, "" ) { }

        public SDInputValue( string i_title, double i_value, string i_unit ) : this( i_title, i_unit, i_value, false, "" ) { }

        public SDInputValue( string i_title, string i_unit, double i_value, bool i_activated ) : this( i_title, i_unit, i_value, i_activated, "" ) { }

        public SDInputValue( string i_title, string i_unit, double i_value, string i_comment ) : this( i_title, i_unit, i_value, false, i_comment ) {}

        public SDInputValue( string i_title, double i_value, string i_unit, string i_comment ) : this( i_title, i_unit, i_value, false, i_comment ) { }

        /// <summary>
        /// Stable mode ignores the percent argument, so passing i_value in that slot has no effect.
        /// </summary>
        public SDInputValue( string i_title, string i_unit, double i_value, bool i_activated, string i_comment ) : this( i_title, i_unit, i_value, SDMode.stable, i_value, i_activated, i_comment ) { }

        public SDInputValue( string i_title, string i_unit, double i_value, SDMode i_mode, string i_comment ) :
            this( i_title, i_unit, i_value, i_mode, 100.0, false, i_comment ) { }

        public SDInputValue( string i_title, string i_unit, double i_value, SDMode i_mode, double i_percent, string i_comment ) :
            this( i_title, i_unit, i_value, i_mode, i_percent, false, i_comment ) { }

        /// <summary>
        /// Fills the series using the global SDTime.T_max, so the clock must be set before
        /// construction; steps 0 to T_max inclusive are written. Example: with start 10, 100
        /// percent and T_max 48, mode up gives 10 at t=0, 15 at t=24 and 20 at t=48; mode down ends
        /// at 0.
        /// </summary>
        public SDInputValue( string i_title, string i_unit, double i_startvalue, SDMode i_mode, double i_percent, bool i_activated, string i_comment ) : base( i_title, i_startvalue, i_unit, i_activated, i_comment )
        {
            this.mode = i_mode;

            switch (i_mode)
            {
                case SDMode.up:
                case SDMode.down:
                    for (int t = 0; t <= SDTime.T_max; t++)
                    {
                        // The percent is scaled by t/T_max, so the full change is reached only at
                        // the last step.
                        this._values[t] = i_startvalue * (100 + (i_mode == SDMode.down ? -i_percent : i_percent) * t / SDTime.T_max) / 100;
                    }
                    break;
                case SDMode.stable:
                default:
                    this.clear( i_startvalue );
                    break;
            }
        }
        /// <summary>
        /// Only the mode is added on top of the base copy.
        /// </summary>
        public SDInputValue( SDInputValue other  ) : base( other ) {
            this.mode = other.mode;
        }
        #endregion
        public SDMode mode { get; set; }
        public string mode_str { 
            get
            {
                return SDVMode.toString(mode);
            }
        }

        public virtual int ref_t { get { return SDVMode.ref_t(mode); } }
        /// <summary>
        /// Value at the step that SDVMode.ref_t picks for the current mode.
        /// </summary>
        public virtual double ref_value { get { return this._values[ref_t]; } }

        /// <summary>
        /// Takes the mode from another input value; any other kind of SDValue resets the mode to
        /// stable.
        /// </summary>
        public override void init(SDValue other)
        {
            base.init(other);
            if (other is SDInputValue) {
                this.mode = ((SDInputValue)other).mode;
            }
            else {
                this.mode = SDMode.stable;
            }
        }

        public override string getToolTipText()
        {
            // The tooltip begins with a line break, then the basic text, then the user comment.
            StringBuilder answer = new StringBuilder(Environment.NewLine);
            answer.Append(getBasicToolTipText());
            answer.Append(getUserComment());
            return answer.ToString();
        }
    }
}
