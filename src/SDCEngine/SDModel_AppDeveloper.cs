/*
 * Sets up a 48-month forecast for a software seller whose downloads come from social media, search
 * visitors, paid ad clicks and third-party download portals. The constructor runs init. init names
 * the model, sets its header image and description, then fills the inherited sdInputValues list
 * with editable parameters and sdTargetValues with formula-driven results. In the formula strings,
 * inputs appear as i_ plus the input label with spaces and punctuation removed, and other results
 * appear as T_ plus their label, so renaming a label means changing every formula that spells it.
 * Data runs from followers, visitors and clicks through downloads and sales to revenue, costs and
 * profit.
 */
using System;
using System.Linq;

namespace SDCEngine
{
    /// <summary>
    /// Declares no fields of its own; everything it sets is stored in SDModel members.
    /// </summary>
    public class SDModel_AppDeveloper : SDModel
    {
        public SDModel_AppDeveloper()
        {
            // This model's inputs and targets are added only here, so a bare instance already
            // holds the full parameter set.
            init();
        }

        /// <summary>
        /// Every call appends to the input and target lists, so running it a second time on the
        /// same instance would add each entry twice.
        /// </summary>
        protected void init()
        {
            // The base overload receives a title, a language, the start year, and a length of 48
            // counted in months.
            init("SocialMedia driven App Developer", "English", SDTime.ThisYear, 48, SDTimeUnit.months);
            // Only the file name is set here; the folder it is loaded from is not given in this
            // class.
            uiHeaderFilename = "header_AppDeveloper_1280x200.jpg";

            // The description joins its lines with Environment.NewLine, while the help texts of
            // single entries below use a literal \n.
            this.addModelDescription("The App Developer Model represents a true 21st century Software Developer:" + System.Environment.NewLine + System.Environment.NewLine +
                "It's so easy to open a Website on Wordpress.com, but so hard to get any visitors there!" + System.Environment.NewLine +
                "We've added the SocialMedia-driven aspect here. Follow people on SocialMedia, Twitter, Facebook." + System.Environment.NewLine + 
                "Provide Value, Infos, Tipps, Competitions. It's SocialMedia! read & share. Gain User Feedback. Acquire." + System.Environment.NewLine + System.Environment.NewLine +
                "If you don't make any marketing, noone will. You're a company owner. A company reports on products." + System.Environment.NewLine +
                "The conversion rates given are based on our own experience, so assume these a realistic start point." + System.Environment.NewLine + System.Environment.NewLine +
                "Estimate 1% of SocialMedia Followers visiting your Website, a month. Add traditional Google visitors." + System.Environment.NewLine +
                "Altogether, we'll predict your downloads. Publish PAD xml files. Upload your Shareware, worldwide. Expand."
                );

            // company & employees: the staff
            sdInputValues.Add(new SDInputValue("Employees", 0, "Nr", "The number of Employees in your company. If you're on your own, you can also set it to 0, and live solely from the Net Profit of your company."));
            // With the default of 0 employees, Total Employee Cost is 0 whatever the salary, hours
            // and days are; these three inputs still feed Single Employee Cost.
            sdInputValues.Add(new SDInputValue("Salary per hour", 7.50, "€/h", "The average hourly Salary of your Employees, including taxes (gross hourly payment)."));
            sdInputValues.Add(new SDInputValue("Work hours", 10, "h/d", "The average Work Hours per Day in your company."));
            sdInputValues.Add(new SDInputValue("Work days", 20, "d/month", "The average Work Days per Month in your company."));

            // company & market: finances
            sdInputValues.Add(new SDInputValue("Fixed Cost", 100, "€/month", "Your monthly fixed costs: rent, insurance, rates, heating, electricity, water, and internet, altogether."));
            // Fixed Income is added to Net Income after both tax deductions, so neither the 19%
            // nor the 30% reduces it.
            sdInputValues.Add(new SDInputValue("Fixed Income", 0, "€/month", "If you got any funding, e.g. from your unemployment insurance, add it here. If you got a financial reserve, set free_steps mode, and add it for the first month only."));

            // company & market: marketing
            sdInputValues.Add(new SDInputValue("Marketing, Adword Budget", 1, "€/day", "The budget limiting your daily expenses for a Google or Bing Adwords campaign. \nThese campaigns work so that you define a number of keywords, then a max budget per keyword, and a max budget per day."));
            // Adword Clicks per Day divides the daily budget by this per-click amount: with
            // defaults, 1 / 0.10 gives 10 clicks.
            sdInputValues.Add(new SDInputValue("Marketing, Keyword Budget", 0.10, "€/click", "The average budget per keyword. The adwords campaigns work so that whenever someone enters this keyword, or a similar expression, your ad is shown. \nAbout all adword providers offer a mode where you can pay per click, which naturally seems the more interesting case. \nSo whenever someone clicks the link within your Adword Commercial, you pay the amount of money per click, as listed here."));

            // customers: online
            sdInputValues.Add(new SDInputValue("SocialMedia Followers", 10000, "Nr", "The total amount of SocialMedia Followers (Twitter, Facebook, LinkedIn, Xing, etc) and their expected development."));

            // customers: website
            sdInputValues.Add(new SDInputValue("Follower to Website Conv.", 1, "%/month", "The conversion rate of SocialMedia Followers to Website Visitors. Don't expect miracles - we're talking about a monthly conversion rate here. \nFrom 100 accounts you connect to, how many times do you really check the Website linked to someone's Facebook or Twitter account?"));
            // With defaults, Website Visitors is 10000 * 1/100 + 1000 + 10*30 = 1400 per month.
            sdInputValues.Add(new SDInputValue("Traditional Website Visitors", 1000, "per month", "Website Visitors who've found you via Google, Bing, etc, but don't come from one of your SocialMedia accounts."));
            
            // customers: downloads
            sdInputValues.Add(new SDInputValue("Third-Party Website Downloads", 2500, "per month", "Ever thought about publishing your product on Download.com? - there's hundreds of them, free download stores. Check out the PAD xml standard for self-describing Software."));
            
            // customers: sales
            sdInputValues.Add(new SDInputValue("Website to Downloads Conv.", 10, "%/month", "Website Visitors to Downloads Conversion Rate: the percentage of Websites Visitors who download (or buy) your app. \nDon't expect any miracles here, we think that 10% is a really good value even if the Software is free. Of course, it depends on how many additional content there is."));
            // All three conversion inputs are whole percentages, and every formula divides them by
            // 100.
            sdInputValues.Add(new SDInputValue("Download to Sales Conv.", 10, "%/month", "The percentage of users that download your app, and then really buy it (we don't support delay yet, so it's applied immediately). \nDon't expect any miracles here, we think that 10% is a really good success rate, already. How many Apps do you buy, yourself?"));
            
            // product: price
            sdInputValues.Add(new SDInputValue("App Store, Sales Tax", 30, "%", "The percentage of Sales price you have to give to your App Store (e.g. Apple: 70/30, so enter 30%). \nIf you use PayPal, and they take 4 % per financial transaction, enter 4 here. Beware that some Stores also decuct a fixed amount. In this case, estimate percentage."));
            // The retail and store deductions are applied one after the other, not added: 19% and
            // 30% leave 0.81 * 0.70 = 0.567 of gross revenue, not 51%.
            sdInputValues.Add(new SDInputValue("Retail Sales Tax", 19, "%", "The standard Retail Sales Tax (VAT) for selling goods in your market. It will be used to calculate Net Income and Net Profit from Gross Revenue."));
            // The price multiplies Total Sales, which covers website and third-party downloads
            // alike.
            sdInputValues.Add(new SDInputValue("App - Retail Price", 2.49, "€", "The final, retail Sales Price for which the customer can buy your App or Program, whether in a Store, or on your Website."));


            // ************************** stocks **************************

            sdTargetValues.Add(new SDStockValue("All-Time Revenue", "T_GrossRevenue", "€", false, "Your all-time Revenue - basically everything you have sold so far. This is a Stock Value, so it collects all the money, automatically."));
            // Each stock entry names exactly one monthly T_ result as its formula, not an
            // expression.
            sdTargetValues.Add(new SDStockValue("Bank Account Balance", "T_NetProfit", "€", false, "Your Bank Account Balance - if you got earnings, it will raise, if you got losses, it will lower."));
            
            
            // ************************** flows **************************

            // key values
            sdTargetValues.Add(new SDTargetValue("Gross Revenue", "T_TotalSales * i_AppRetailPrice", "€/month", true, "Your Gross Monthly Revenue, resulting from the Sum of all your Product Sales, before Sales Tax."));
            // With defaults, 657.36 * 81/100 * 70/100 + 0 gives about 372.72 € per month.
            sdTargetValues.Add(new SDTargetValue("Net Income", "T_GrossRevenue * (100-i_RetailSalesTax)/100 * (100-i_AppStoreSalesTax)/100 + i_FixedIncome", "€/month", true, "Your Net Monthly Income, resulting from Gross Revenus, the sum of all Product Sales, with Sales Tax deduction."));
            // With defaults, 372.72 - 130 gives about 242.72 € per month.
            sdTargetValues.Add(new SDTargetValue("Net Profit", "T_NetIncome - T_TotalCost", "€/month", true, "Your Net Profit: the money in your pocket. This is Net Income minus Total Cost."));
            // Ad cost counts 30 days per month at the per-click price: with defaults, 0 + 100 +
            // 10*30*0.10 = 130 € per month.
            sdTargetValues.Add(new SDTargetValue("Total Cost", "T_TotalEmployeeCost + i_FixedCost + T_AdwordClicksPerDay*30 * i_MarketingKeywordBudget", "€/month", true, "Your Total Cost: for an App/Software developer, we assume there is no production cost: once built, you can distribute copies for free. \nIt's the fundament of the Sharing Economy: since your distribution costs are (almost) zero, you can distribute at ridiculously low prices, as long as you reach enough people."));
           
            // employees
            sdTargetValues.Add(new SDTargetValue("Total Employee Cost", "T_SingleEmployeeCost * i_Employees", "€/month", false, "The Total Cost of all your Employees. You can simulate yourself as Employee, or, as well, \nenter 0 Employees and live from the Net Profit of your company, alone."));
            // With defaults, 7.50 * 10 * 20 = 1500 € per employee per month.
            sdTargetValues.Add(new SDTargetValue("Single Employee Cost", "i_SalaryPerHour * i_WorkHours * i_WorkDays", "€/month", false, "The Average Cost of a Single Employee. You don't have any? - not yet. Think about when it's time to delegate. \nThere's also thousands of Micro-Jobbers out there in the World Wide Web, who'll sell their Services. \n\nYou may choose to enter yourself as an employee. In this case, your total cost will include your personal production time, \nand your total earnings will be your own salary plus your net income (which you could re-invest or use for savings)."));

            // adword campaign
            sdTargetValues.Add(new SDTargetValue("Adword Clicks per Day", "ifzero( i_MarketingKeywordBudget, 0, i_MarketingAdwordBudget / i_MarketingKeywordBudget )", "clicks/day", false, "The average daily number of Website Visitors generated by an Adwords campaign. \nThis reflects the automatic mode that Google and Bing Adwords offer, where they show so many of your ads that your daily budget is fully consumed. \nRemember that there are 10 billion search engine usages per day, worldwide. So believe me, there is enough room. They are going to use up your daily budget."));
            // The factor of 1000 views per click is fixed in the formula and has no input of its
            // own: 10 clicks give 10000 views per day.
            sdTargetValues.Add(new SDTargetValue("Adword Impressions per Day", "T_AdwordClicksPerDay * 1000", "views/day", false, "This value reflects the number of your adword campaign texts that are actually shown to people. \nIf you analyze your success rates, keep in mind that the website-to-downloads-to-buyers conversion rates will also apply. So even a low-budget adword campaign will only finance itself if you're expecting to sell at a high price. \nWe have roughly estimated 1000 Ad Views per Click, so you get a success rate of 1 promille. However, keep in mind that you are paying for every website visitor. \nThat's good if people start diving into your website. It doesn't mean that people are going to buy something, already.\nYou can optimize your adwords to go into the percentage region, but remember, whatever they say - you only got to pay for the clicks. So all impressions that do not result in immediate website clicks are free."));
            
            // marketing: online
            sdTargetValues.Add(new SDTargetValue("SocialMedia Followers", "i_SocialMediaFollowers", "Nr", false, "This Target just reflects your (growin') number of SocialMedia Followers, as entered for the corresponding Input Parameter."));

            // marketing: website
            sdTargetValues.Add(new SDStockValue("All-Time Website Visitors", "T_WebsiteVisitors", "Nr", false, "This should roughly reflect the Total Visitor Count you get from Wordpress/Google Analytics. \nUse past values to adjust your growing factors for a realistic scenario."));
           
            // marketing & product: customers
            sdTargetValues.Add(new SDStockValue("All-Time Downloads", "T_TotalDownloads", "Nr", false, "The Total number of Downloads, ever. Note that if you do updates, your total user base \nmay not be as high as expected, as these do come back all the time. Still, they are the fundament of your Success. Make them Happy."));
            sdTargetValues.Add(new SDStockValue("All-Time Apps Sold", "T_TotalSales", "Nr", false, "The Total number of sold Apps, ever. This releates directly to your All-Time Revenue, Fame, and overall satisfaction.\n Your software is great, but you haven't earned any money from it? - even more fame."));
            // This is based on all downloads, including third-party ones: with defaults, 2640 *
            // 10/100 = 264 sales per month.
            sdTargetValues.Add(new SDTargetValue("Total Sales", "T_TotalDownloads * i_DownloadToSalesConv/100", "per month", false, "All your App Sales in this month, deducted from T_TotalDownloads and your Download to Sales Conversion Rate (Input Parameter)."));
            // With defaults, 140 website downloads + 2500 portal downloads = 2640.
            sdTargetValues.Add(new SDTargetValue("Total Downloads", "T_WebsiteDownloads + i_ThirdPartyWebsiteDownloads", "per month", false, "All Downloads in this month, whether through your Website, an App Store, or any external Freeware, Donation or Shareware Download Portal."));
            // This counts only website downloads, so it is smaller than Total Sales: with
            // defaults, 140 * 10/100 = 14.
            sdTargetValues.Add(new SDTargetValue("Website Sales", "T_WebsiteDownloads * i_DownloadToSalesConv/100", "per month", false, "App Sales deducted from your Website Visitors, only. So this is what remains \nif you'd quit all external stores, and continue as Traditional Software Company."));
            // With defaults, 1400 * 10/100 = 140 downloads per month.
            sdTargetValues.Add(new SDTargetValue("Website Downloads", "T_WebsiteVisitors * i_WebsiteToDownloadsConv/100", "per month", false, "The number of Downloads through your Website, directly. Consider that there's hundreds of Free Download Sites out there, each having its own fan base. \nThink about multiplication of your customer reach. Reseach PAD xml description format."));
            // Ad clicks are scaled from a day to a month with the same factor of 30 that Total
            // Cost uses, so every paid click counts as a visitor.
            sdTargetValues.Add(new SDTargetValue("Website Visitors", "i_SocialMediaFollowers * i_FollowerToWebsiteConv/100 + i_TraditionalWebsiteVisitors + T_AdwordClicksPerDay*30", "per month", false, "The number of Website Visitors per month. This is calculated from SocialMedia Followers and Traditional Website Visitors. \nBe sure to get those Input Parameters, right (substract SocialMedia-driven visitors from the Traditional rest)."));

            // key values per day
            sdTargetValues.Add(new SDTargetValue("Daily Revenue", "T_GrossRevenue / 30", "€/day", false, "Your average Daily Revenue. We assume that your stores are open 24/7. \nSince Conversion Rates are all per month, we divide monthly Gross Revenue by 30."));
            // This is derived from Daily Revenue, so Fixed Income, which Net Income adds, is left
            // out here: with defaults, 21.912 * 0.567 ≈ 12.42 € per day.
            sdTargetValues.Add(new SDTargetValue("Daily Net Income", "T_DailyRevenue * (100-i_RetailSalesTax)/100 * (100-i_AppStoreSalesTax)/100", "€/day", false, "Your average Net Income per day. We assume that your stores are open 24/7. \nSince Conversion Rates are all per month, we divide monthly Net Income by 30."));
 
            // product & customers: sales per day
            sdTargetValues.Add(new SDTargetValue("App Sales per Day", "T_TotalSales / 30", "per day", false, "The number of average Daily Sales. You started one year ago and numbers are still frustrating? - Don't worry, that's just normal. \nImagine you opened a Shoe Store, or work as Taxi Driver! Rent and Product Cost would really eat you up, by now. You're the lucky one, so keep growin' here!"));
            // With defaults, 2640 / 30 = 88 downloads per day, and App Sales per Day is 264 / 30 =
            // 8.8.
            sdTargetValues.Add(new SDTargetValue("Downloads per Day", "T_TotalDownloads / 30", "per day", false, "The average number of Downloads per Day. If you got any Wordpress, Google Analytics, or App Store Stats, you may have guessed that value."));
        }
    }
}
