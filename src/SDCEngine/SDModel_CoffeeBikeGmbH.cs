/*
 * Sets up a German-language 48-month calculator for running coffee bikes. Inputs cover startup
 * cost, staff, wage, hours, fixed costs, tax and per-cup ingredient, fee and price figures.
 * Targets build from per-cup cost and margin up to daily revenue and profit, monthly cost items
 * and income, and two accumulated totals. The formulas use the same i_ and T_ naming as the app
 * model, plus S_ for reading a stock, and many of them refer to targets listed further down.
 */
namespace SDCEngine
{
    public class SDModel_CoffeeBikeGmbH : SDModel
    {
        public SDModel_CoffeeBikeGmbH()
        {
            init();
        }

        protected void init()
        {
            // The run length is 48, counted in months, starting from the current year.
            init("Coffee Bike Calculator", "German", SDTime.ThisYear, 48, SDTimeUnit.months);

            addModelDescription("Der Coffee-Bike Rechner - eine Spezialanfertigung für Gründer, die guten Kaffee zu schätzen wissen.\n");

            // coffee bike

            sdInputValues.Add(new SDInputValue("Coffee-Bike, Startkosten", 20000, "€"));
            // The bike count multiplies monthly hours and Kaffee-Umsatz, but the daily figures
            // below use i_Arbeitsstunden alone, so they describe a single bike.
            sdInputValues.Add(new SDInputValue("Coffee-Biker", 1, "Nr"));
            sdInputValues.Add(new SDInputValue("Bruttolohn", 10, "€/h"));
            sdInputValues.Add(new SDInputValue("Arbeitsstunden", 6, "h/d"));
            sdInputValues.Add(new SDInputValue("Arbeitstage", 20, "d/month"));
            sdInputValues.Add(new SDInputValue("Fixkosten", 750, "€/month"));
            sdInputValues.Add(new SDInputValue("Zusatzeinkommen", 0, "€/month"));
            sdInputValues.Add(new SDInputValue("MwSt", 10, "%"));

            sdInputValues.Add(new SDInputValue("Coffee -> Kaffeebohnen", 0.13, "€"));
            sdInputValues.Add(new SDInputValue("Coffee -> Milch, Zucker, ...", 0.11, "€"));
            sdInputValues.Add(new SDInputValue("Coffee -> Becher", 0.09, "€"));
            sdInputValues.Add(new SDInputValue("Coffee -> Franchise-Beitrag", 0.125, "€"));
            sdInputValues.Add(new SDInputValue("Coffee -> Marketing-Beitrag", 0.025, "€"));
            sdInputValues.Add(new SDInputValue("Coffee -> Verkaufspreis", 2.50, "€"));
            // The cups sold per hour scale every per-cup figure to a day (times 6 hours) or a
            // month (times Arbeitsstunden pro Monat).
            sdInputValues.Add(new SDInputValue("Coffee -> Verkauf pro Stunde", 30, "Stk/h"));

            sdTargetValues.Add(new SDStockValue("Gesamt-Umsatz Coffee-Bike", "T_KaffeeUmsatz", "€", false));
            sdTargetValues.Add(new SDStockValue("Gesamt-Einkommen Coffee-Bike", "T_VerfügbaresNettoEinkommen", "€", false));
            // Reads the accumulated income stock through its S_ name and subtracts the 20000
            // startup cost, so the result stays negative until that stock exceeds 20000.
            sdTargetValues.Add(new SDTargetValue("Gesamt-Amortisierung Coffee-Bike", "S_GesamtEinkommenCoffeeBike - i_CoffeeBikeStartkosten", "€", false));
            // With defaults, 450 * 20 * 1 = 9000 € per month.
            sdTargetValues.Add(new SDTargetValue("Kaffee-Umsatz", "T_UmsatzAmTag * i_Arbeitstage * i_CoffeeBiker", "€/Monat", true));

            sdTargetValues.Add(new SDTargetValue("Kaffeeverkauf Netto-Gewinn", "T_KaffeeUmsatz - T_GesamtkostenKaffeeverkauf", "€/Monat", true));
            // With defaults, 6372 + 0 - 750 = 5622 € per month.
            sdTargetValues.Add(new SDTargetValue("Verfügbares Netto-Einkommen", "T_KaffeeverkaufNettoGewinn + i_Zusatzeinkommen - i_Fixkosten", "€/Monat", true));
            sdTargetValues.Add(new SDTargetValue("Gesamtkosten inkl. Fixkosten", "T_GesamtkostenKaffeeverkauf + i_Fixkosten", "€/Monat", true));
            // With defaults, 468 + 396 + 324 + 450 + 90 + 900 = 2628 € per month; the wage is not
            // part of this sum.
            sdTargetValues.Add(new SDTargetValue("Gesamtkosten Kaffeeverkauf", "T_KaffeebohnenKosten + T_ZutatenkostenMilchZucker + T_Becherkosten + T_FranchiseBeitrag + T_MarketingBeitrag + T_Mehrwertsteuer", "€/Monat", true));
            // With defaults, 0.25 € tax per cup * 30 cups * 120 h = 900 € per month.
            sdTargetValues.Add(new SDTargetValue("Mehrwertsteuer", "T_CoffeeMwSt * i_CoffeeVerkaufProStunde * T_ArbeitsstundenProMonat", "€/Monat", true));
            sdTargetValues.Add(new SDTargetValue("Franchise-Beitrag", "i_CoffeeFranchiseBeitrag * i_CoffeeVerkaufProStunde * T_ArbeitsstundenProMonat", "€/Monat", false));
            sdTargetValues.Add(new SDTargetValue("Marketing-Beitrag", "i_CoffeeMarketingBeitrag * i_CoffeeVerkaufProStunde * T_ArbeitsstundenProMonat", "€/Monat", false));
            sdTargetValues.Add(new SDTargetValue("Kaffeebohnen-Kosten", "i_CoffeeKaffeebohnen * i_CoffeeVerkaufProStunde * T_ArbeitsstundenProMonat", "€/Monat", false));
            sdTargetValues.Add(new SDTargetValue("Zutatenkosten Milch, Zucker", "i_CoffeeMilchZucker * i_CoffeeVerkaufProStunde * T_ArbeitsstundenProMonat", "€/Monat", false));
            sdTargetValues.Add(new SDTargetValue("Becherkosten", "i_CoffeeBecher * i_CoffeeVerkaufProStunde * T_ArbeitsstundenProMonat", "€/Monat", false));


            // Subtracts the cost including wage from daily revenue: with defaults, 450 - 191.4 =
            // 258.6 € per day, against 318.6 without the wage.
            sdTargetValues.Add(new SDTargetValue("Reingewinn am Tag, inkl. Lohnkosten", "T_UmsatzAmTag - T_ProduktkostenAmTagInklMwStLohn", "€/Tag", false));
            sdTargetValues.Add(new SDTargetValue("Reingewinn am Tag", "T_UmsatzAmTag - T_ProduktkostenAmTagInklMwSt", "€/Tag", false));
            // With defaults, 2.50 * 30 * 6 = 450 € per day.
            sdTargetValues.Add(new SDTargetValue("Umsatz am Tag", "i_CoffeeVerkaufspreis * i_CoffeeVerkaufProStunde * i_Arbeitsstunden", "€/Tag", false));
            sdTargetValues.Add(new SDTargetValue("Produktkosten am Tag, inkl. MwSt, Lohn", "T_CoffeeProduktkostenInklMwStLohn * i_CoffeeVerkaufProStunde * i_Arbeitsstunden", "€/Tag", false));
            // With defaults, 1.4367 * 100 / 2.50 ≈ 57.5%; without the wage the margin is 1.77 *
            // 100 / 2.50 = 70.8%.
            sdTargetValues.Add(new SDTargetValue("Coffee - Gewinn-Marge, inkl. MwSt, Lohn", "T_CoffeeReingewinnInklMwStLohn * 100 / i_CoffeeVerkaufspreis", "%", false));
            sdTargetValues.Add(new SDTargetValue("Coffee - Reingewinn, inkl. MwSt, Lohn", "i_CoffeeVerkaufspreis - T_CoffeeProduktkostenInklMwStLohn", "€/Stk", false));
            // The hourly wage is spread over the cups sold in that hour: 0.73 + 10/30 ≈ 1.0633 €
            // per cup.
            sdTargetValues.Add(new SDTargetValue("Coffee - Produktkosten inkl. MwSt, Lohn", "T_CoffeeProduktkostenInklMwSt + i_Bruttolohn / i_CoffeeVerkaufProStunde", "€", false));

            sdTargetValues.Add(new SDTargetValue("Produktkosten am Tag, inkl. MwSt", "T_CoffeeProduktkostenInklMwSt * i_CoffeeVerkaufProStunde * i_Arbeitsstunden", "€/Tag", false));
            sdTargetValues.Add(new SDTargetValue("Coffee - Gewinn-Marge, inkl. MwSt", "T_CoffeeReingewinnInklMwSt * 100 / i_CoffeeVerkaufspreis", "%", false));
            sdTargetValues.Add(new SDTargetValue("Coffee - Reingewinn, inkl. MwSt", "i_CoffeeVerkaufspreis - T_CoffeeProduktkostenInklMwSt", "€/Stk", false));
            // With defaults, 0.48 + 0.25 = 0.73 € per cup.
            sdTargetValues.Add(new SDTargetValue("Coffee - Produktkosten inkl. MwSt", "T_CoffeeProduktkosten + T_CoffeeMwSt", "€", false));

            sdTargetValues.Add(new SDTargetValue("Produktkosten am Tag", "T_CoffeeProduktkosten * i_CoffeeVerkaufProStunde * i_Arbeitsstunden", "€/Tag", false));
            // With defaults, 0.13 + 0.11 + 0.09 + 0.125 + 0.025 = 0.48 € per cup.
            sdTargetValues.Add(new SDTargetValue("Coffee - Produktkosten", "i_CoffeeKaffeebohnen + i_CoffeeMilchZucker + i_CoffeeBecher + i_CoffeeFranchiseBeitrag + i_CoffeeMarketingBeitrag", "€", false));
            // The tax is taken as a share of the selling price: 2.50 * 10/100 = 0.25 € per cup.
            sdTargetValues.Add(new SDTargetValue("Coffee - MwSt.", "i_CoffeeVerkaufspreis * i_MwSt/100", "€/Stk", false));

            // With defaults, 120 h * 10 = 1200 € per month; no monthly cost or income formula
            // above refers to it.
            sdTargetValues.Add(new SDTargetValue("Coffee-Biker Gehalt", "T_ArbeitsstundenProMonat * i_Bruttolohn", "€/Monat", false));

            // With defaults, 1 * 6 * 20 = 120 hours per month, which scales all the monthly
            // per-cup cost items.
            sdTargetValues.Add(new SDTargetValue("Arbeitsstunden pro Monat", "i_CoffeeBiker * i_Arbeitsstunden * i_Arbeitstage", "h/Monat", false));
        }
    }
}
