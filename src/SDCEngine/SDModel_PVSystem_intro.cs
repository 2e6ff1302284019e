/*
 * Sets up an introductory photovoltaic model over a yearly time axis. Nine inputs describe panels,
 * site sunshine, roof orientation, prices and yearly degradation. Eleven targets turn these into
 * yearly production, an accumulated energy total and a price per kWh. The constructor runs init,
 * which calls the base init, names a header image, adds the description, then the inputs and
 * targets. Roof angle and slope shrink the site's sunshine hours through a polynomial rate,
 * capacity decays by a fixed factor per step of t, and their product gives yearly kWh. A stock
 * value sums that production, and the installation price divided by that sum gives the
 * self-creation price.
 */
using System;

namespace SDCEngine
{
    public class SDModel_PVSystem_intro: SDModel
    {
        public SDModel_PVSystem_intro()
        {
            this.init();
        }

        protected void init()
        {
            // Same base init shape as the business model: title, language label, SDTime.ThisYear,
            // and the count 30 with SDTimeUnit.years. The formulas below index time with t.
            init("Photovoltaic System - Intro - PV amortization", "English", SDTime.ThisYear, 30, SDTimeUnit.years);
            // Only a file name is stored here. Nothing else in this class uses it.
            uiHeaderFilename = "header_PVSystem_intro_1280x200.jpg";

            addModelDescription( "The PV System Model simulates the amortisation of photovoltaic panels on your house roof." + Environment.NewLine + Environment.NewLine +

            "This is an introductory model for everyone new to the topic of Photovoltaic Systems." + Environment.NewLine +
            "It simply calculates the installation price of your PV System from the components given, over time." + Environment.NewLine +
            Environment.NewLine +
            "Apart from that, it is also capable of calculating the price of Electricity as generated." + Environment.NewLine +
            "Herefore, it divides the PV System installation price (in €) by the Energy (in kWh), generated over time." + Environment.NewLine +
            Environment.NewLine +
            "In a typical scenario, the Net Price for selling energy to the Network is much lower than the Net Price" + Environment.NewLine +
            "for buying energy from the Network Supplier at night. Fewer panels, more relative Net Profit." + Environment.NewLine +
            Environment.NewLine +
            "The Photovoltaic System product contains more complex simulations, including TCO, RoI and" + Environment.NewLine +
            "a realistic estimation of Prosumer Network Electricity Trading revenues."
            );

            // Formulas refer to inputs as i_ plus the name run together, for example
            // i_SinglePanelPower, and that spelling has to match for a formula to reach the input.
            sdInputValues.Add(new SDInputValue("Single Panel Power", 250, "Wp", "The Installed Capacity of a single Photovoltaic Panel, in Watt peak (Wp). \n" +
                                                                                "The Watt peak value is the optimum of a panel's production at full sunshine (100%), assuming an optimal roof degree of 30% towards the sun, and the full productivity of a brand-new PV System."));
            sdInputValues.Add(new SDInputValue("Sunshine Hours per Year", 1000, "h/year", "The average Sunshine Hours per Year for your village or town. \n" +
                                                                                "You can find good values in Wikipedia. Should your village not be listed, take the next town's value for an estimate. \n" +
                                                                                "In the northern hemisphere (Europe, Russia, China, USA), this should be roughly 700 to 1200 hours of effective full sunshine, per year."));
            // Used as a plain multiplier in both Installed Capacity and the installation price. A
            // fractional count such as 0.5 for a shaded panel therefore also halves that panel's
            // share of the price.
            sdInputValues.Add(new SDInputValue("Number of Panels", 20, "Nr", "The number of Photovoltaic Panels installed on your roof. \n" +
                                                                                "In this calculation model, all panels are considered of equal capacity and sun direction. \n" +
                                                                                "If you are going to operate on multiple roofs, use average values here, or do a separate calculation for each roof. \n" +
                                                                                "In case you've got any shadowed panels during the day, rather count these as 0.5 panels, each. In the worst case, a shadowed panel may reduce production of the whole PV System."));

            sdInputValues.Add(new SDInputValue("Panel Price", 250, "€", "The price of a single PV Panel, including sales tax (VAT or MwSt, depending on your country's conditions). \n" +
                                                                                "As a 'Prosumer' (energy consumer who is also producing), check whether you can operate as a Small Business owner, and therefore be saved from VAT for self-consumed goods."));
            // Enters only the installation price, as a one-off amount added once to the panel
            // cost.
            sdInputValues.Add(new SDInputValue("Inverter and Parts, Price", 1000, "€", "The price of your Network Electricity converter. Since your PV Panels will be producing 12V or 24V DC voltage, \n" +
                                                                                        "while your network supplier would supply you with 120V or 240V voltage, the Inverter will convert the DC production into the right voltage. \n" +
                                                                                        "There are various, optimized models available, allowing e.g. for insular, network independent operation of your PV system. The latter is especially going to be attractive in combination with Batteries. \n" +
                                                                                        "For an estimation, divide (PV Panel price * Nr of PV Panels) by 8 for a simple inverter's price, and divide by 4 for a first class inverter which supports batteries and insular operation, later."));
            sdInputValues.Add(new SDInputValue("Installation", 1500, "€", "The price of Installation on your roof, including worker's cost, electrician's cost \n" +
                                                                                "but excluding PV Panel price, Inverter Price, Batteries, Cables, and other small parts, as these are calculated separately."));
            // Feeds only the first factor of Effective Sunshine Rate per Year. Nothing here clamps
            // it to the 0 to 180 range named in its unit.
            sdInputValues.Add(new SDInputValue("Angle to South", 0, "0°..180°", "The angle of your house roof towards Sunshine - North, East, West, South. In the northern hemisphere (Europe, Russia, China, India, Canada, USA), \n" +
                                                                                "enter 0° for South, 45° for South-East or South-West, 90° for East/West, and 180° for North (maximum allowed value). \n" +
                                                                                "For people from the southern hemisphere (Australia, South Africa): you have to enter angles towards North, then you'll get comparable results."));
            // Feeds only the second factor of Effective Sunshine Rate per Year, as its offset from
            // 30°.
            sdInputValues.Add(new SDInputValue("Slope of Roof", 45, "0°..90°", "The slope (angle) of your roof towards horizon. Allowed values range from 0° for a horizontal roof, to 90° for attaching the PV panels to your vertical walls. \n" +
                                                                                "For a typical, standard house with a diagonal roof, enter 45°, with 30° being the theoretical optimum at least within central Europe, Russia, or USA. \n" +
                                                                                "For people from the southern hemisphere of the earth: values are basically the same here, assuming you put your panels on the sunny side, naturally...  \n" +
                                                                                "You'll see that an angle between 30° and 45° doesn't really change much. We use a common mix calculation here, respecting a Summer-to-Winter difference in the Sun's angle towards your roof. \n" +
                                                                                "However, even if you'd put your panel on the northern side of your roof (180°), efficiency would be down to 30%. There's always reflected light on the north side, and the sun moves over the horizon during the day."));
            // Given in percent and applied as a compounding factor (1 - loss/100) per step of t in
            // Effective Remaining Capacity, Rate.
            sdInputValues.Add(new SDInputValue("Capacity Loss per Year", 1, "%", "The estimated loss of capacity, per year of operation of your PV System. As with all outside components, a PV System degenerates slightly from snow, rain, dust, pollen, or leafs over time. \n" +
                                                                                "Be sure that no shadow could fall on your panels during the day, and clean them about once a year. \n" +
                                                                                "If you got shadowing, ask your PV supplier for relevance, and enter an effective PV Panel production capacity, above."));



            // With the defaults, 250 € / 250 Wp = 1 €/W. A panel power of 0 makes the divisor 0.
            sdTargetValues.Add( new SDTargetValue("PV Panel, Price per Watt",              "i_PanelPrice / i_SinglePanelPower",                                            "€/W",   false, "This is simply the Price of your Panel, divided by the maximum generated Power. \n" +
                                                                                                                                                "While PV Panels are getting cheaper in cheaper, in the past years, even the external Sales Price has gone even below 1 Euro per Watt peak."));
            // Mirrors the input under the T_ prefix. The input and the target share a display
            // name, and the formulas tell them apart only by prefix.
            sdTargetValues.Add( new SDTargetValue("Sunshine Hours per Year",               "i_SunshineHoursPerYear",                                                       "h/year",false, "The original Sunshine Hours per Year just as given for your village or town. \n" +
                                                                                                                                                "This Target is identical to the Input Value of the same name, just showing the value here."));

            // Reading ^ as a power, the rate is the angle factor times the slope factor, divided
            // by 100; each factor is 100 at angle 0 and slope 30. With the defaults (angle 0,
            // slope 45), the first factor is 100 and the second is 100 − 0.01375 × 225 + 0.000075
            // × 3375 = 97.159375, so the rate is about 97.16%. Angle 90 gives about 81.37 and
            // angle 180 about 27.57 for the first factor; slope 0 gives 85.6 and slope 90 gives
            // 66.7 for the second.
            sdTargetValues.Add( new SDTargetValue("Effective Sunshine Rate per Year",      "(100 - 0.0000387 * i_AngleToSouth^3 + 0.000000146 * i_AngleToSouth^4) * (100 - 0.01375*(i_SlopeOfRoof-30)^2+0.000075*(i_SlopeOfRoof-30)^3) / 100",
                                                                                                                                                                           "%",     false, "The Effective Sunshine Rate per Year incorporates the Slope of your roof, and its Angle towards south, substracted from 100% for optimal conditions."));




            // Uses the constructor overload without the boolean flag. With the defaults, 1000 ×
            // 97.159375 / 100 ≈ 971.6 h.
            sdTargetValues.Add( new SDTargetValue("Effective Sunshine Hours per Year",     "i_SunshineHoursPerYear * T_EffectiveSunshineRatePerYear / 100",                "h",     "The total Sunshine Hours per Year, multiplied with the effective sunshine rate, as available for PV Energy Production. It will consider roof Slope and Angle towards South."));

            // With the defaults, 20 × 250 = 5000 Wp.
            sdTargetValues.Add( new SDTargetValue("Installed Capacity",                    "i_NumberOfPanels * i_SinglePanelPower",                                        "Wp",    false, "The Installed Capacity, equivalent to the theoretical maximum of PV Electricity Power Production at full sunshine. Simply the Single Panel Power, multiplied by the Number of Panels."));
            // Compounds the yearly loss. At 1%, the rate is 100 at t = 0, 99 at t = 1 and about
            // 90.44 at t = 10.
            sdTargetValues.Add( new SDTargetValue("Effective Remaining Capacity, Rate",    "(1 - i_CapacityLossPerYear/100) ^ t * 100",                                    "%",     false, "The Effective Remaining Capacity Rate, or productivity rate, of your PV System. This value reflects the repeated Capacity Losses per Year, altogether."));
            // With the defaults, 5000 × 99 / 100 = 4950 Wp at t = 1.
            sdTargetValues.Add( new SDTargetValue("Effective Available Capacity",          "T_InstalledCapacity * T_EffectiveRemainingCapacityRate/100",                   "Wp",    false, "The Effective Available Capacity, calculated from Installed Capacity and Evective Capacity Rate. This is really the production capacity you've got, including degeneration and capacity loss of your PV System, over time."));
            // Divides by 1000 to go from Wp to kW before multiplying by hours, which gives kWh. At
            // t = 0 this is 5000/1000 × 971.6 ≈ 4858 kWh, and at t = 1 about 4809 kWh.
            sdTargetValues.Add( new SDTargetValue("Effective Yearly PV Production",        "T_EffectiveAvailableCapacity/1000 * T_EffectiveSunshineHoursPerYear",          "kWh/year",    false, "The Effective Yearly Power Production of your PV System, \n" +
                                                                                                                                               "including Capacity Loss over time, effective Sunshine Hours, Roof Slope, and Angle towards South of your PV System."));

            // Does not depend on t. With the defaults, 250 × 20 + 1000 + 1500 = 7500 €.
            sdTargetValues.Add( new SDTargetValue("Total PV System Installation Price",    "i_PanelPrice * i_NumberOfPanels + i_InverterAndPartsPrice + i_Installation",   "€",     false, "This is the Total Price of your original PV System Installation, including PV Panels, Inverter, and Installation cost. \n" +
                                                                                                                                                "This value does not incorporate any Trading losses as a Prosumer. See Total PV System Cost of Ownership (TCO) for this."));
            // Referenced elsewhere with the S_ prefix, as S_TotalPVEnergyProduction. Through [t-1]
            // it is fed the previous step's production, so the amount added at t = 1 is the t = 0
            // production of about 4858 kWh.
            sdTargetValues.Add( (SDTargetValue) new SDStockValue(  "Total PV Energy Production","T_EffectiveYearlyPVProduction[t-1]",                                       "kWh",    false, "The total amount of your PV System's Electricity Power Production, over time. \n" +
                                                                                                                                                "Note that this is declared as being a Stock Value. A Stock Value will sum up all arriving values over time. Therefore, start value will be 0, and you'll see first year's value for t=1."));

            // Multiplies by 100 to turn € per kWh into ct per kWh, and divides by the accumulated
            // stock, which is 0 at the start. At t = 1, 7500 × 100 / 4858 ≈ 154.4 ct/kWh, and the
            // figure drops as production keeps adding up. This is the only target in this model
            // with the flag set to true.
            sdTargetValues.Add( new SDTargetValue("PV System, Self Creation Price",        "T_TotalPVSystemInstallationPrice * 100 / S_TotalPVEnergyProduction",           "ct/kWh",    true, "A simple Self Creation Price calculation, as explained by PV sales people so many times. They simply take divide your PV System Installation Price by the Total amount of your PV System's Energy Production. \n" +
                                                                                                                                                "As you may know, you'll get a really good price after 20 years, here. Typically, simple self creation price is less than half the Supply Network Electricity price. Still, keep in mind that this is a theoretical amortisation value. \n" +
                                                                                                                                                "In practice, you'll be allowed to sell all your self-produced Electricity with a regulated price. See EffectivePVSystemSelfCreationPrice for the real price you'll get, including Network Electricity Trading."));


        }

    }
}
