/*
 * Builds and rebuilds two lists of UI rows, one for input values and one for target values, from
 * lists of engine values. Each init detaches the events of any old rows and clears them, then
 * creates one row per value, subscribes the list's handlers, lays it out, applies the theme,
 * positions it and gives it the next color from the color factory. Input rows tell the list when
 * they are activated, which resets the mode of every other row. When an input row's mode changes,
 * the list recomputes its values over time into a shadow copy and then assigns that copy. Target
 * rows can be evaluated and redisplayed on request.
 */
using System;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;

using SDCEngine;


namespace SDUIElements
{
	public class SDUI_InputValueList
	{
        private List<SDUI_InputValue> ui_inputvalues;
        public List<SDUI_InputValue> uiInputValues
        {
            get { return ui_inputvalues; }
            set { ui_inputvalues = value; }
        }
        
        public SDUI_InputValueList(List<SDInputValue> new_values)
        {
            init(new_values);
        }
        public void init(List<SDInputValue> new_values)
        {
            // The color factory is reinitialised before any row takes a color, so every rebuild
            // draws its colors from the state init(0) sets.
            SDUI_ColorFactory.CF.init(0);

            int x = 0;
            int y = 0;            
            // sx stays 0, so rows never shift sideways; sy is overwritten with each row's height
            // before it is used, so the initial 25 never reaches a location.
            int sx = 0;
            int sy = 25;            
            int index = 0;
            // The list is null only on the first call, from the constructor; later calls reuse the
            // same list instance.
            if (uiInputValues == null) //add instances on initialisation
            {
                uiInputValues = new List<SDUI_InputValue>(new_values.Count);
            }
            else
            {
                foreach (SDUI_InputValue ui_v in uiInputValues)
                {
                    ui_v.removeEvents(); //remove old events for ui values
                    
                }
                uiInputValues.Clear(); //remove old data values
            }
            foreach (SDInputValue value in new_values)
            {
                SDUI_InputValue ui_value = new SDUI_InputValue(value);                
                ui_value.init();
                ui_value.UIV_Activated += uiv_Activated;
                ui_value.UIV_InputValueModeChanged += uiv_ModeChanged;
                ui_value.layout_Components(ui_value.Width);
                ui_value.activateUITheme(SDSettings.darkUITheme, SDSettings.stdBackColor, SDSettings.stdForeColor);
                
                sy = ui_value.Height;
                // With rows 25 high, the third row (index 2) lands at (0, 50). A row's height is
                // multiplied by its own index, so rows stack with no gap only while all heights
                // are equal.
                ui_value.Location = new Point(x + index * sx, y + index * sy);
                
                ui_value.uiColor = SDUI_ColorFactory.CF.nextColor();
                
                uiInputValues.Add(ui_value);                
                ui_value.suppressEvents = false; // built: the row takes input from now on
                index++;
            }            
        }

        public void showCurrentInputValues()
        {
            foreach (SDUI_InputValue ui_v in uiInputValues)
            {
                ui_v.showCurrentValue();
            }
        }

        #region Event handling
        protected void uiv_Activated(object sender, EventArgs e)
        {
            SDUI_InputValue ui_value = sender as SDUI_InputValue;
            // A sender that is not an SDUI_InputValue becomes null, and then every row in the list
            // has its mode reset.
            resetAllModes(ui_value);            
        }
        protected void uiv_ModeChanged(object sender, EventArgs e)
        {
            SDUI_InputValue ui_value = sender as SDUI_InputValue;
            // The shadow starts as a copy of the row, so under free_steps it is assigned back with
            // its values unchanged.
            SDUI_InputValue shadow = new SDUI_InputValue();
            shadow.shadowInit(ui_value);
            if (ui_value.newMode != SDMode.free_steps) // free steps keeps the values as they are
            {
                SDFormula mode_fct = new SDFormula(ui_value.newMode);
                // The row's value at t = 0 is the starting point, and the formula fills all T_max
                // + 1 time steps from 0 to T_max inclusive.
                double x = ui_value.sdV.cV(0);
                for (int t = 0; t <= SDTime.T_max; t++)
                {
                    shadow.sdV.setV(mode_fct.SDEvaluateInputValueAt(x, t), t);
                }
            }
            ui_value.assignNewMode(shadow);
            // The change is fired only after assignNewMode, so listeners read the recomputed
            // values.
            ui_value.fire_InputValueChanged();
        }
        #endregion Event handling


