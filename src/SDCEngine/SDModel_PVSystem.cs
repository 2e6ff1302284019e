/*
 * Builds a photovoltaic prosumer cost model on top of SDModel. The constructor runs init, which
 * sets the base model's title, language, start time and a 30-step yearly horizon, then registers
 * input values and target formulas. Formulas are strings that name other values by a prefix (i_
 * for inputs, T_ for targets, S_ for stock values) followed by the label with each word
 * capitalized and spaces and punctuation dropped. Inputs feed production estimates, which feed
 * self-consumption, trading volumes and money flows, which in turn feed ownership cost, profit and
 * ROI against a network-only baseline. Those formula strings, not C# code, carry the dependency
 * chain, so renaming a label breaks every formula that spells it.
 */
using System;
using System.Linq;
using System.Security.Cryptography;

namespace SDCEngine
{
    /// <summary>
    /// Declares no fields of its own; everything init fills (uiHeaderFilename, sdInputValues,
    /// sdTargetValues) comes from SDModel.
    /// </summary>
    public class SDModel_PVSystem :SDModel
    {
        /// <summary>
        /// Constructing the model is enough to populate it, since the constructor runs init
        /// immediately and callers need no further setup call.
        /// </summary>
        public SDModel_PVSystem(){
            init();
        }

