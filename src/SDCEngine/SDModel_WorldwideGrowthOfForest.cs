using System;

namespace SDCEngine
{
	public class SDModel_WorldwideGrowthOfForest : SDModel
	{
		public SDModel_WorldwideGrowthOfForest ()
		{
			init();
		}

		protected void init()
		{
			// define common information like title, language, start time, number of years
			// also the header image for this app
			init( "21st century worldwide growth of Forest", "English", new DateTime(2000,1,1), 48, SDTimeUnit.years );
			uiHeaderFilename = "header_WorldwideGrowthofForest_1280x200.jpg";

			// define model description
			this.addModelDescription( "This simulation allows you to estimate the natural growth of Forest, driven from fossile energy CO2.\r\n\r\nStarting from Stone/Brown Coal, Natural Gas and Crude Oil Ressources, we cover delivery and consumption.\r\nThen, we focus on resulting CO2 in the atmosphere, as well as global Rain Clouds and avg. Temperature.\r\nFinally, we cover Forest by continent. From the Greenhouse effect, we conclude the worldwide growth of Forest.\r\n\r\nAs you can imagine, there's thousands of open ends and further influences.\r\nFrom our perspective, this is a starting point. Enter values of your own belief, check what follos from that.\r\nYou're invited to send feedback, or work on and extend the Formula System yourself in Perfect Desire.\r\n\r\nFree Promo Codes for Perfect Desire are hidden in the Bright Sprout and Roadmap Competiton on Twitter.\r\nCheck @sample_earth_app and @sample_square_app from the Application's earth and square icons. Pay with a Tweet!" );

			// define input values
			sdInputValues.Add( new SDInputValue( "Stone Coal, Delivery", "bn t/year", 7.15, "The yearly worldwide Stone Coal delivery or consumption, in billion metric tons per year. \n\nAccording to Wikipedia, this number has slightly risen from 3 billion t/year in 1980, to 7 billion t/year in 2014. \nSource:  https://de.wikipedia.org/wiki/Kohle/Tabellen_und_Grafiken") );
			sdInputValues.Add( new SDInputValue( "Brown Coal, Delivery", "bn t/year", 1.02, "The yearly worldwide Brown Coal delivery or consumption, in billion metric tons per year. \n\nAccording to Wikipedia, this number has slightly risen from 0.890 billion t/year in 1980, to 1.024 billion t/year in 2014. \nSource:  https://de.wikipedia.org/wiki/Kohle/Tabellen_und_Grafiken") );
			sdInputValues.Add( new SDInputValue( "Natural Gas, Delivery", "bn t/year", 3.4, "The worldwide Natural Gas delivery or consumption, in billion metric tons per year. \nSource:  https://de.wikipedia.org/wiki/Erdgas" ) );
			sdInputValues.Add( new SDInputValue( "Crude Oil, Delivery", "bn t/year", 4.2, "The worldwide Crude Oil delivery or consumption, in billion metric tons per year. \nSource:  https://de.wikipedia.org/wiki/Erd%C3%B6l" ) );

			sdInputValues.Add( new SDInputValue( "Stone Coal, World Reserves", "bn t", 700, SDMode.up, "The worldwide Stone Coal Reserves, in billion metric tons. \n\nAccording to Wikipedia, this refers to the reasonably mineable Stone Coal Reserves on Earth, altogether, where reasonably means feasible under today's technology and market conditions. \nThis number is estimated to rise still by about 1% per year (100% over 100 years). We therefore recommend to let it rise up, or saturate as you prefer. \nThe theoretically, either proven or geolocially estimated or probable natural Stone Coal Ressources on Earth are estimated to be up to 16000 billion tons, though. \nSource:  https://de.wikipedia.org/wiki/Kohle/Tabellen_und_Grafiken" ) );
			sdInputValues.Add( new SDInputValue( "Brown Coal, World Reserves", "bn t", 280, SDMode.up, "The worldwide Brown Coal Reserve, in billion metric tons. \n\nAccording to Wikipedia, this refers to the reasonably mineable Brown Coal Reserves on Earth, altogether, where reasonably means feasible under today's technology and market conditions. \nThis number is estimated to rise still by about 1% per year (100% over 100 years). We therefore recommend to let it rise up, or saturate as you prefer. \nThe theoretically, either proven or geolocially estimated or probable natural Brown Coal Ressources on Earth are estimated to be up to 4400 billion tons, though. \nSource:  https://de.wikipedia.org/wiki/Kohle/Tabellen_und_Grafiken" ) );
			sdInputValues.Add( new SDInputValue( "Natural Gas, World Reserves", "bn t", 180, SDMode.up, "The worldwide Natural Gas Reserve, in billion metric tons. \n\nAccording to Wikipedia, this refers to the reasonably deliverable Natural Gas Reserves on Earth, altogether including all kinds of derivates, where reasonably means feasible under today's technology and market conditions. \nThis number is estimated to rise still by about 1% per year (100% over 100 years). We therefore recommend to let it rise up, or saturate as you prefer. \n\nSource:  https://en.wikipedia.org/wiki/Natural_gas" ) );
			sdInputValues.Add( new SDInputValue( "Crude Oil, World Reserves", "bn t", 220, SDMode.up, "The estimated worldwide Crude Oil Reserves, in billion metric tons. \n\nAccording to Wikipedia, this estimates the total sum of proven reserves around the world, resonably deliverable under today's technology and market conditions. \nThis number is estimated to rise still by about 1% per year. We therefore recommend to let it rise up (100% over 100 years), or saturate as you prefer. \n\nSource:  https://en.wikipedia.org/wiki/List_of_countries_by_proven_oil_reserves" ) );

			sdInputValues.Add( new SDInputValue( "Stone Coal, Energy efficiency", "kWh/kg", 7.5, "The average amount of Energy produced by 1 kg Stone Coal, when burned. \nSource:  https://en.wikipedia.org/wiki/Greenhouse_gas#Relative_CO2_emission_from_various_fuels" ) );
			sdInputValues.Add( new SDInputValue( "Brown Coal, Energy efficiency", "kWh/kg", 5, "The average amount of Energy produced by 1 kg Brown Coal, when burned. \nSource:  https://de.wikipedia.org/wiki/Braunkohle" ) );
			sdInputValues.Add( new SDInputValue( "Natural Gas, Energy efficiency", "kWh/kg", 15, "The average amount of Energy produced by 1 kg Natural Gas, when burned. \nSource:  https://en.wikipedia.org/wiki/Natural_gas" ) );
			sdInputValues.Add( new SDInputValue( "Crude Oil, Energy efficiency", "kWh/kg", 12, "The average amount of Energy produced by 1 kg Crude Oil, when burned. \nSource:  https://en.wikipedia.org/wiki/Energy_density" ) );

			sdInputValues.Add( new SDInputValue( "Stone Coal, CO2 Production", "kg/kWh", 0.35, "The average CO2 Production of Stone Coal, in kilogram, for producing 1 kWh of Energy. \nSource:  https://en.wikipedia.org/wiki/Greenhouse_gas#Relative_CO2_emission_from_various_fuels" ) );
			sdInputValues.Add( new SDInputValue( "Brown Coal, CO2 Production", "kg/kWh", 0.33, "The average CO2 Production of Brown Coal, in kilogram, for producing 1 kWh of Energy. \nSource:  https://de.wikipedia.org/wiki/Braunkohle" ) );
			sdInputValues.Add( new SDInputValue( "Natural Gas, CO2 Production", "kg/kWh", 0.25, "The average CO2 Production from Natural Gas in kilogram for producing 1 kWh of Energy. \nSource:  https://de.wikipedia.org/wiki/Gas-und-Dampf-Kombikraftwerk" ) );
			sdInputValues.Add( new SDInputValue( "Crude Oil, CO2 Production", "kg/kWh", 0.45, "The average CO2 Production from Crude Oil in kilogram for producing 1 kWh of Energy. \nSource:  https://de.wikipedia.org/wiki/Gas-und-Dampf-Kombikraftwerk" ) );
			sdInputValues.Add( new SDInputValue( "Crude Oil, percentage burned", "%", 75, "The percentage of Crude Oil which is burned in House Oil Heating, in form of Diesel, Fuel or Gasoline, or converted to CO2 by similar means." ) );

			sdInputValues.Add( new SDInputValue( "CO2 in Atmosphere, mass", "bn t", 3000, "The mass of CO2 in world's atmosphere, in billion metric tons. \nSource:  https://en.wikipedia.org/wiki/Carbon_dioxide_in_Earth%27s_atmosphere" ) );
			sdInputValues.Add( new SDInputValue( "CO2 in Atmosphere, density", "ppm", 400, "The concentration of CO2 in world's atmosphere, in ppm (parts per million). \nSource:  https://en.wikipedia.org/wiki/Carbon_dioxide" ) );
			sdInputValues.Add( new SDInputValue( "CO2 in Atmosphere, dissolved", "%/year", 0.5, "The relative part of CO2 which is dissolved in water, assimilated by Forests and Greenland, or reduced by other means, in percent per year. \nSource:  https://de.wikipedia.org/wiki/Kohlenstoffdioxid_in_der_Erdatmosph%C3%A4re" ) );
			sdInputValues.Add( new SDInputValue( "World Temperature, rise", "°C/year", 0.05, "The average rise of world's temperature, in degree Celsius per year. \nLook how many interdependencies and missing pieces we've got in this simple calculation model! \nNo wonder Scientists around the world have failed in predicting this, exactly. \nWe make it available as an Input Value. Adjust and see for yourself." ) );
			sdInputValues.Add( new SDInputValue( "Rain Clouds in Atmosphere, mass", "bn t/year", 500000, "The mass of Clouds, resulting from evaporated Water of World's Oceans, in billion metric tons per year. \nSource:  https://en.wikipedia.org/wiki/Earth_rainfall_climatology" ) );

			sdInputValues.Add( new SDInputValue( "Forest, North America", "km²", 9100000, "The initial Forest area in North America." ) );
			sdInputValues.Add( new SDInputValue( "Forest, South America", "km²", 8240000, "The initial Forest area in South America." ) );
			sdInputValues.Add( new SDInputValue( "Forest, Russia", "km²", 8150000, "The initial Forest area in Russia. This includes the European and Asian (mainly Siberia) part of Russia." ) );
			sdInputValues.Add( new SDInputValue( "Forest, South Asia", "km²", 5700000, "The initial Forest area in Asia (w/o Russia). This describes Asia from Near East (Turkey) to Papua New Guinea." ) );
			sdInputValues.Add( new SDInputValue( "Forest, Europe", "km²", 2040000, "The initial Forest area in Europe (w/o Russia)." ) );
			sdInputValues.Add( new SDInputValue( "Forest, Africa", "km²", 7270000, "The initial Forest area in Africa." ) );
			sdInputValues.Add( new SDInputValue( "Forest, Australia and New Zealand", "km²", 1600000, "The initial Forest area in Australia and New Zealand." ) );

			// define target values
			// here's a special type of target value, the Stock: it accumulates the value over time, as a direct support function
			sdTargetValues.Add( (SDTargetValue) new SDStockValue( "Stone Coal, accumulated delivery", "i_StoneCoalDelivery", "bn t", false, "The accumulated delivery of Stone Coal over time, in billion metric tons." ) );
			sdTargetValues.Add( (SDTargetValue) new SDStockValue( "Brown Coal, accumulated delivery", "i_BrownCoalDelivery", "bn t", false, "The accumulated delivery of Brown Coal over time, in billion metric tons." ) );
			sdTargetValues.Add( (SDTargetValue) new SDStockValue( "Natural Gas, accumulated delivery", "i_NaturalGasDelivery", "bn t", false, "The accumulated delivery of Natural Gas over time, in billion metric tons." ) );
			sdTargetValues.Add( (SDTargetValue) new SDStockValue( "Crude Oil, accumulated delivery", "i_CrudeOilDelivery", "bn t", false, "The accumulated delivery of Crude Oil over time, in billion metric tons." ) );

			// the following reserve calculations count down the initial reserves over time, by subtracting their accumulated delivery

			// remaining world stone coal reserves (max, so we never get negative values during simulation)
			sdTargetValues.Add( new SDTargetValue( "Stone Coal, Remaining Reserves", "max( i_StoneCoalWorldReserves - S_StoneCoalAccumulatedDelivery, 0 )", "bn t", false, "The remaining Stone Coal World Reserves, as a difference from Reserves and accumulated yearly Delivery. \nIn case you'd like to estimate growing (additionaly found) resources, let the corresponding Input Value rise over time." ) );
			// same for brown coal
			sdTargetValues.Add( new SDTargetValue( "Brown Coal, Remaining Reserves", "max( i_BrownCoalWorldReserves - S_BrownCoalAccumulatedDelivery, 0 )", "bn t", false, "The remaining Brown Coal World Reserves, as a difference from Reserves and accumulated yearly Delivery. \nIn case you'd like to estimate growing (additionaly found) resources, let the corresponding Input Value rise over time." ) );
			// same for natural gas
			sdTargetValues.Add( new SDTargetValue( "Natural Gas, Remaining Reserves", "max( i_NaturalGasWorldReserves - S_NaturalGasAccumulatedDelivery, 0 )", "bn t", false, "The remaining Natural Gas World Reserves, as a difference from Reserves and accumulated yearly Delivery. \nIn case you'd like to estimate growing (additionaly found) resources, let the corresponding Input Value rise over time." ) );
			// same for crude oil
			sdTargetValues.Add( new SDTargetValue( "Crude Oil, Remaining Reserves", "max( i_CrudeOilWorldReserves - S_CrudeOilAccumulatedDelivery, 0 )", "bn t", false, "The remaining Crude Oil World Reserves, as a difference from Reserves and accumulated yearly Delivery. \nIn case you'd like to estimate growing (additionaly found) resources, let the corresponding Input Value rise over time." ) );

			// yearly CO2 is zero once the remaining reserves are used up
			sdTargetValues.Add( new SDTargetValue( "Yearly CO2 from Stone Coal", "ifzero( T_StoneCoalRemainingReserves, 0, i_StoneCoalDelivery ) * i_StoneCoalEnergyEfficiency * i_StoneCoalCO2Production", "bn t/year", false, "The mass of Yearly CO2, produced from Stone Coal. \nThis is calculated from the Mass of Stone Coal delivered, multiplied by its Energy efficiency, multiplied by the resulting CO2 generation." ) );
			sdTargetValues.Add( new SDTargetValue( "Yearly CO2 from Brown Coal", "ifzero( T_BrownCoalRemainingReserves, 0, i_BrownCoalDelivery ) * i_BrownCoalEnergyEfficiency * i_BrownCoalCO2Production", "bn t/year", false, "The mass of Yearly CO2, produced from Brown Coal. \nThis is calculated from the Mass of Brown Coal delivered, multiplied by its Energy efficiency, multiplied by the resulting CO2 generation." ) );
			sdTargetValues.Add( new SDTargetValue( "Yearly CO2 from Natural Gas", "ifzero( T_NaturalGasRemainingReserves, 0, i_NaturalGasDelivery ) * i_NaturalGasEnergyEfficiency * i_NaturalGasCO2Production", "bn t/year", false, "The mass of Yearly CO2, produced from Natural Gas. \nThis is calculated from the Mass of Natural Gas delivered, multiplied by its Energy efficiency, multiplied by the resulting CO2 generation." ) );
			// crude oil is additionally multiplied by its percentage burned
			sdTargetValues.Add( new SDTargetValue( "Yearly CO2 from Crude Oil", "ifzero( T_CrudeOilRemainingReserves, 0, i_CrudeOilDelivery) * i_CrudeOilEnergyEfficiency * i_CrudeOilCO2Production * i_CrudeOilPercentageBurned/100", "bn t/year", false, "The mass of Yearly CO2, produced from Crude Oil. \nThis is calculated from the Mass of Stone Coal delivered, multiplied by its Energy efficiency, multiplied by the resulting CO2 generation. \nFinally, the result is multiplied with an additional 'Crude Oil, percentage burned' parameter, as Oil is also used for producing plastic and other synthetic materials." ) );
			// adding up from above
			sdTargetValues.Add( new SDTargetValue( "Yearly CO2 from Fossile Ressources", "T_YearlyCO2FromStoneCoal + T_YearlyCO2FromBrownCoal + T_YearlyCO2FromNaturalGas + T_YearlyCO2FromCrudeOil", "bn t/year", false, "The mass of Yearly CO2, produced from Fossile Ressources. Sum of CO2 produced from burning Stone Coal, Brown Coal, Natural Gas, and Crude Oil." ) );
			// now we accumulate this value with a stock on yearly CO2 level
			sdTargetValues.Add( (SDTargetValue) new SDStockValue( "Sum of CO2 from Fossile Ressources", "T_YearlyCO2FromFossileRessources", "bn t", false, "The mass of CO2, collected from Fossile Ressources over time." ) );

			// our additional CO2 ressources is what we have left in Reserves, * times a factor for CO2 per Energy unit (burning), to estimate our Growth potential
			// note how we use Chemistry knowledge, to fine-tune calculations: CO2 mass per * unit * C mass instead of CO2 mass per * unit * O2 *
			sdTargetValues.Add( new SDTargetValue( "CO2 Reserves from Fossile Energy", "T_StoneCoalRemainingReserves * 3.6 + T_BrownCoalRemainingReserves * 3.2 + T_NaturalGasRemainingReserves * 3.2 + T_CrudeOilRemainingReserves * 3.2", "bn t", false, "The equivalent CO2 mass created if we'd burn all remaining world fossile ressources. \nFrom Chemistry we know that this is roughly 3.6 times (44/12) the mass of pure Carbon, as 2 atoms of Oxygen are added. \nFor Stone Coal, which is almost pure Carbon, we take the factor 3.6. For all other ressources, we use a slightly reduced factor of 3.2 to calculate the mass of CO2 created." ) );

			// now we join the accumulated CO2 from fossile ressources with the CO2 present in our atmosphere,
			//  reduced by the dissolved percentage per year
			sdTargetValues.Add( new SDTargetValue( "CO2 in Atmosphere, mass", "(i_CO2InAtmosphereMass + S_SumOfCO2FromFossileRessources[t-1]) * ((100-i_CO2InAtmosphereDissolved)/100) ^ t", "bn t", false, "The Mass of CO2 in Earth's atmosphere in the current year, in billion metric tons." ) );

			// relative increase or decrease of CO2 in atmosphere (in %, by today, an increase percentage)
			// now, we assume that the increase of CO2 has an effect on worldwide growth of Forest (Plants, Grass etc.)
			//  and also a direct effect on Temperature increase *, resulting in more evaporation, therefore Cloud and Rainfall *
			//  whereas more CO2 is not pure and simple good for Earth, and may result in a Greenhouse heating effect towards Mars or even Venus atmosphere
			//  we just like the increase of green along the globe, which is the worbldwide effect of Forest Growth
			sdTargetValues.Add( new SDTargetValue( "CO2 in Atmosphere, total growth", "(T_CO2InAtmosphereMass / T_CO2InAtmosphereMass[0] - 1.0) * 100", "%", false, "The relative increase of CO2 in world's atmosphere, current Year compared to Start Year [0]." ) );

			// CO2 in atmosphere, ppm
			sdTargetValues.Add( new SDTargetValue( "CO2 in Atmosphere, ppm", "i_CO2InAtmosphereDensity * (1.0 + T_CO2InAtmosphereTotalGrowth/100)", "ppm", false, "The density of CO2 in our Atmosphere, in parts per million (ppm). \nThis is calculated from the initial Input Value 'CO2 in Atmosphere, density', multiplied by the relative growth of CO2 mass, as calcuated before." ) );

			// Temperature increase (stock)

			sdTargetValues.Add( (SDTargetValue) new SDStockValue( "World Temperature, rise", "i_WorldTemperatureRise[t-1]", "°C", false, "The accumulated rise World's average Temperature increase towards today." ) );

			// avg. Temperature
			sdTargetValues.Add( new SDTargetValue( "World Temperature, avg.", "14 + S_WorldTemperatureRise", "°C", false, "The average World Temperature, resulting from an initial assumption of 14 °C, plus the rise of World's Temperature, as calculated before. \nSource:  https://de.wikipedia.org/wiki/Globale_Erw%C3%A4rmung" ) );

			// relative Cloud and Rain increase

			// this * bad guessing * formula of Cloud, which somehow corresponds avg Temperature increase, is just a first clue to have yet another factor in
			//  calculating the net worldwide growth of Forest
			sdTargetValues.Add( new SDTargetValue( "Rain Clouds in Atmosphere, growth", "S_WorldTemperatureRise", "%", "As Science has not been able to predict worldwide Cloud and Rainfall behaviour, we make a simple assumption: \nA rise of avg. World Temperature by 1 °C should result in an additional evaporation of water by or around 1 %. \nIn case of uncertainty, it's always best to do a first assumption leading in the right direction. You're invited to review our approach and provide a better formula.  \nSource:  https://en.wikipedia.org/wiki/Earth_rainfall_climatology" ) );

			// Cloud and Rain ressources

			// water evaporation or Clouds in Atmosphere, mass
			// we add the current relative growth percentage to the initial value, again.
			sdTargetValues.Add( new SDTargetValue( "Rain Clouds in Atmosphere, mass", "i_RainCloudsInAtmosphereMass * (100 + T_RainCloudsInAtmosphereGrowth)/100", "bn t", false, "As Scientists have not been able to sufficiently predict worldwide Cloud and Rainfall behaviour, we make a simple assumption here: \nA rise of avg. World Temperature by 1 °C should result in an additional evaporation of water by 1 %. \nIn case of uncertainty, it's always best to do a simple assumption that could lead in the right direction. You're invited to think about it and provide a better formula.  \nSource:  https://en.wikipedia.org/wiki/Earth_rainfall_climatology" ) );

			// we could get into more detail here, by having a limited time range (evaporation at day, cooling at night) such as deserts, Sahara)
			//  but we don't in this simple model, as for example there's some regional percentage somewhere who can tell us Earth's annual rainfall went down by something
			sdTargetValues.Add( new SDTargetValue( "Yearly global Rain fall, mass", "T_RainCloudsInAtmosphereMass", "bn t/year", false, "We simply assume the Yearly global Rain Fall to be equivalent to the mass of water in Rain Clouds in the Atmosphere, per year. \nSource:  https://en.wikipedia.org/wiki/Earth_rainfall_climatology" ) );

			// and since we're at global rain fall now, we can get an average global Rain fal, for the "Worldwide Growth of Forest" factor, for example, in percent
			sdTargetValues.Add( new SDTargetValue( "Rain fall per area", "990 * T_YearlyGlobalRainFallMass / T_YearlyGlobalRainFallMass[0]", "mm", false, "The worldwide average Rain fall per area, measured in the size of a water stack, calculated from today's value (990 mm). \nWe assume its rise equivalent to the relative rise of worldwide Rainfall per year, in relation to the initial worldwide Rainfall per year. \nSource:  https://en.wikipedia.org/wiki/Earth_rainfall_climatology" ) );

			// Forest (Wiki: Continental totals and Country Rankings)

			// CO2 is only one of the relevant factors in our simple Model
			//  Wikipedia points to the greenhouse effect, which says you're allowed to multiply CO2 by 40% fertilization (for plants, such as Forest etc.), in CO2 rich environment only
			//  ther are a lot more factors, such as "C3 and C4 plants which have different treatment of Photosynthesis, and Rainfall"
			//  geographic differerences, soil, many desert regions... This is quite complex and our basic concept is to find some middle option.
			//   we assume an average of 40% (CO2), 60% (Rain)
			sdTargetValues.Add( new SDTargetValue( "Worldwide Growth of Forest", "T_CO2InAtmosphereTotalGrowth * 40/100 + T_RainCloudsInAtmosphereGrowth * 60/100", "%", "There are various fertilizing factors for Forests, Greenland and Plants. \nFor example, we separate between C3 and C4 plants, which have a different handling of Photosynthesis. \nAll in all, we assume a 40% effect of atmospheric CO2 rise, with an additional 60% effect of Rainfall rise, as a first suitable indicator for the Worldwide Growth of Forest percentage. \nThis means that if atmospheric CO2 would double from 400 ppm to 800 ppm (an optimal value for plants), and Rainfall would double as well, we'd see a 100% increase (40% + 60%) in worldwide growth of Forest. \nWikipedia says that growth of plants can be increased by 40% from CO2 fertilization in a Greenhouse, alone. Then, consider the many desert regions in the world. \nSo that's how we proceed in situations where a formula depends on many other complex parameters: check the formula's min and max value behaviour. \nIn this simulation, we haven't taken into consideration the human reaction on an increasing Worldwide Growth of Forest. But we are sure that in being humans, we'll find ways to handle this kind of luxury problem in due time.\nSource: https://de.wikipedia.org/wiki/Kohlenstoffdioxid-D%C3%BCngung" ) );

			// now we have our average percentage of Forest growth (which is quite tricky in itself), we can apply the Forest Area growth by region
			sdTargetValues.Add( new SDTargetValue( "Forest, North America", "i_ForestNorthAmerica * (100 + T_WorldwideGrowthOfForest) / 100", "km²", true, "The area of Forest in North America, resulting from its Input Value, multiplied by the simulation's Worldwide Growth of Forest percentage factor." ) );
			sdTargetValues.Add( new SDTargetValue( "Forest, South America", "i_ForestSouthAmerica * (100 + T_WorldwideGrowthOfForest) / 100", "km²", true, "The area of Forest in South America, resulting from its Input Value, multiplied by the simulation's Worldwide Growth of Forest percentage factor." ) );
			sdTargetValues.Add( new SDTargetValue( "Forest, Russia", "i_ForestRussia * (100 + T_WorldwideGrowthOfForest) / 100", "km²", true, "The area of Forest in Russia, resulting from its Input Value, multiplied by the simulation's Worldwide Growth of Forest percentage factor." ) );
			sdTargetValues.Add( new SDTargetValue( "Forest, South Asia", "i_ForestSouthAsia * (100 + T_WorldwideGrowthOfForest) / 100", "km²", true, "The area of Forest in South Asia (Asia w/o Russia), resulting from its Input Value, multiplied by the simulation's Worldwide Growth of Forest percentage factor." ) );
			sdTargetValues.Add( new SDTargetValue( "Forest, Europe", "i_ForestEurope * (100 + T_WorldwideGrowthOfForest) / 100", "km²", true, "The area of Forest in Europe (w/o Russia), resulting from its Input Value, multiplied by the simulation's Worldwide Growth of Forest percentage factor." ) );
			sdTargetValues.Add( new SDTargetValue( "Forest, Africa", "i_ForestAfrica * (100 + T_WorldwideGrowthOfForest) / 100", "km²", true, "The area of Forest in Africa, resulting from its Input Value, multiplied by the simulation's Worldwide Growth of Forest percentage factor." ) );
			sdTargetValues.Add( new SDTargetValue( "Forest, Australia and New Zealand", "i_ForestAustraliaAndNewZealand * (100 + T_WorldwideGrowthOfForest) / 100", "km²", true, "The area of Forest in Australia and New Zealand, resulting from its Input Value, multiplied by the simulation's Worldwide Growth of Forest percentage factor." ) );

			// so here is our worldwide growth of forest (an increasing trend)
			// Source:  https://en.wikipedia.org/wiki/List_of_countries_by_forest_area
			sdTargetValues.Add( new SDTargetValue( "Forest, World", "(T_ForestNorthAmerica + T_ForestSouthAmerica + T_ForestRussia + T_ForestEurope + T_ForestSouthAsia + T_ForestAfrica + T_ForestAustraliaAndNewZealand)", "km²", "The area of Forrest in the world in the current year. \nThe initial value has been deducted from Wikipedia's List of Countries by Forest. \nThe current value multiplies this by the relative Forest growth factor.\nSource:  https://en.wikipedia.org/wiki/List_of_countries_by_forest_area" ) );
		}
	}
}
