/*
 * Holds one model definition: title, description, language, the time range and the lists of input
 * and target values. init resets all of these and also the global SDTime range, so constructing
 * any model changes the shared clock. Subclasses fill the lists after calling init. The index,
 * rename and remove helpers then keep numbering, titles and the links between values consistent.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace SDCEngine
{
    public class SDModel
    {
        public string uiTitle;
        public string uiModelDescription;
        public string uiLanguage;

        public DateTime sdTZero;
        public int sdTMax;
        public SDTimeUnit sdTUnit;

        public List<SDInputValue> sdInputValues { get; set; }
        public List<SDTargetValue> sdTargetValues { get; set; }

        public bool definitionChanged;

        #region Constructor

        public SDModel() : this("SDModel")
        {
        }

        /// <summary>
        /// Drops a trailing "_de" from localized_keyname, so Bakery_de becomes Bakery. A name of
        /// three characters or fewer is kept whole.
        /// </summary>
        public string keyname
        {
            get
            {
                string keyname = this.localized_keyname;
                if (keyname.Length > 3 && keyname.Substring(keyname.Length - 3) == "_de")
                {
                    keyname = keyname.Substring(0, keyname.Length - 3);
                }
                return keyname;
            }
        }
        /// <summary>
        /// Returns the runtime type name without its SDModel_ prefix, so SDModel_Bakery gives
        /// Bakery. Names shorter than ten characters, including the base SDModel, are returned
        /// unchanged.
        /// </summary>
        public string localized_keyname
        {
            get
            {
                string keyname = this.GetType().Name;
                if (keyname.Length >= 10 && keyname.StartsWith("SDModel_"))
                {
                    keyname = keyname.Substring(8);
                }
                return keyname;
            }
        }
        /// <summary>
        /// A substring test on the stripped type name, so any model type whose name contains either
        /// text counts.
        /// </summary>
        public bool isDeveloper
        {
            get { return this.keyname.Contains("AppDeveloper") || this.keyname.Contains("IoTDeveloper"); }
        }

        public string uiHeaderFilename = "header_bakery_1280x200.jpg";
        public string xmlFilename = "";

        public SDModel(string name)
        {
            sdInputValues = new List<SDInputValue>();
            sdTargetValues = new List<SDTargetValue>();

            // Defaults to 48 steps in years, starting from the beginning of this year.
            init(name, "English", SDTime.ThisYear, 48, SDTimeUnit.years);
        }

        #endregion

        /// <summary>
        /// Clears both lists, so values added before a later init call are lost; subclasses
        /// therefore add their values after calling it. A t_max of 0 is stored as 1, so code that
        /// divides by T_max, such as the input ramps, never divides by zero.
        /// </summary>
        protected void init(string i_title, string i_language, DateTime t_zero, int t_max, SDTimeUnit t_unit)
        {
            sdInputValues.Clear();
            sdTargetValues.Clear();

            uiTitle = i_title;
            uiModelDescription = i_title + " Simulation";
            uiLanguage = i_language;
            sdTZero = t_zero;
            sdTMax = (t_max == 0 ? 1 : t_max);
            sdTUnit = t_unit;
            definitionChanged = false;

            SDTime.setTimeUnit(sdTZero, 0, sdTMax, sdTUnit);
        }

        /// <summary>
        /// Numbers the values from 1 in list order; call again after adding or removing values.
        /// </summary>
        public void initSDInputValueIndices()
        {
            for (int i = 0; i < sdInputValues.Count; i++)
            {
                sdInputValues[i].index = i + 1;
            }
        }

        public void initSDTargetValueIndices()
        {
            for (int i = 0; i < sdTargetValues.Count; i++)
            {
                sdTargetValues[i].index = i + 1;
            }
        }

        protected void addModelDescription(string i_model_description)
        {
            // Every \n becomes the platform newline so that the description shows its line breaks.
            uiModelDescription = i_model_description.Replace("\n", Environment.NewLine);
        }

        /// <summary>
        /// Looks up the keyname among the inputs first, then the targets, and the first match wins.
        /// An unknown keyname throws FctException naming the model and the key.
        /// </summary>
        protected void addSDVComment(string i_keyname, string i_comment)
        {
            SDValue answer = sdInputValues.Find(delegate (SDInputValue v) { return v.keyname == i_keyname; });
            if (answer == null)
            {
                answer = sdTargetValues.Find(delegate (SDTargetValue v) { return v.keyname == i_keyname; });
            }
            if (answer != null)
            {
                answer.setUserComment(i_comment);
            }
            else
            {
                throw new FctException(null, "SDModel_" + this.keyname + Environment.NewLine + "failed to add comment - SDValue not found: " + Environment.NewLine + Environment.NewLine + i_keyname);
            }
        }

        public bool buildInputValues(string text)
        {
            return build_it(text);
        }

        /// <summary>
        /// The base version accepts any text and returns true; buildInputValues calls this override
        /// point.
        /// </summary>
        virtual protected bool build_it(string text)
        {
            return true;
        }

        /// <summary>
        /// First unlinks sdv from the incoming and outgoing lists of every value, so no other value
        /// keeps a reference to it. Then it removes sdv from the list that matches its kind.
        /// </summary>
        public void removeSDValue(SDValue sdv)
        {
            // remove all links to the variable to be removed
            foreach (var v in sdInputValues)
            {
                v.incomingSDValues.Remove(sdv);
                v.outgoingSDTargets.Remove(sdv);
            }
            foreach (var v in sdTargetValues)
            {
                v.incomingSDValues.Remove(sdv);
                v.outgoingSDTargets.Remove(sdv);
            }

            // remove the variable
            if (sdv.isInputValue)
            {
                sdInputValues.Remove((SDInputValue)sdv);
            } else
            if (sdv.isTargetValue)
            {
                sdTargetValues.Remove((SDTargetValue)sdv);
            } else
            if (sdv.isStockValue)
            {
                sdTargetValues.Remove((SDStockValue)sdv);
            }
        }

        /// <summary>
        /// Makes sdv's title unique and carries the new keyname into the formulas of linked
        /// targets. A title whose camel-case form is empty becomes XXX. Each clash with another
        /// value appends an X and rescans both lists, so "Cost", when Cost and CostX are both
        /// taken, ends as CostXX.
        /// </summary>
        public void updateSDValueTitle(SDValue sdv)
        {
            string title = sdv.title;
            // adjust new title if it already exists
            string old_keyname = sdv.keyname;
            string keyname = sdv.getKeyname();
            if (String.IsNullOrEmpty(sdv.getCamelCaseTitle()))
            {
                title = "XXX";
            }

            bool new_title = true;
            while (new_title)
            {
                new_title = false;
                foreach (var v in sdInputValues)
                {
                    if (v != sdv && v.title == title)
                    {
                        title += "X";
                        new_title = true;
                    }
                }
                foreach (var v in sdTargetValues)
                {
                    if (v != sdv && v.title == title)
                    {
                        title += "X";
                        new_title = true;
                    }
                }
            }

            sdv.title = title;
            sdv.keyname = sdv.getKeyname();
            keyname = sdv.keyname;

            // update the keyname in the formulas of dependent targets
            foreach (var v in sdv.incomingSDValues)
            {
                if (v.isTargetKind)
                {
                    ((SDTargetValue)v).sdFormula.replaceSDKeyname(old_keyname, keyname);
                }
            }
            // also go the other direction
            foreach (var v in sdv.outgoingSDTargets)
            {
                if (v.isTargetKind)
                {
                    ((SDTargetValue)v).sdFormula.replaceSDKeyname(old_keyname, keyname);
                }
            }
        }
    }
}