        /// <summary>
        /// The call just below resolves by its five arguments to the base class's init overload. It
        /// runs before any value is added, so title, language, the SDTime.ThisYear start and the
        /// 30-step yearly horizon are set first.
        /// </summary>
        protected void init(){
            
            init("Photovoltaic System - Prosumer - Network Electricity Trading", "English", SDTime.ThisYear, 30, SDTimeUnit.years);
            
            uiHeaderFilename = "header_PVSystem_1280x200.jpg";

            // The description is joined with Environment.NewLine, so its line breaks follow the
            // platform convention rather than the "\n" used inside the input and target help
            // texts.
            addModelDescription("The PV System Model simulates the amortisation of photovoltaic panels on your house roof." + System.Environment.NewLine +
                                    System.Environment.NewLine +
                                    "We simulate not only the amortisation of your self-produced electricity, but try to give you" + System.Environment.NewLine +
                                    "a realistic scenario, including your profits and losses as a 'Prosumer'. A consumer who is" + System.Environment.NewLine +
                                    "producing energy now, a bit like a future 'free energy market' player, selling per App." + System.Environment.NewLine +
                                    System.Environment.NewLine +
                                    "You'll see that it is not that easy to generate profits from Network Electricity Trading, as it seems." + System.Environment.NewLine +
                                    System.Environment.NewLine +
                                    "In a typical scenario, the Net Price for selling energy to the Network is much lower than the Net Price" + System.Environment.NewLine +
                                    "for buying energy from the Network Supplier at night. Fewer panels, more Net relative Profit." + System.Environment.NewLine +
                                    System.Environment.NewLine +
                                    "To negotiate feed-in prices with your Network Supplier, remember you're The Driver. There are Batteries." + System.Environment.NewLine +
                                    "As usual, all Input Parameters can be changed over time: start from a rising Net Price (2%/year) scenario.");
            
            // Each SDInputValue gets a label, a default, a unit string and help text; the label,
            // reduced to i_SinglePanelPower and so on, is how formulas below reach the value. With
            // the 250 € panel price, this 250 Wp default gives a price per watt of 1 €/W.
            sdInputValues.Add(new SDInputValue("Single Panel Power", 250, "Wp", "The Installed Capacity of a single Photovoltaic Panel, in Watt peak (Wp). \n" +
"The Watt peak value is the optimum of a panel's production at full sunshine (100%), assuming an optimal roof degree of 30% towards the sun, and the full productivity of a brand-new PV System."));
// This 1000 h is the raw figure; it reaches production only after scaling by the roof orientation
// factor in Effective Sunshine Hours per Year.
sdInputValues.Add(new SDInputValue("Sunshine Hours per Year", 1000, "h/year", "The average Sunshine Hours per Year for your village or town. \n" +
"You can find good values in Wikipedia. Should your village not be listed, take the next town's value for an estimate. \n" +
"In the northern hemisphere (Europe, Russia, China, USA), this should be roughly 700 to 1200 hours of effective full sunshine, per year."));
// The panel count is a plain number in every formula, so a fractional entry such as 0.5 for a
// shaded panel flows straight into both installed capacity and installation price.
sdInputValues.Add(new SDInputValue("Number of Panels", 20, "Nr", "The number of Photovoltaic Panels installed on your roof. \n" +
"In this calculation model, all panels are considered of equal capacity and sun direction. \n" +
"If you are going to operate on multiple roofs, use average values here, or do a separate calculation for each roof. \n" +
"In case you've got any shadowed panels during the day, rather count these as 0.5 panels, each. In the worst case, a shadowed panel may reduce production of the whole PV System."));
 
// Price per single panel; Total PV System Installation Price multiplies it by the panel count, so
// with defaults 20 × 250 = 5000 € of the 7500 € total.
sdInputValues.Add(new SDInputValue("Panel Price", 250, "€", "The price of a single PV Panel, including sales tax (VAT or MwSt, depending on your country's conditions). \n" +
"As a 'Prosumer' (energy consumer who is also producing), check whether you can operate as a Small Business owner, and therefore be saved from VAT for self-consumed goods."));

// Flat amount added once to the installation price, independent of panel count; the divide-by-8
// rule in its text is advice only and nothing here computes it.
sdInputValues.Add(new SDInputValue("Inverter and Parts, Price", 1000, "€", "The price of your Network Electricity converter. Since your PV Panels will be producing 12V or 24V DC voltage, \n" +
"while your network supplier would supply you with 120V or 240V voltage, the Inverter will convert the DC production into the right voltage. \n"+
"There are various, optimized models available, allowing e.g. for insular, network independent operation of your PV system. The latter is especially going to be attractive in combination with Batteries. \n" +
"For an estimation, divide (PV Panel price * Nr of PV Panels) by 8 for a simple inverter's price, and divide by 4 for a first class inverter which supports batteries and insular operation, later."));

// Another flat one-off amount; with the defaults the installation total is 5000 + 1000 + 1500 =
// 7500 €.
sdInputValues.Add(new SDInputValue("Installation", 1500, "€", "The price of Installation on your roof, including worker's cost, electrician's cost \n" +
"but excluding PV Panel price, Inverter Price, Batteries, Cables, and other small parts, as these are calculated separately."));

// The angle enters as a quartic factor: at 0° it is 100, at 90° about 100 − 28.21 + 9.58 = 81.37,
// at 180° about 100 − 225.70 + 153.27 = 27.57.
sdInputValues.Add(new SDInputValue("Angle to South", 0, "0°..180°", "The angle of your house roof towards Sunshine - North, East, West, South. In the northern hemisphere (Europe, Russia, China, India, Canada, USA), \n" +
"enter 0° for South, 45° for South-East or South-West, 90° for East/West, and 180° for North (maximum allowed value). \n" +
"For people from the southern hemisphere (Australia, South Africa): you have to enter angles towards North, then you'll get comparable results."));



// Slope enters relative to 30°: at 30° the factor is 100, at the default 45° it is 100 − 0.01375 ×
// 225 + 0.000075 × 3375 ≈ 97.16.
sdInputValues.Add(new SDInputValue("Slope of Roof", 45, "0°..90°","The slope (angle) of your roof towards horizon. Allowed values range from 0° for a horizontal roof, to 90° for attaching the PV panels to your vertical walls. \n"+
"For a typical, standard house with a diagonal roof, enter 45°, with 30° being the theoretical optimum at least within central Europe, Russia, or USA. \n"+
"For people from the southern hemisphere of the earth: values are basically the same here, assuming you put your panels on the sunny side, naturally...  \n"+
"You'll see that an angle between 30° and 45° doesn't really change much. We use a common mix calculation here, respecting a Summer-to-Winter difference in the Sun's angle towards your roof. \n" +
"However, even if you'd put your panel on the northern side of your roof (180°), efficiency would be down to 30%. There's always reflected light on the north side, and the sun moves over the horizon during the day."));

// Given in percent and compounded per time step in Effective Remaining Capacity, Rate: 1% yields
// 99% after one step and 0.99^10 ≈ 90.44% after ten.
sdInputValues.Add(new SDInputValue("Capacity Loss per Year", 1, "%", "The estimated loss of capacity, per year of operation of your PV System. As with all outside components, a PV System degenerates slightly from snow, rain, dust, pollen, or leafs over time. \n" +
"Be sure that no shadow could fall on your panels during the day, and clean them about once a year. \n" +
"If you got shadowing, ask your PV supplier for relevance, and enter an effective PV Panel production capacity, above."));


// Enters the TCO formula as t × (maintenance + 12 × monthly basic), so the 100 € default adds 100
// € per simulated year.
sdInputValues.Add(new SDInputValue("Maintenance cost per Year",100,"€", "The average Maintenance Cost Per Year, Insurance, Repairs, in €/year. This value actually depends pretty much on yourself. \n" +
"    1.) you can clean your PV System yourself, on a monthly basis. This way, it's free, considering you got a cloth, water, and a ladder. \n" +
"As for insurance and repairs, we actually recommend to simply save the money on a bank saving account. This way, if the PV System doesn't break down, you win all the money at no cost. \n" +
"    2.) it also depends on your country. In India, for example, we got a pretty dry country at times. There is dust, which can reduce electricity gain. \n" +
"      according to Arjun Mehta, a well-known PV expert from India/Germany, this could be up to 5% per month, so cleaning is most important. \n"+
"    3.) in first-world countries with oceanic climate, like Central Western Europe, there could still be leaves, pollen, chalk, snow rims, etc. \n"+
"      we tried to cover that in the Capacity loss per year value, estimating long-term yearly cleaning cost. \n"+
"As a recommendation try to keep both Capacity loss per year, and Maintenance Cost per Year in Balance. \n"+
"\n"+
"In case you are unsure, we recommend to start from the given values. Concentrate on Input Valules you know, like Nr of Panels (size of your roof), and ask an expert if you want or find this important."));

// The monthly fee appears on both sides of the comparison: 12 × 7.5 = 90 € per year in the
// network-only cost, and again inside the TCO term.
sdInputValues.Add(new SDInputValue("Net Price, monthly basic", 7.5, "€/month","The basic, standard cost of your Network Supplier's electricity contract, in Euro per month. \n" +
"We assume here you've got a contract with a fixed, monthly rate, that does not depend on the amount of power you consume. \n" +
"These values are used mainly to calculate the standard, effective Network Electricity Price as being a dependent customer. \n" +
"Then, we take this effective price over 20, 25 or 30 years, and set it in relation to the PV System's total owner cost."));

// In ct/kWh, so every formula divides it by 100 to get euros; it prices both the network-only
// baseline and the energy still bought with a PV system.
sdInputValues.Add(new SDInputValue("Net Price, kWh, buying", 27.5, "ct/kWh", "The standard cost of your Network Supplier's electricity contract, in Cent per kWh. \n" +
"This value is used to calculate a comparative price of network dependency over time (20, 25 or 30 years). \n"+
"We also assume that whenever you have to buy additional electricity, e.g. during the night (whenever your consumption exceeds production), you will be charged this price. \n"+
"Finally, take into account that the Network Electricity Price may also be rising! Even if Renewable Power Production will lead to an overall excess of surplus energy throughout Summertime, \n"+
"there's still a need for the rebuilding of Network Infrastructure, e.g. surplus-energy stable Transformators. Be sure they'll charge us for it. Assuming an increase of 2.5% per every year, will increasy your PV System's profitability by far."));

// Also ct/kWh and divided by 100 in Electricity, feed-in Profit; with the defaults a fed-in kWh
// earns 12.5 ct while a bought kWh costs 27.5 ct.
sdInputValues.Add(new SDInputValue("Net Price, kWh, selling", 12.5, "ct/kWh","The estimated or regulated production price at which your Network Supplier will buy any excess electricity youre producing.  \n" +
"In heavily regulated countries like Germany, there is something like a renewable energy law ('EEG') that will determine and guarantee that price for you. \n"+
"In countries allowing a 'free energy market', this price really depends on market conditions, or your negotiation with your local Network and Power Supplier. \n"+
"Remember that as being an Energy Producer, you'll get by far not as good as price as they charge you for buying energy from them.  \n"+
"In Germany, there are piloting companies who declare a virtual power pland and connect lots of PV, Wind and Biogas customers in a more fair, independent prosumer energy market, sharing revenues with each other."));

// Read by the buy-in volume, the network-only yearly cost, the effective network price and the
// autarky rate.
sdInputValues.Add(new SDInputValue("Yearly Household Consumption", 4500,"kWh/year", "The average Yearly Electricity Consumption of your Household. \n" +
"Note that you may well adapt your consumption over time, e.g. when expecting children (additional consumers). \n" +
"These will actually rise your profit here, as they will increase your self consumption rate. \n" +
"In such cases, you'll have to enter any additional power consumption by using the Detail Input Panel, or take a rough estimate."));

// The default 0 acts as the switch value: the self-consumption rate target passes this input as
// the first argument of ifpositive, and its help text expects 0 to select the capacity-based
// estimate instead of the measured ratio.
sdInputValues.Add(new SDInputValue("Self-produced Power Consumption", 0, "kWh/year", "Your self-produced Electricity Consumption. If you've got a PV System already, this is the value from your feed-in Counter, in kWh, at the end of the year. \n" +
"We've developed an automatic algorithm that will roughly estimate your Self Consumption Rate from your Total Yearly Production, \n" +
"the average yearly Household Consumption of a 4-person family, and the statistical average Electricity Power Usage profile per Standard Household, the so-called H0 profile. \n" +
"The resulting value should be typically around 30% of consumption. However, your Self-produced Powere Consumption rate will be the higher, the more people live in your household (under-supply). \n" +
"The self-consumption rate of a PV System with using a Battery could be as high as 80% though, so that's really where the battery generates profit from. \n" +
"\n" +
"If you are calculating a new PV System, or are unsure abou this value, enter >> 0 << here, and the calculation will be automatic. It should fit for the standard household (1 ... 20 kWp)."));


// With defaults 250 € / 250 Wp = 1 €/W. The fourth argument false is shared by most targets; only
// the TCO and the total network-dependent cost pass true.
sdTargetValues.Add(new SDTargetValue("PV Panel, Price per Watt","i_PanelPrice / i_SinglePanelPower", "€/W",false,"This is simply the Price of your Panel, divided by the maximum generated Power. \n"+
"While PV Panels are getting cheaper in cheaper, in the past years, even the external Sales Price has gone even below 1 Euro per Watt peak."));

// Echoes the input unchanged so it can appear among the targets.
sdTargetValues.Add(new SDTargetValue("Sunshine Hours per Year","i_SunshineHoursPerYear","h/year",false,"The original Sunshine Hours per Year just as given for your village or town. \n" +
"This Target is identical to the Input Value of the same name, just showing the value here."));

// Product of two percentage factors divided by 100, so the result stays a percentage. At the
// defaults (0°, 45°) it is 100 × 97.16 / 100 ≈ 97.16%.
sdTargetValues.Add(new SDTargetValue("Effective Sunshine Rate per Year","(100 - 0.0000387 * i_AngleToSouth^3 + 0.000000146 * i_AngleToSouth^4) * (100 - 0.01375*(i_SlopeOfRoof-30)^2+0.000075*(i_SlopeOfRoof-30)^3) / 100","%",false,
"The Effective Sunshine Rate per Year incorporates the Slope of your roof, and its Angle towards south, substracted from 100% for optimal conditions."));

// 1000 h × 97.16 / 100 ≈ 971.6 effective hours with defaults. This registration uses the
// SDTargetValue overload without the boolean argument.
sdTargetValues.Add(new SDTargetValue("Effective Sunshine Hours per Year", "i_SunshineHoursPerYear * T_EffectiveSunshineRatePerYear / 100", "h", "The total Sunshine Hours per Year, multiplied with the effective sunshine rate, as available for PV Energy Production. It will consider roof Slope and Angle towards South."));

// 20 × 250 = 5000 Wp with the defaults; this stays fixed over time, and ageing is applied
// separately.
sdTargetValues.Add(new SDTargetValue("Installed Capacity","i_NumberOfPanels * i_SinglePanelPower","Wp",false,
"The Installed Capacity, equivalent to the theoretical maximum of PV Electricity Power Production at full sunshine. Simply the Single Panel Power, multiplied by the Number of Panels."));

// t is the simulation step, so the rate is 100% at t = 0 and shrinks geometrically; a loss of 0
// keeps it at 100 throughout.
sdTargetValues.Add(new SDTargetValue("Effective Remaining Capacity, Rate", "(1 - i_CapacityLossPerYear/100) ^ t * 100", "%", false, "The Effective Remaining Capacity Rate, or productivity rate, of your PV System. This value reflects the repeated Capacity Losses per Year, altogether."));

// Turns the percentage back into a fraction; at t = 1 with defaults, 5000 × 99 / 100 = 4950 Wp.
sdTargetValues.Add(new SDTargetValue("Effective Available Capacity", "T_InstalledCapacity * T_EffectiveRemainingCapacityRate/100", "Wp", false,"The Effective Available Capacity, calculated from Installed Capacity and Evective Capacity Rate. This is really the production capacity you've got, including degeneration and capacity loss of your PV System, over time."));



// Divides by 1000 to turn Wp into kWp, then multiplies by hours to get kWh: at t = 0, 5 × 971.6 ≈
// 4858 kWh per year.
sdTargetValues.Add(new SDTargetValue("Effective Yearly PV Production","T_EffectiveAvailableCapacity/1000 * T_EffectiveSunshineHoursPerYear", "kWh/year", false,
"The Effective Yearly Power Production of your PV System, \n"+
"including Capacity Loss over time, effective Sunshine Hours, Roof Slope, and Angle towards South of your PV System."));

// Refers to the self-consumption rate registered further down, so the list is not in dependency
// order. With the estimated rate of about 26.4% at 5 kWp, 4858 × 0.264 ≈ 1282 kWh are used on
// site.
sdTargetValues.Add(new SDTargetValue("Yearly Self-consumed PV Power","T_EffectiveYearlyPVProduction * T_PVSystemSelfConsumptionRate/100","kWh/year",false,
        "The self-consumed PV Power in a year. This value will be calculated from your PV System Self Consumption Rate. \n" +
        "A typical PV System will have a gaussian distribution curve of Energy Production every day. Like a small hill, with the maxium generated electricity at noon. \n" +
        "However, in a typical household, you wouldn't plug in additional components as the energy produces. Instead, you keep using your inventar as you like, or adjust slightly. \n" +
        "So your fridge will keep consuming over night, when there's no production. As well, you'll have surplus energy to sell, whenever your production exceeds this moment's consumption. \n"+
        "Your Inverter will take care of either automatically feeding that Surplus Energy back into the Supplier Network, or store it in your Battery."));

// Complement of the self-consumed share: 4858 × (1 − 0.264) ≈ 3576 kWh fed in with the defaults at
// t = 0.
sdTargetValues.Add(new SDTargetValue("Electricity, feed-in Volume", "T_EffectiveYearlyPVProduction * (1 - T_PVSystemSelfConsumptionRate/100)", "kWh/year", false, "The accumulated amount of Electricity you keep feeding into the Supplier's Network when there is surplus production throughout one year. \n"+
	"This Value is derived from your yearly PV Energy Production, multiplied by your Self-Consumption Rate."));

// Consumption minus self-consumed PV energy: 4500 − 1282 ≈ 3218 kWh. Nothing clamps the result, so
// a self-consumption above household consumption gives a negative volume and cost.
sdTargetValues.Add(new SDTargetValue("Electricity, buy-in Volume", "i_YearlyHouseholdConsumption - T_EffectiveYearlyPVProduction * T_PVSystemSelfConsumptionRate/100", "kWh/year", false, 
        "The accumulated amount of Electricity you still have to buy from your Network Supplier in times of inferior Power Production. \n"+
        "This Value is derived from your Yearly Household Consumption, minus your Yearly Self Consumption. So it's really everything else you need. \n"+
        "Beware though that even with a PV System of overall surplus production, there are always time when your System is not producing! \n"+
        "For an Autarky Rate of 100%, you'd need a ridiculously oversized battery here, with 1000 kWh (or more) storage capacity for the Winter. \n"+
        "You could view at this from the point that you have got exactly the same problem that we face for renewable energy production in general, in the near future. \n" +
        "For most parts of the year, like, from March to October as a minimum, we're going to face huge amounts of surplus energy for everyone. \n" +
        "However, for some cold, foggy, rainy or snowy December days, with few sunlight and wind, we'll be reactivating old, thrown-away Coal Burners to provide a large Network Backup Battery. \n" +
        "At Example Labs, we call this the upcoming 'Age of Intelligent Excess' - no need to excuse for operating your air conditioning in summertime, anymore. You're doing something good to your Network here..."));

// Volume times selling price, divided by 100 to convert cents: 3576 × 12.5 / 100 ≈ 447 € per year.
sdTargetValues.Add(new SDTargetValue("Electricity, feed-in Profit","T_ElectricityFeedInVolume * i_NetPriceKWhSelling/100","€/year",false,
        "The accumulation of all the surplus Electricity Sales when you keep feeding surplus production into the Supplier Network over a year. \n"+
        "As well, this will depend on your country's regulation, so it might be a guaranteed price ('EEG' in Germany), the price you've negotiated with your supplier, or a 'Free Energy Market' price, should such markets be arising in the near future."));

// Same cent-to-euro conversion, applied to the volume first: 3218 / 100 × 27.5 ≈ 885 € per year.
sdTargetValues.Add(new SDTargetValue("Electricity, buy-in Cost", "T_ElectricityBuyInVolume/100 * i_NetPriceKWhBuying", "€/year", false,
        "The accumulation of all the Energy you still have to buy from your Network Supplier over the year. \n"+
        "As you can see, they give us a really bad deal, here. You have to buy at full-price in the night, while selling at a low, regulated producer price at daytime. \n"+
        "The details of regulation will vary from country to country, but, don't expect to make any real bargain here. \n"+
        "In most countries, they'll take your surplus energy, at a low price, and the Network Supplier also has a few costs to build a properly decentralized network of the future."));

// With the defaults, 447 − 885 ≈ −438 € per year. The value is negative here, and the subtraction
// in the TCO turns it into an added cost.
sdTargetValues.Add(new SDTargetValue("Electricity Trading, Net Profit","T_ElectricityFeedInProfit - T_ElectricityBuyInCost","€/year",false,
        "So this is your 'Prosumer' Electricity feed-in Profit minus buy-in Cost. We made it a Net Profit, but you'll rarely be able to really earn something here. \n" +
        "In effect, when considering the total cost of your PV System, you'll have to add all additional trading losses to your original installation cost, over time. \n" + 
        "Should you ever see a positive value here (e.g. by applying a small Battery to your PV System): Congratulations, you're a real PV Profiteur! - we recommend this for the true optimist."));

// An SDStockValue placed in the target list; its formula reads the previous step's yearly net
// profit through [t-1], and the TCO reaches it with the S_ prefix.
sdTargetValues.Add(new SDStockValue("Total Electricity Trading, Net Profit","T_ElectricityTradingNetProfit[t-1]","€",false,
        "Your total 'Prosumer' Electricity feed-in Profit, minus buy-in Cost (start of simulation: 0, then accumulating over time). Unless you've got massive over-production, you'll rarely be able to earn something here. \n" +
        "This is because you'll get a bad price for selling, and the standard price for buying. In effect, when considering the total cost of your PV System, you'll have to add all additional trading losses to your original installation cost, over time. \n" +
        "Should you ever see a positive value here (e.g. by applying a good Battery to your PV System): Congratulations, now you're a real PV Profiteur! - we recommend this Target for the true optimist or entrepreneur."));

// One-off sum with no t term, so it is constant over time: 250 × 20 + 1000 + 1500 = 7500 € by
// default.
sdTargetValues.Add(new SDTargetValue("Total PV System Installation Price","i_PanelPrice * i_NumberOfPanels + i_InverterAndPartsPrice + i_Installation","€",false,
        "This is the Total Price of your original PV System Installation, including PV Panels, Inverter, and Installation cost. \n" +
        "This value does not incorporate any Trading losses as a Prosumer. See Total PV System Cost of Ownership (TCO) for this."));

// Starts at the installation price, adds maintenance and the monthly basic fee for each step, and
// subtracts accumulated trading profit, so trading losses raise it. At t = 1, leaving trading
// aside, 7500 + 100 + 90 = 7690 €.
sdTargetValues.Add(new SDTargetValue("Total PV System Cost of Ownership (TCO)", "T_TotalPVSystemInstallationPrice  + t * (i_MaintenanceCostPerYear + 12 * i_NetPriceMonthlyBasic) - S_TotalElectricityTradingNetProfit", "€", true, "The Total Cost of Ownership (TCO) of your original PV System Installation, including any additional costs from Energy Trading. \n" + "Should you ever be able to make additional Net Profits from Trading: in this case, your Total Cost will be lowering over time. \n" + "Keep in mind that if everyone in the world would buy PV Panels now, then, in 20 years, whenever there's sunshine, we'll have so much Electricity \n" + "that every single household will have got too much energy, so noone can sell to anyone. With Photovoltaic System, you can solve this funny logical 'riddle' in a very simple way: \n" + "just activate this curve with the Total Network-dependent Electricity Cost. From the year where the two lines cross each other, you're gonna make profit for the rest of your Photovoltaic System's life."));



// Lagged sum of yearly production; the self creation price below uses it as its divisor.
sdTargetValues.Add(new SDStockValue("Total PV Energy Production", "T_EffectiveYearlyPVProduction[t-1]", "kWh", false,
        "The total amount of your PV System's Electricity Power Production, over time. \n" +
        "Note that this is declared as being a Stock Value. A Stock Value will sum up all arriving values over time. Therefore, start value will be 0, and you'll see first year's value for t=1."));

// The [t-1] index is applied to an input here, so a household consumption that changes over time
// is summed step by step rather than one value repeated.
sdTargetValues.Add(new SDStockValue("Total Household Electricity Consumption", "i_YearlyHouseholdConsumption[t-1]", "kWh", false, 
        "The Total Electricity Consumption of your Household, accumulated over time. \n" +
        "It directly sums up your Household Consumption input value. Being a Stock value, this will start from 0, and you'll see the first year's consumption for t=1. \n" +
        "Ever thought about getting another child? - let energy consumption raise (saturate) by 25% over time, and your total consumption will still be calculated into all formulas, correctly."));

// Multiplies by 100 to give cents per kWh; it leaves out maintenance, fees and trading, which the
// TCO includes.
sdTargetValues.Add(new SDTargetValue("PV System, Self Creation Price", "T_TotalPVSystemInstallationPrice * 100 / S_TotalPVEnergyProduction", "ct/kWh", false,
"A simple Self Creation Price calculation, as explained by PV sales people so many times. They simply take divide your PV System Installation Price by the Total amount of your PV System's Energy Production. \n" +
"As you may know, you'll get a really good price after 20 years, here. Typically, simple self creation price is less than half the Supply Network Electricity price. Still, keep in mind that this is a theoretical amortisation value. \n"+
"In practice, you'll be allowed to sell all your self-produced Electricity with a regulated price. See EffectivePVSystemSelfCreationPrice for the real price you'll get, including Network Electricity Trading."));


// Yearly cost times 100 over consumption: 1327.5 × 100 / 4500 = 29.5 ct/kWh with defaults, above
// the 27.5 ct unit price because the monthly fee is spread over every kWh.
sdTargetValues.Add(new SDTargetValue("Effective Yearly Network Electricity Price", "T_YearlyNetworkDependentElectricityCost * 100 / i_YearlyHouseholdConsumption", "ct/kWh", false,
"The average price you'll have to pay when being an Electricity Network-dependent Customer. \n" +
"We are adding up the Base Price for 12 months, then add the Volume Price per kWh, there you go. \n" +
"As you can see, they make you pay a little more than what you think."));


sdTargetValues.Add(new SDTargetValue("Yearly Network-dependent Electricity Cost", "12 * i_NetPriceMonthlyBasic + i_NetPriceKWhBuying/100 * i_YearlyHouseholdConsumption", "€/year", false,
"Your Cost as being a poor, dependent Network Electricity customer, every single year without a PV System. \n" + 
"In case you're using this software to just look at the expected amortization of a new PV System, this is the Yearly Cost you're facing, as it is now."));

// Sums the baseline yearly cost with the same [t-1] lag as the other stocks, so it and the TCO
// advance step by step together; it is the other of the two targets passing true.
sdTargetValues.Add(new SDStockValue("Total Network-dependent Electricity Cost", "T_YearlyNetworkDependentElectricityCost[t-1]", "€", true,
 "Your Cost as being a poor, dependent Network Electricity customer, all the years without a PV System. \n" +
 "In case you're using this software to just look at the expected amortization of a new PV System, this is accumulating the Total Cost you're facing."));


// ifpositive gets three arguments: the input, the measured ratio of self-consumption to production
// in percent, and an eighth-degree polynomial in effective available capacity expressed in kWp. At
// 5 kWp the polynomial gives about 100 + 0.013 − 0.082 − 0.341 + 2.422 + 7.875 − 76.25 + 184.4 −
// 191.65 ≈ 26.4%. Because capacity shrinks each step, the estimated rate changes over time.
sdTargetValues.Add(new SDTargetValue("PV System, Self Consumption Rate", "ifpositive( i_SelfProducedPowerConsumption, 100 * i_SelfProducedPowerConsumption / T_EffectiveYearlyPVProduction, 100 + 0.000000033*(T_EffectiveAvailableCapacity/1000)^8-0.00000105*(T_EffectiveAvailableCapacity/1000)^7-0.0000218*(T_EffectiveAvailableCapacity/1000)^6+0.000775*(T_EffectiveAvailableCapacity/1000)^5+0.0126*(T_EffectiveAvailableCapacity/1000)^4-0.61*(T_EffectiveAvailableCapacity/1000)^3+7.376*(T_EffectiveAvailableCapacity/1000)^2-38.33*(T_EffectiveAvailableCapacity/1000))", "%",false,
        "This Target Value will calculate your PV System's yearly Self Produced Power Consumption in relation to the effective yearly PV Power Production. \n" +
        "However, if you enter 0 for the Self-produced Power Consumption Input Value, we'll estimate this value for you from the Effective Available Capacity. \n" +
        "The formula used gives a first indication for 4-person standard household PV-Systems of various size, up to 20 kWp. \n" +
        "The Self Consumption Rate of a PV System will be highest for very small PV Systems (1 panel). \n"+
        "These will always suffer from under-production, but they'll also consume nearly every Watt of self produced electricity."));


// A rate in percent times production over consumption stays a percentage: 26.4 × 4858 / 4500 ≈
// 28.5% with the defaults.
sdTargetValues.Add(new SDTargetValue("PV System, Autarky Rate","T_PVSystemSelfConsumptionRate * T_EffectiveYearlyPVProduction / i_YearlyHouseholdConsumption","%",false,
        "The Autarky Rate sounds similar to the Self Consumption Rate, but it's got a different measure. \n" +
        "The Autarky Rate of a PV System is the Self-produced Energy Consumption in relation to your Yearly Household Consumption. \n" +
        "So if you'd ever reach a value of 100%, you could cut your Network Power Lines in live happily in self supply, so this is really your percentage of Network independency. \n"+
        "In contrast, the Self Consumption Rate is the amount of Self-Consumed Energy in relation to your PV System's Yearly Production. \n"+
        "So this relates your self consumption to your production, while the Autarky Rate relates your self consumption to total consumption, to your needs."));

// Uses the relative net profit registered further down; since both it and the TCO change every
// step, the ROI is a running ratio rather than a fixed figure.
sdTargetValues.Add(new SDTargetValue("PV System, Return on Invest (ROI)", "(T_PVSystemRelativeNetProfit * 100 / T_TotalPVSystemCostOfOwnershipTCO)", "%", false,
"The overall Return on Investment (ROI) of your PV System. \n" +
"This is calculated by dividing the Relative Net Profit by the Total Investment, i.e. the Total Cost of PV System Ownership as being a Prosumer. \n"+
"Note that the profitability shown here is the overall ROI in %, so it's not yet divided by total runtime in years."));

// Same ratio as the overall ROI, divided again by the step count t.
sdTargetValues.Add(new SDTargetValue("PV System, Return on Invest per Year", "(T_PVSystemRelativeNetProfit * 100 / T_TotalPVSystemCostOfOwnershipTCO) / t", "%/year", false,
"The yearly Return on Investment (ROI) of your PV System. \n" +
"This is calculated by dividing the Relative Net Profit by the Total Investment, i.e. the Total Cost of PV System Ownership as being a Prosumer, then divided by years of runtime."));


// Same difference as the relative net profit, spread evenly over t steps.
sdTargetValues.Add(new SDTargetValue("PV System, Relative Net Profit per Year", "(S_TotalNetworkDependentElectricityCost - T_TotalPVSystemCostOfOwnershipTCO) / t", "€", false,
"The Relative Net Profit is an estimation of the money you'll really earn over time, here. \n"+
"This is of course based on the assumption that you would have to buy your electricity from the Network Supplier, in any case. \n"+
"So we calculate the relative Net Profit of your PV System by substracting the Total System Cost, including Electricity Trading, from the Total Cost you'd have being a dependent Network Electricity buyer without a PV System. \n" +
"As you can see, we offer a simulation period of 30 years. In theory, a PV System is based on the Photoelectric Effect itself, and so it will continue to operate even longer. \n"+
"However, your panels will need refurbishing after some time, so we think it's probably cheaper to let it run 3-4 more years, and buy a brand-new one in 2050."));

// Network-only total minus TCO. It turns positive once the accumulated baseline cost has overtaken
// the PV system's cost, the point where the two curves flagged true cross.
sdTargetValues.Add(new SDTargetValue("PV System, Relative Net Profit", "S_TotalNetworkDependentElectricityCost - T_TotalPVSystemCostOfOwnershipTCO","€",false,
"The Relative Net Profit is an estimation of the money you'll really earn over time, here. \n" +
"This is of course based on the assumption that you would have to buy your electricity from the Network Supplier, in any case. \n"+
"So we calculate the relative Net Profit of your PV System by substracting the Total System Cost, including Electricity Trading, from the Total Cost you'd have being a dependent Network Electricity buyer without a PV System. \n" +
"As you can see, we offer a simulation period of 30 years. In theory, a PV System is based on the Photoelectric Effect itself, and so it will continue to operate even longer. \n"+
"However, your panels will need refurbishing after some time, so we think it's probably cheaper to let it run 3-4 more years, and buy a brand-new one in 2050."));


        }

    }
}
