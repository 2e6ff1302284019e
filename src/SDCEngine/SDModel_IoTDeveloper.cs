/*
 * Builds a monthly business simulation for selling a hardware device plus free promo items. It
 * fills the base model's input list with named defaults and its target list with formula strings.
 * Formulas name inputs as i_ identifiers and targets as T_ identifiers that read like the display
 * names without spaces or punctuation, so renaming an entry means renaming it in every formula
 * that uses it. Monthly visitors come from followers, search traffic and paid clicks, are cut to a
 * daily rate, pass two conversion rates into device sales, and end in revenue, cost and profit.
 * Nothing here evaluates the formulas; they are stored as text.
 */
using System;
using System.Linq;

namespace SDCEngine {
    public class SDModel_IoTDeveloper : SDModel {
        
        /// <summary>
        /// Each new instance fills itself in by running init, so callers need no separate setup
        /// step.
        /// </summary>
        public SDModel_IoTDeveloper() {
            init();
        }

        /// <summary>
        /// Calls the five-argument base overload first, then appends inputs and targets. Several
        /// formulas name targets that are only added further down, so the order of the Add calls is
        /// not the order of dependencies.
        /// </summary>
        protected void init() {

            // Passes the title, the language, a start at SDTime.ThisYear and 48 steps in months;
            // the daily-to-monthly factors of 30 below match this monthly step.
            init("Internet of Things developer", "English", SDTime.ThisYear, 48, SDTimeUnit.months);
            uiHeaderFilename = "header_IoTDeveloper_1280x200.jpg";

            // One description string joined with Environment.NewLine, so its line breaks follow
            // the running platform.
            addModelDescription("The IoT Developer represents a true 21st century Internet of Things Explorer:" + Environment.NewLine + 
                "In contrast to the App Developer, an Internet of Things developer got hardware to develop, also." + Environment.NewLine + 
                "The IoT device could e.g. be a small can that feeds your plant, depeding on weather conditions." + Environment.NewLine + 
                Environment.NewLine + 
                "It's so easy these days, to open a free Wordpress Website! Half an hour." + Environment.NewLine +
                "We've added the SocialMedia-driven aspect here. We follow people on SocialMedia to discuss its Value." + Environment.NewLine +
                "Automatic Website Visitor calculation is active if you set 'IoT Devices, Sold per Day' to >> 0 <<." + Environment.NewLine +
                Environment.NewLine +
                "IoT Developer is much about the reason for the Internet of Things. By increasing diversity, we contribute." + Environment.NewLine +
                "We provide increasing diversity in people's Homes. As control emerges, we start encrypting our devices." + Environment.NewLine +
                Environment.NewLine +
                "With our contribution, we're gonna make the International Network less controllable by any organisation."
                 );


            // All input values are per month where appropriate

            sdInputValues.Add(new SDInputValue(
                "Employees", 0, "Nr",
                "The number of Employees in your company. If you're on your own, you can also set it to 0, and live solely from the Net Profit of your company."
                ));

            // Used twice: in Single Employee Cost, and as the labor rate for a device's assembly
            // time when Employees is nonzero.
            sdInputValues.Add(new SDInputValue(
                "Salary, per hour", 7.5, "€/h",
                "The average hourly Salary of your Employees, including taxes (Gross Hourly Payment)."
                ));

            // Only used in Single Employee Cost: 7.5 €/h × 10 h × 20 d = 1500 € a month per
            // employee, which the default of 0 employees turns into 0.
            sdInputValues.Add(new SDInputValue(
                "Work hours", 10, "h/d",
                "The average Work Hours per Day in your company."
                ));

            sdInputValues.Add(new SDInputValue(
                "Work days", 20, "d/month",
                "The average Work Days per Month in your company."
                ));

            // Added once per month in Total Cost; none of the daily targets include it.
            sdInputValues.Add(new SDInputValue(
                "Fixed Cost", 100, "€/month",
                "Your monthly fixed costs: rent, insurance, rates, heating, electricity, water, and internet, altogether."
                ));

            // Added after both tax deductions in Net Income, so it is never taxed here; Daily Net
            // Income leaves it out.
            sdInputValues.Add(new SDInputValue(
                "Fixed Income", 0, "€/month",
                "If you got any funding, e.g. from your unemployment insurance, add it here. If you got a financial reserve, set free_steps mode, and add it for the first month only."
                ));

            // Divided by the per-click budget in Adword Clicks per Day: 1 / 0.1 = 10 clicks a day
            // with the defaults.
            sdInputValues.Add(new SDInputValue(
                "Marketing, Adword Budget", 1, "€/day",
                "The budget limiting your daily expenses for a Google or Bing Adwords campaign. \n" +
                "These campaigns work so that you define a number of keywords, then a max budget per keyword, and a max budget per day."
                ));

            // This is the divisor of Adword Clicks per Day, so it must stay above zero. Total Cost
            // multiplies clicks by it again, so monthly ad spend comes back to the daily budget ×
            // 30, here 10 × 30 × 0.1 = 30 €.
            sdInputValues.Add(new SDInputValue(
                "Marketing, Keyword Budget", 0.1, "€/click",
                "The average budget per keyword. The adwords campaigns work so that whenever someone enters this keyword, or a similar expression, your ad is shown. \n" +
                "About all adword providers offer a mode where you can pay per click, which naturally seems the more interesting case. \n" +
                "So whenever someone clicks the link within your Adword Commercial, you pay the amount of money per click, as listed here."
                ));

            // Treated as a monthly base for visitors rather than a daily one, and echoed unchanged
            // by the SocialMedia Followers target.
            sdInputValues.Add(new SDInputValue(
                "SocialMedia Followers", 20000, "Nr",
                "The total amount of SocialMedia Followers (Twitter, Facebook, LinkedIn, Xing, etc) and their expected development."
                ));

            // A percentage, divided by 100 in Website Visitors: 20000 × 1/100 = 200 visitors a
            // month from followers.
            sdInputValues.Add(new SDInputValue(
                "Follower to Website Conv.", 1, "%/month",
                "The conversion rate of SocialMedia Followers to Website Visitors. Don't expect miracles - we're talking about a monthly conversion rate here. \n" +
                "From 100 accounts you connect to, how many times do you really check the Website linked to someone's Facebook or Twitter account?"
                ));

            // Added unchanged to monthly Website Visitors, 1000 by default.
            sdInputValues.Add(new SDInputValue(
                "Traditional Website Visitors", 1000, "per month",
                "Website Visitors who've found you via Google, Bing, etc, but don't come from one of your SocialMedia accounts."
                 ));

            // Counts sales, not visitors. In automatic mode, Daily IoT Devices sold adds it
            // divided by 30, so 1000 / 30 ≈ 33.33 a day, and with the defaults this term is nearly
            // all of the sales.
            sdInputValues.Add(new SDInputValue(
                "Third-Party Web Store Sales", 1000, "per month",
                "Ever thought about publishing your product on Amazon.com, Ebay.com, or incorporating a 3rd party webstore on your page? - there's hundreds of them Web Sales stores."
                 ));

            // Used twice: for daily promo giveaways, and as the first of the two conversion
            // factors in the automatic device-sales chain.
            sdInputValues.Add(new SDInputValue(
                "Website to Promo item Conv.", 10, "%/month",
                "Website Visitors to Promo item Conversion Rate: the percentage of Websites Visitors who take away your free promo item, e.g. download your IoT App. Don't expect any miracles here. \n" +
                "We think that 1% ... 10% is a really good conversion rate, even if you use a Software App as your promo item, and it offers a small additional value. \n" +
                 "Compare to how many Websites do you visit in a day, week, or month, and how often do you download anything from them?"
                 ));

            // Applied after the promo conversion, so buyers are visitors times both rates: 50
            // daily visitors × 10% × 1% = 0.05 devices a day.
            sdInputValues.Add(new SDInputValue(
                "Website to Device Sales Conv.", 1, "%/month",
                "The percentage of users that really buy your IoT Device after downloading and testing the IoT App. \n" +
                "Don't expect any miracles here, we think that 10% is a really good success rate, already. How many free Apps on your Smartphone did you buy, yourself? - As with the free IoT App or promo item - how many free items do you take away, or download to your Smartphone, before buying anything? - \n" +
                "so for the real number of buyers, the total number of Website visitors has to be multiplied with both Conversion rates."
                 ));

            // Charged per giveaway: 5 daily giveaways × 0.05 € = 0.25 € a day, or 7.5 € a month.
            sdInputValues.Add(new SDInputValue(
                "Promo item Cost", 0.05, "€",
                "The total cost of your promo item. It could be a postcard, a plastic can without the IoT Device, anything. Of course, you won't charge people for getting it. It's a giveaway. We assume price includes postage, i.e. you add it to your main device. \n" +
                "You don't have to send them around though, you could also have people come in, and get it for free for every visitor :)"
                 ));

            // Parts AAA to EEE are summed into Single IoT Device Assembly Cost; the defaults give
            // 1 + 2 + 6 + 7.5 + 2 = 18.5 € a device.
            sdInputValues.Add(new SDInputValue(
                "Material cost, Part AAA", 1, "€",
                "The cost for the first piece of material (class AAA). In our example, it could be the plastic for the watering can itself."
                ));

            sdInputValues.Add(new SDInputValue(
                "Material cost, Part BBB", 2, "€",
                "The cost for the second piece of material (class BBB). In our example, it could be the Wifi connector."
                ));

            sdInputValues.Add(new SDInputValue(
                "Material cost, Part CCC", 6, "€",
                "The cost for the third piece of material (class CCC). In our example, it could be the CPU or central microchip."
                ));

            sdInputValues.Add(new SDInputValue(
                 "Material cost, Part DDD", 7.5, "€",
                "The cost for the third piece of material (class DDD). In our example, it could be the printed circuit board."
                ));

            sdInputValues.Add(new SDInputValue(
                 "Material cost, Part EEE", 2, "€",
                "The cost for the last piece of material (class EEE). In our example, it could be packaging and postange."
                 ));

            // Minutes per device, divided by 60 and priced at the hourly salary only when
            // Employees is nonzero; 12 min at 7.5 €/h would add 1.5 € per device.
            sdInputValues.Add(new SDInputValue(
                 "Material, assembly time", 12, "min/p",
                "The assembly time for our little product, in minutes per piece."
                  ));

            // This and the web-store tax both reduce all revenue, one after the other: (100 −
            // 19)/100 × (100 − 30)/100 = 0.567 of gross remains.
            sdInputValues.Add(new SDInputValue(
                "Retail Sales Tax", 19, "%",
                "The standard Retail Sales Tax (MWSt, VAT) for selling goods in your country. It will be used to calculate Net Income from Gross Revenue."
                ));

            sdInputValues.Add(new SDInputValue(
                "Web Store, Sales Tax", 30, "%",
                "The standard Retail Sales Tax for selling goods in your 3rd party Web market. It will be used to calculate Net Income from Gross Revenue."
                ));

            // Multiplies devices sold in both Gross Revenue and Daily Revenue; no cost target uses
            // it.
            sdInputValues.Add(new SDInputValue(
                "IoT Device, Retail Price", 42, "€",
                "The final, retail Sales Price for which the customer can buy your IoT Device. In case you're selling from your Website, put WebStoreSalesTax to 0, or use it for internal cost."
                 ));

            // Zero switches Daily IoT Devices sold to automatic mode through ifzero. Any other
            // value is taken as the daily count itself, and the visitor chain and third-party
            // sales are then ignored.
            sdInputValues.Add(new SDInputValue(
                "IoT Devices, Sold per Day", 0, "Nr",
                "The total number of IoT Devices, sold per day. If you enter 0 here, calculation is automatic: \n\n" +
                "It is derived from SocialMedia Followers and resulting Website Visitors. See formula for Daily IoT Devices Sold, for more. \n" +
                "So you can operate the IoT developer in two ways: calculate sales yourself, or derive from Website visitors, using above conversion rates."
                 ));


            // All output values are per month where appropriate
            sdTargetValues.Add(new SDStockValue("All-Time Revenue", "T_GrossRevenue", "€", false,
                "Your all-time Revenue - basically everything you have sold so far. This is a Stock Value, so it collects all the money, automatically."
                 ));

            // Per its description, it adds up each month's Net Profit, so months with losses lower
            // it.
            sdTargetValues.Add(new SDStockValue("Bank Account Balance", "T_NetProfit", "€", false,
                "Your Bank Account Balance - if you got earnings, it will raise, if you got losses, it will lower."
                 ));

            // Monthly devices times price: with the defaults, 1001.5 × 42 = 42063 €.
            sdTargetValues.Add(new SDTargetValue("Gross Revenue", "T_IoTDevicesSold * i_IoTDeviceRetailPrice", "€/month", true,
                "Your Gross Monthly Revenue, resulting from the Sum of all your Product Sales, before Sales Tax."
                 ));

            // Applies both tax rates in sequence and adds fixed income untaxed: 42063 × 0.567 + 0
            // ≈ 23849.7 € with the defaults.
            sdTargetValues.Add(new SDTargetValue("Net Income", "T_GrossRevenue * (100-i_RetailSalesTax)/100 * (100-i_WebStoreSalesTax)/100 + i_FixedIncome", "€/month", true,
                "Your Net Monthly Income, resulting from Gross Revenus, the sum of all Product Sales, with Sales Tax deduction."
                 ));

            // With the defaults, Net Profit is 23849.7 − 18665.25 ≈ 5184.5 € a month.
            sdTargetValues.Add(new SDTargetValue("Net Profit", "T_NetIncome - T_TotalCost", "€/month", true,
               "Your Net Profit: the money in your pocket at the end of the month. This is Net Income minus Total Cost."
                ));

            // Sums staff, production, promo, fixed and ad cost, where ad cost is clicks per day ×
            // 30 × cost per click. Defaults: 0 + 18527.75 + 7.5 + 100 + 30 = 18665.25 €.
            sdTargetValues.Add(new SDTargetValue("Total Cost", "T_TotalEmployeeCost + T_IoTDeviceProductionCost + T_PromoItemGiveawayCost + i_FixedCost + T_AdwordClicksPerDay*30 * i_MarketingKeywordBudget", "€/month", true,
               "Your Total Cost: for an IoT Device developer, we assume there is a production cost: you can not distribute a reasonable number of products for free, only promo items. \n" +
               "That's the fundament of the Sharing Economy: if your distribution costs are (almost) zero, you can distribute at ridiculously low prices, as long as you reach enough people."
                ));

            // Zero employees makes this zero, and the per-device assembly labor also drops out
            // through ifzero, so no labor cost remains at all.
            sdTargetValues.Add(new SDTargetValue("Total Employee Cost", "T_SingleEmployeeCost * i_Employees", "€/month", false,
               "The Total Cost of all your Employees. You can simulate yourself as Employee, or, as well, \n" +
               "enter 0 Employees and live from the Net Profit of your company, alone."
                ));

            // Uses work days from the input, unlike the sales targets, which assume 30 days a
            // month.
            sdTargetValues.Add(new SDTargetValue("Single Employee Cost", "i_SalaryPerHour * i_WorkHours * i_WorkDays", "€/month", false,
               "The Average Cost of a Single Employee. You don't have any? - not yet. Think about when it's time to delegate. \n" +
               "There's also thousands of Micro-Jobbers out there in the World Wide Web, who'll sell their Services."
                ));

            // Per its description, it accumulates monthly Website Visitors over the run.
            sdTargetValues.Add(new SDStockValue("All-Time Website Visitors", "T_WebsiteVisitors", "Nr", false,
                "This should roughly reflect the Total Visitor Count you get from Wordpress/Google Analytics. \n" +
                "Use past values to adjust your growing factors for a realistic scenario."
                 ));

            // Per its description, it accumulates monthly IoT Devices Sold; fractional daily sales
            // make this fractional too.
            sdTargetValues.Add(new SDStockValue("All-Time IoT Devices Sold", "T_IoTDevicesSold", "Nr", false,
                "The Total number of IoT Devices produced and sold, ever. This releates directly to your All-Time Cost, Revenue, Fame, and overall satisfaction.\n" +
                " Your software is great, but you haven't earned any money from it? - even more fame."
                 ));

            // Every daily figure becomes monthly through a fixed factor of 30: 30 × 33.3833 ≈
            // 1001.5 devices with the defaults.
            sdTargetValues.Add(new SDTargetValue("IoT Devices Sold", "30 * T_DailyIoTDevicesSold", "per month", false,
                "All IoT Devices sold in this month, whether through your Website, or an external Web Store."
                ));

            // 30 × 5 = 150 giveaways a month with the defaults.
            sdTargetValues.Add(new SDTargetValue("Promo Item Giveaways", "30 * T_DailyPromoItemGiveaways", "per month", false,
                "The number of Promo items you should have got in Store for the next month. Assuming we're still growing, it's rather the minimum number of Promo items you should store."
                 ));

            // 30 × 617.59 ≈ 18527.75 € a month with the defaults.
            sdTargetValues.Add(new SDTargetValue("IoT Device Production Cost", "30 * T_DailyIoTDeviceAssemblyCost", "€/month", false,
                "The total monthly cost producing your Internet of Things devices, altogether. \n" +
                "We assume your Web Stores are open 30 days a month, and you send out items whenever possible (should be at the very next business day)."
                 ));

            // 30 × 0.25 = 7.5 € a month with the defaults.
            sdTargetValues.Add(new SDTargetValue("Promo item giveaway Cost", "30 * T_DailyPromoItemGiveawayCost", "€/month", false,
                "The total cost of all Promo items give away per month. In the most easy case, this could be an accomplying app. \n" +
                "Once built, distribution cost leans towards 0, with unlimited downloads in a common App Store (set promo item cost, accordingly)."
                 ));

            // Followers times conversion, plus search visitors, plus paid clicks over 30 days: 200
            // + 1000 + 10 × 30 = 1500 visitors a month.
            sdTargetValues.Add(new SDTargetValue("Website Visitors", "i_SocialMediaFollowers * i_FollowerToWebsiteConv/100 + i_TraditionalWebsiteVisitors + T_AdwordClicksPerDay*30", "per month", false,
                "The number of Website Visitors per month. This is calculated from SocialMedia Followers and Traditional Website Visitors and Adword clicks. \n" +
                "Be sure to get those Input Parameters, right (separate SocialMedia-driven visitors from traditional Google-driven vistors)."
                       ));

            // Only echoes the input so it can be shown among the targets; no formula here uses
            // this target.
            sdTargetValues.Add(new SDTargetValue("SocialMedia Followers", "i_SocialMediaFollowers", "Nr", false,
                "This Target just reflects your (growin') number of SocialMedia Followers, as entered for the corresponding Input Parameter."
                       ));

            // Assumes the whole daily budget is spent: budget / cost per click, 1 / 0.1 = 10.
            sdTargetValues.Add(new SDTargetValue("Adword Clicks per Day", "i_MarketingAdwordBudget / i_MarketingKeywordBudget", "clicks/day", false,
                            "The average daily number of Website Visitors generated by an Adwords campaign. \n" +
                "This reflects the automatic mode that Google and Bing Adwords offer, where they show so many of your ads that your daily budget is fully consumed. \n" +
                "Remember that there are 10 billion search engine usages per day, worldwide. So believe me, there is enough room. They are going to use up your daily budget."
                 ));

            // A fixed ratio of 1000 impressions per click, giving 10000 a day with the defaults;
            // no other target uses it.
            sdTargetValues.Add(new SDTargetValue("Adword Impressions per Day", "T_AdwordClicksPerDay * 1000", "views/day", false,
                "This value reflects the number of your adword campaign texts that are actually shown to people. \n" +
                "We have roughly estimated 1000 Ad Views per Click, so you get a success rate of 1 promille. Keep in mind that you are paying for every website visitor. That's good if people start diving into your website, as it doesn't cost you more. \n" +
                "But visiting doesn't mean that people are going to buy something, already. You can optimize your adwords to go into the percentage region, but remember, whatever they say - as long as you pay for the clicks, all your non-click impressions will be free :) \n" +
                "When checking your Adword profit, keep in mind that the website-to-downloads-to-buyers conversion rates will apply. An Adword campaign will only finance itself if you're selling at a high price, as only a few website visitor will end up buying your device."
                 ));

            // 33.3833 × 42 ≈ 1402.1 € a day with the defaults.
            sdTargetValues.Add(new SDTargetValue("Daily Revenue", "T_DailyIoTDevicesSold * i_IoTDeviceRetailPrice", "€/day", false,
                            "Your average Daily Revenue from selling IoT Devices. The Revenue is the number of Daily IoT Devices Sold multiplied by the single IoT Device Retail Price."
                 ));

            // Same two tax factors as Net Income but without fixed income: 1402.1 × 0.567 ≈ 795.0
            // € a day.
            sdTargetValues.Add(new SDTargetValue("Daily Net Income", "T_DailyRevenue * (100-i_RetailSalesTax)/100 * (100-i_WebStoreSalesTax)/100", "€/day", false,
                            "Your average Net Income per day. We assume that your stores are open 24/7. \n" +
                            "Since Conversion Rates are all per month, we divide monthly Net Income by 30."
                 ));

            // Subtracts only assembly and promo cost, leaving out fixed cost, staff and ad spend:
            // 795.0 − 617.59 − 0.25 ≈ 177.2 € a day.
            sdTargetValues.Add(new SDTargetValue("Daily Net Profit", "T_DailyNetIncome - T_DailyIoTDeviceAssemblyCost - T_DailyPromoItemGiveawayCost", "€/day", false,
                            "Your average Net Profit per day, which is: Daily Income minus Daily Cost. It is calculated a bit too optimistic, as we do not yet look at monthly fixed cost. \n" +
                            "But if this is positive, everything looks good, as you can always scale up."
                 ));

            // 33.3833 × 18.5 ≈ 617.59 € a day with the defaults.
            sdTargetValues.Add(new SDTargetValue("Daily IoT Device Assembly Cost", "T_DailyIoTDevicesSold * T_SingleIoTDeviceAssemblyCost", "€/day", false,
                            "The total daily cost producing your Internet of Things devices, altogether with material (parts AAA-EEE) and production time."
                 ));

            // Cost of one device. ifzero yields 0 for the labor rate when Employees is zero and
            // the salary otherwise, so the defaults give 12/60 × 0 + 18.5 = 18.5 €.
            sdTargetValues.Add(new SDTargetValue("Single IoT Device Assembly Cost", "i_MaterialAssemblyTime/60 * ifzero( i_Employees, 0, i_SalaryPerHour) + i_MaterialCostPartAAA + i_MaterialCostPartBBB + i_MaterialCostPartCCC + i_MaterialCostPartDDD + i_MaterialCostPartEEE", "€/day", false,
                            "The cost producing a single of your IoT devices, with material (parts AAA-EEE) and production time. \n" +
                            "As long as you have Employees, this will include production time"
                 ));

            // ifzero picks the automatic chain when the manual daily count is 0, and the count
            // itself otherwise. The automatic chain is daily visitors × both conversions plus a
            // thirtieth of third-party sales: 50 × 0.1 × 0.01 + 1000/30 ≈ 33.38.
            sdTargetValues.Add(new SDTargetValue("Daily IoT Devices sold", "ifzero( i_IoTDevicesSoldPerDay, T_DailyWebsiteVisitors * i_WebsiteToPromoItemConv/100 * i_WebsiteToDeviceSalesConv/100 + i_ThirdPartyWebStoreSales/30, i_IoTDevicesSoldPerDay)", "per day", false,
                            "The number of average Daily IoT Device Sales. You started one year ago and numbers are still frustrating? - Don't worry, that's just normal. \n" +
                            "Imagine you opened a Shoe Store, or bought a car work as Taxi Driver! Employees, Bank Credit, and Product Cost would really eat you up, by now. \n" +
                            "Always remember you're the lucky one, here. You keep growin' slowly. It's most important to get revenue by any product now, no matter how few they are. We'll ramp up production, soon."
                 ));

            // Daily giveaways times unit cost: 5 × 0.05 = 0.25 €.
            sdTargetValues.Add(new SDTargetValue("Daily Promo item giveaway Cost", "T_DailyPromoItemGiveaways * i_PromoItemCost", "€/day", false,
                            "The total cost of all Promo items give away per day. In the most easy case, this could be an accomplying App, but it could as well be a hand-written business card, complete with Logo and Website address."
                 ));

            // Uses only the first conversion rate: 50 × 10/100 = 5 giveaways a day.
            sdTargetValues.Add(new SDTargetValue("Daily Promo item giveaways", "T_DailyWebsiteVisitors * i_WebsiteToPromoItemConv/100", "per day", false,
                            "The average number of promo items you are giving away for free, per day."
                 ));

            // Monthly visitors over a fixed 30 days: 1500 / 30 = 50 a day with the defaults.
            sdTargetValues.Add(new SDTargetValue("Daily Website Visitors", "T_WebsiteVisitors/30", "per day", false,
                            "The average number of Website Visitors per day. This target is derived from monthly Website Visitors, divided by 30. See there for detail information."
                 ));
        }

    }

}