        /// <summary>
        /// Clears activation on every other row before setting it on the given row, so that row
        /// ends up the only activated one.
        /// </summary>
        protected void checkOneRadioButton(SDUI_InputValue ui_value)
        {
            foreach (SDUI_InputValue ui_v in uiInputValues)
            {
                if (ui_v != ui_value)
                {
                    if (ui_v.uiActivated)
                        ui_v.uiActivated = false;
                }                    
            }
            ui_value.uiActivated = true;
        }
        protected void resetAllModes(SDUI_InputValue ui_value)
        {
            foreach (SDUI_InputValue ui_v in uiInputValues)
            {
                if (ui_v != ui_value)
                {
                    ui_v.resetMode();
                }
            }
        }
    }
    


    public class SDUI_TargetValueList
    {
        private List<SDUI_TargetValue> ui_targetvalues;
        public List<SDUI_TargetValue> uiTargetValues
        {
            get { return ui_targetvalues; }
            set { ui_targetvalues = value; }
        }


        public SDUI_TargetValueList(List<SDTargetValue> new_values)
        {
            init(new_values);
        }

        /// <summary>
        /// Follows the same rebuild steps as the input list, but only the activation event is
        /// subscribed.
        /// </summary>
        public void init(List<SDTargetValue> new_values)
        {
            SDUI_ColorFactory.CF.init(0);

            int x = 0;
            int y = 0;
            int sx = 0;
            int sy = 25;
            int index = 0;
            if (uiTargetValues == null) //add instances on initialisation
            {
                uiTargetValues = new List<SDUI_TargetValue>(new_values.Count);
            }
            else
            {
                foreach (SDUI_TargetValue ui_v in uiTargetValues)
                {
                    ui_v.removeEvents(); //remove old events for ui values
                    
                }
                uiTargetValues.Clear(); //remove old data values
            }

            
            foreach (SDTargetValue value in new_values)
            {
                // Stock values get the SDUI_StockValue row type; all other target values get the
                // base row.
                SDUI_TargetValue ui_value = (value is SDStockValue) ? new SDUI_StockValue((SDStockValue)value) : new SDUI_TargetValue(value);

                ui_value.init();
                ui_value.UIV_Activated += utv_Activated;                
                ui_value.layout_Components(ui_value.Width);
                ui_value.activateUITheme(SDSettings.darkUITheme, SDSettings.stdBackColor, SDSettings.stdForeColor);

                sy = ui_value.Height;
                ui_value.Location = new Point(x + index * sx, y + index * sy);

                ui_value.uiColor = SDUI_ColorFactory.CF.nextColor();

                uiTargetValues.Add(ui_value);
                ui_value.suppressEvents = false; // built: the row takes input from now on
                index++;
            }            
        }

        public void evaluateTargetValues()
        {
            foreach (SDUI_TargetValue ui_v in uiTargetValues)
            {
                // The target is evaluated before the row shows its current value, so the display
                // reflects the new result.
                ui_v.sdV.SDEvaluateTarget();                                
                ui_v.showCurrentValue();
            }
        }
        /// <summary>
        /// Redisplays each row without re-evaluating it.
        /// </summary>
        public void showCurrentTargetValues()
        {
            foreach (SDUI_TargetValue ui_v in uiTargetValues)
            {                
                ui_v.showCurrentValue();
            }
        }

        protected void utv_Activated(object sender, EventArgs e)
        {
        }

    }





    
}
