/*
 * Builds a German-language photovoltaic valuation model by filling the collections it inherits
 * from SDModel. The constructor calls init, which sets the title, the language, a 30-year span
 * starting this year, a header image and a description, then adds the input values and the target
 * formulas. Formulas are strings that name inputs with the prefix i_, targets with T_ and stock
 * values with S_. Each name is the label with spaces, commas, hyphens, dots and parentheses
 * removed and each word capitalised, so renaming a label means editing every formula that mentions
 * it. The chain runs from sun hours through yearly production, self-use and grid trade to totals
 * compared with a household that has no PV.
 */
using System;

namespace SDCEngine
{
    /// <summary>
    /// Takes no parameters and has no fields of its own, so every instance is built with the same
    /// defaults and the same formulas.
    /// </summary>
    public class SDModel_AllinOnePV_de : SDModel
    {
        /// <summary>
        /// Runs init so that inputs and targets exist as soon as the object is constructed.
        /// </summary>
        public SDModel_AllinOnePV_de()
        {
            init();
        }

        /// <summary>
        /// Several formulas refer to targets that are added further down, such as
        /// T_PVAnlageEigenverbrauchsRate and T_JährlicheNetzbezugskundenStromkosten, so the Add
        /// order here does not follow the order of dependencies.
        /// </summary>
        protected void init()
        {
            // Uses a span of 30 years, so the 20-year switch from the EEG rate to the follow-up
            // rate in 'Effektive PV Einspeisevergütung' falls inside the span.
            init("All-in-One PV Anlagenbewertung (de)", "German", SDTime.ThisYear, 30, SDTimeUnit.years);

            // Header Image File //
            uiHeaderFilename = "header_AllinOnePV_1280x200.jpg";

            // --------------------------------- Model Description ---------------------------- //

            addModelDescription(
                "Die all-in-One PV Anlagenbewertung erlaubt Ihnen die Wertermittlung einer bestehenden Anlage." + Environment.NewLine +
                Environment.NewLine +
                "Stellen Sie hierzu im Settings-Menü (unter Options) das Startjahr Ihrer PV-Anlage ein." + Environment.NewLine +
                "Die EEG-Umlage erlaubt für PV-Anlagen eine sichere Berechnung über 20 Jahre." + Environment.NewLine +
                "Ein zweites Eingabefeld beschreibt den Verkaufpreis nach 20 Jahren (Folgepreis)." + Environment.NewLine +  
                "Den müssen Sie, frühestens ab 2024 (bzw. nach 20 Jahren) selbst mit Ihrem Netzbetreiber verhandeln." + Environment.NewLine +
                "Der Erzeugerpreis für Strom aus Kohle/Atomkraft beträgt ca. 5 ct/kWh. Die Risiken trägt der Steuerzahler." + Environment.NewLine +
                Environment.NewLine +
                "Argumentieren Sie, dass es sich um regenerative Energie aus schrottreifen Anlagen handelt." + Environment.NewLine +
 				"Fordern Sie erstmal 10 ct/kWh, denn viele Leute zahlen für erneuerbaren Strom ja auch mehr Geld." + Environment.NewLine +
                Environment.NewLine +
                "Unter dem Gesichtspunkt der Nachhaltigkeit kann es umweltfreundlicheren Strom nicht geben." + Environment.NewLine + 
				"Wenn der Netzbetreiber sich dumm anstellt, kaufen Sie sich eine gute Autobatterie für 80 Euro/kWh."
            );

            // ------------------------------------ Input Values -------------------------- //

            sdInputValues.Add(new SDInputValue("PV-Anlage, Kaufpreis", 7500.0, "€",
                "Der Kaufpreis Ihrer Photovoltaik-Anlage, inkl. MwSt, umfassend PV-Paneele, Wechselrichter, Anschluss, Aufbau und weitere Personalkosten, wie im Kaufvertrag angegeben."));

            // Given in Wp. The production formula divides the remaining capacity by 1000, so Wp
            // times full-sun hours yields kWh: 5000 / 1000 * 971.6 h = 4858 kWh.
            sdInputValues.Add(new SDInputValue("Installierte Leistung", 5000.0, "Wp",
                "Im Rahmen der PV-Anlagenbewertung ist dies die Installierte Leistung Ihrer PV-Anlage gemäß Herstellerangaben."));

            // Feeds T_EffektiveSonnenStunden, where it is scaled by the orientation and tilt rate.
            // The first target only echoes it unchanged.
            sdInputValues.Add(new SDInputValue("Sonnen-Stunden pro Jahr", 1000.0, "h/year",
                "Ein langjähriger Vergleichswert in vollen Sonnen-Stunden. Dieser Wert entspricht der gesamte Sonneneinstrahlung pro Jahr, umgerechnet in Stunden volle Sonne. \n" +
                "Somit können Sie diesen einfach mit der installierten Leistung Ihrer PV-Paneele multiplizieren, und erhalten die erwartbare Leistung Ihrer PV-Anlage pro Jahr in guter Näherung. \n" +
                "Für größere Orte ist dies auf Wikipedia dokumentiert, für kleinere Orte finden Sie freie Tabellen im Internet, oder fragen Sie den örtlichen Elektriker oder PV-Vertriebler Ihres Vertrauens in der näheren Umgebung. \n" +
                "Für Deutschland sind, je nach Lage, Werte zwischen 750 und 1150 vollen Sonnen-Stunden pro Jahr zu erwarten."));

            // Read as i_AusrichtungGenSüden, with the umlaut kept in the identifier. An angle of 0
            // makes the orientation factor exactly 100. Worked values: 90° gives 100 - 28.21 +
            // 9.58 ≈ 81.4, and 180° gives about 27.6.
            sdInputValues.Add(new SDInputValue("Ausrichtung gen Süden", 0.0, "0°..180°",
                "Die Dachausrichtung gen Süden, zur Sonne. In Mitteleuropa setzen Sie 0° für Süd, 45° für Süd-Ost oder Süd-West, 90° für Ost / West, und maximal 180° für eine Ausrichtung gen Norden ein (Zwischenwerte werden unterstützt). \n" + 
				"In der Praxis liefert eine Ausrichtung gen Ost, über Südost, Süd, Südwest und West noch gute Erträge. \n" + 
				"Für ein Ost-West-Dach, welches beidseitig bestückt wird, wird eine sehr gute Abdeckung über den Tag erreicht, und es kann ein kleinerer Wechselrichter gewählt werden."));

            // Enters the tilt factor only as (i_DachwinkelNeigung-30), so 30° gives exactly 100.
            // The cubic term makes the two sides uneven: 0° gives 85.6, 60° gives 89.65 and 90°
            // gives 66.7.
            sdInputValues.Add(new SDInputValue("Dachwinkel (Neigung)", 45.0, "0°..90°",
                "Der Neigungswinkel Ihres Dachs zum Horizont, von 0° für ein Flachdach, über 30° für ein Pultdach, 45° für das ein normales rechtwinklig-diagonales Hausdach, und 60° für ein Spitzdach. \n" +
                "Flache Dächer (30°) sind im Sommer am besten, steile Dächer (45°) sind im Winter optimal. Je steiler das Dach, desto weniger Probleme mit Staub, Blättern, Schmutz und Schnee."));

            // A percentage that compounds each year in the capacity rate. The default 1.0 yields
            // 0.99^t, which leaves about 90.4% of capacity at t = 10.
            sdInputValues.Add(new SDInputValue("Leistungsverlust pro Jahr", 1.0, "%",
                "Der angenommene Leistungsverlust pro Jahr Betrieb Ihrer PV-Anlage. Eine PV-Anlage vermutzt über die Zeit durch Staub, Blättern, Kalk- und Schneeränder. Je steiler der Aufstellwinkel, desto weniger stark die Verschmutzung. \n" +
                "Reinigen Sie die Anlage wenigstens einmal jährlich mit einem von nassem Tuch umwickelten Besen, damit keine Kratzer entstehen."));

            // Enters the TCO linearly as t times this amount, together with twelve months of the
            // base tariff.
            sdInputValues.Add(new SDInputValue("Wartungskosten pro Jahr", 100.0, "€",
                "Die Kosten für Wartung, Versicherungen und Rückstellungen pro Jahr. \n" +
                "Im Idealfall reinigen Sie die Anlage mehrmals pro Jahr selbst, und schließen keine Versicherungen ab, da diese sich immer einen Teil vom Gewinn-Erwartungswert abschneiden. \n" +
                "Ansonsten können Sie Ihr Geld auch gleich zur Bank bringen. Achten Sie lieber auf eine gute Garantie, die mindestens die ersten 10 Jahre abdeckt."));

            // Monthly amount. Both the TCO and the grid-only customer's yearly cost multiply it by
            // 12, so it sits on both sides of the comparison in 'relat. Netto-Gewinn'.
            sdInputValues.Add(new SDInputValue("Netzpreis Basistarif", 7.5, "€/month", 
				"Der monatliche Basispreis Ihres Energieversorgers. Üblicherweise wird ein Grund- oder Basistarif pro Monat angesetzt, der immer anfällt, zzgl. einem Mengen-abhängigen Netzpreis pro kWh Strombezug. \n" + 
				"Somit ist der Strom aus dem Netz immer etwas teurer, als man denkt, wenn man nur den Bezugspreis betrachtet. \n" +
				"Der wirkliche Netzbezugspreis wird in der Zielgröße 'Effektiver jährlicher Netz-Strompreis' aus Basispreis, Bezugspreis pro kWh, und Verbrauch berechnet."));

            // In ct/kWh. Each formula that multiplies it by kWh also divides by 100 to give euros.
            sdInputValues.Add(new SDInputValue("Netzpreis Strombezug", 27.5, "ct/kWh", 
				"Die Kosten, die Ihr Energieversorger für Strombezug aus dem Netz berechnet, in Cent per kWh. \n" +
                "Beachten Sie, dass Sie auch mit einer PV-Anlage immer Phasen haben (z.B. nachts, oder an verregneten, trüb-grauen Dezembertagen), wo Sie weiterhin Strom aus dem Netz beziehen. \n" +
				"Üblicherweise berechnet Ihnen Ihr Energieversorger den gleichen Bezugspreis wie ohne PV-Anlage. Sie zahlen hier also den vollen Bezugspreis."));

            // Chosen by ifpositive on 20-t in 'Effektive PV Einspeisevergütung', so it applies in
            // the early years of the span.
            sdInputValues.Add(new SDInputValue("PV Einspeisevergütung (EEG)", 12.5, "ct/kWh", 
				"Der garantierte Netzpreis für Einspeisung von PV-Strom nach EEG (Erneuerbare Energien-Gesetz) in Deutschland, derzeit über 20 Jahre. \n" +
				"Im Anschluss (ab 2024) greift der Netzpreis für freie Einspeisung, den Sie mit Ihrem Netzbetreiber als freier Einspeiser aushandeln müssen."));

            // Takes over from the EEG rate in the same ifpositive once 20-t is no longer positive.
            sdInputValues.Add(new SDInputValue("PV Einspeisevergütung (Folge)", 7.0, "ct/kWh", 
				"Der frei zwischen Ihnen und dem Netzbetreiber ausgehandelte Einspeisetarif nach Ablauf der EEG-Garantiezeit von 20 Jahren. \n" +
				"Da das EEG erst 2003 beschlossen wurde, müssen Sie hier abschätzen, zu welchem Preis Sie Ihren PV-Strom 20 Jahre nach Installation verkaufen können."));

            // Used by the grid purchase, the autarky rate, the effective grid price, the grid-only
            // yearly cost and a stock that reads it with [t-1].
            sdInputValues.Add(new SDInputValue("Haushaltsverbrauch", 4500.0, "kWh/year", 
				"Der mittlere Jahresverbrauch Ihres Haushalts. In D geht man von ca. 1000 kWh/Jahr pro Person aus. \n" +
                "Sie können hier durchaus Veränderungen über die Zeit annehmen. Falls Ihre Familie noch Zuwachs erwartet, stellen Sie die Combobox einfach mal auf 'saturated', und lassen Sie den Wert von 4500 auf 6000 kWh steigen. \n" +
				"Sofern der Wert 'Eigenverbrauch pro Jahr' auf 0 steht und damit automatisch bestimmt wird, steigt dieser nun ebenfalls über die Zeit, so dass sich die Amortisierung Ihrer Anlage sogar verbessert. \n" +
                "Denn den Strom verbrauchen Sie dann ja ohnehin, würden diesen also ansonsten zum vollen Bezugspreis aus dem Netz beziehen müssen. Falls Sie den Eigenverbrauch manuell eingeben, lassen Sie diesen gleichfalls ansteigen."));

            // The default 0 selects the automatic polynomial branch of 'PV Anlage,
            // Eigenverbrauchs-Rate'. A positive value becomes a percentage of production, so
            // 'PV-Eigenstromverbrauch' returns this value again: 1500 kWh of 4858 kWh gives 30.9%,
            // and 4858 * 30.9 / 100 ≈ 1500.
            sdInputValues.Add(new SDInputValue("Eigenverbrauch PV-Strom", 0.0, "kWh/year",
				"Ihr Eigenverbrauch: der von Ihnen selbst verbrauchte und auch selbst erzeugte PV-Strom. \n" + 
				"Bei einer bestehenden Anlage können Sie diesen Wert nach einem Jahr vom Einspeisezähler ablesen, später nehmen Sie den Mittelwert der Jahre. \n" +
				"Für Neuanlagen oder falls Sie unsicher sind, tragen Sie '0' ein, dann wird der Wert automatisch berechnet. Erwarten können Sie hier ca. 30-35%, mit Batterie das doppelte (Referenz: Unabhängigkeitsrechner der HTW Berlin). \n" + 
				"In der Praxis verdienen Sie mit Ihrer PV-Anlage nur am Eigenverbrauch. Nun gilt der effektive Erzeugungspreis von ca. 12 ct/kWh, errechnet aus PV-Paneelen, Leistung, Sonneneinstrahlung und Laufzeit. \n" + 
                "Vergleichen Sie dies mit einem selbst gekauften Apfelbaum, dessen Früchte Sie essen. Hier zahlen Sie keine Steuern, denn der Baum ist mit MwSt bezahlt. \n" +
                "Sofern die Leistung Ihrer PV-Anlage aber nicht exakt dem aktuellen Verbrauch entspricht, erstattet Ihnen das EEG ziemlich genau den Amortisierungspreis der Anlage. \n" + 
                "Dies bedeutet nichts anderes, als dass Sie hier keinen Cent verdienen können. Bei einer zu großen PV-Anlage werden die zustätzlich erwartbaren Erträge daher immer geringer. \n" +
                "Denken Sie in diesem Falle über eine Batterie nach (3 kWh bei 4500 kWh/Jahr); mit dieser lässt sich der Eigenverbrauchsanteil in etwa verdoppeln. Auch hier gilt: die kleine Batterie, die ständig arbeitet, die effizienteste."));

            // ------------------- Field: Target Values -------------- //

            sdTargetValues.Add(new SDTargetValue("Sonnen-Stunden pro Jahr", "i_SonnenStundenProJahr", "h/year", false, 
				"Der langjährige Mittelwert in Sonnen-Stunden pro Jahr, wie als Eingabegröße gesetzt. \n" + 
				"Zur einfachen Nachverfolgung der Berechnung hier noch einmal ausgegeben."));
			
			// Multiplies an orientation factor by a tilt factor and divides by 100, giving a
			// percentage. With the defaults (0° and 45°), the first factor is 100 and the second
			// is 100 - 0.01375*225 + 0.000075*3375 = 97.159, so the rate is 97.16%.
			sdTargetValues.Add(new SDTargetValue("Effektive Sonnenschein-Rate", "(100 - 0.0000387 * i_AusrichtungGenSüden^3 + 0.000000146 * i_AusrichtungGenSüden^4) * (100 - 0.01375*(i_DachwinkelNeigung-30)^2+0.000075*(i_DachwinkelNeigung-30)^3) / 100", "%", false, 
				"Die Effektive Sonnenschein-Rate beinhaltet den Neigungswinkel und die Ausrichtung Ihrer Anlage gen Süden, so dass ein Wert unter 100% zu erwarten ist."));
			
			// With the defaults, 1000 h * 97.16 / 100 = 971.6 effective hours.
			sdTargetValues.Add(new SDTargetValue("Effektive Sonnen-Stunden", "i_SonnenStundenProJahr * T_EffektiveSonnenscheinRate / 100", "h", 
				"Die effektiven Sonnen-Stunden ergeben sich aus dem Richtwert der Sonnen-Stunden pro Jahr, multipliziert mit der Sonnenschein-Rate aus Dachwinkel und Ausrichtung zur Sonne."));
			
			// Compounds the yearly loss over t. At t = 0 this is 100%; at t = 10 with 1% loss it
			// is 0.99^10 * 100 ≈ 90.44%.
			sdTargetValues.Add(new SDTargetValue("Effektiv verbleibende Kapazität (Rate)", "(1 - i_LeistungsverlustProJahr/100) ^ t * 100", "%", false,
				"Die effektive verbleibende Kapazitäts-Rate, entsprechend der fortlaufend anfallenden Leistungsverluste pro Jahr."));
			
			// Converts the rate back into Wp, for example 5000 * 90.44 / 100 ≈ 4522 Wp at t = 10.
			// The self-use polynomial also reads this value.
			sdTargetValues.Add(new SDTargetValue("Effektiv verbleibende Kapazität", "i_InstallierteLeistung * T_EffektivVerbleibendeKapazitätRate/100", "Wp", false,
				"Die effektiv verbleibende installierte Leistung der Anlage im Jahr t, wenn man die angenommenen Leistungsverluste pro Jahr durch Verschmutzung der PV-Anlage berücksichtigt."));
			
			// Dividing by 1000 turns Wp into kWp before multiplying by hours, so the result is in
			// kWh. With the defaults at t = 0: 5 * 971.6 = 4858 kWh.
			sdTargetValues.Add(new SDTargetValue("Effektive PV-Jahresproduktion", "T_EffektivVerbleibendeKapazität/1000 * T_EffektiveSonnenStunden", "kWh/year", false,
				"Die effektive, erwartbare Energieproduktion der PV-Anlage im Jahr t. Hier werden nun endlich die Leistungsverluste durch Verschmutzung, die Neigung, und die Ausrichtung der Anlage gen Süden berücksichtigt."));
			
			// The string concatenation yields the single expression "...EigenverbrauchsRate/100".
			// With the automatic rate of about 26.39% at 5 kWp, the result is 4858 * 26.39 / 100 ≈
			// 1282 kWh.
			sdTargetValues.Add(new SDTargetValue("PV-Eigenstromverbrauch", "T_EffektivePVJahresproduktion * T_PVAnlageEigenverbrauchsRate" + "/100", "kWh/year", false,
				"Der Eigenverbrauch an selbst erzeugter PV-Energie pro Jahr, in kWh. Dieser Wert entspricht genau dem Eingabewert 'Eigenverbrauch PV-Anlage', sofern dieser manuell gesetzt wird. \n" + 
                "Wird dieser hingegen mit 0 angegeben, so erfolgt automatisch eine näherungsweise Berechnung der Eigenverbrauchsrate. \n" + 
                "Diese besitzt eine zentrale Bedeutung für die Berechnung der Gesamtkosten (TCO) und den Prosumer-Netzhandel und begründet sich in der Tatsache, \n" + 
                "dass Ihre PV-Anlage in der Praxis so viel Strom produziert, wie an Sonnenenergie umgewandelt wird, und nicht so viel, wie gerade im Haus verbraucht wird. \n" +
                "Also wird in der Praxis immer entweder zum EEG-Preis PV-Strom ins Netz eingespeist, wobei Sie nichts verdienen können, oder Sie müssen doch ein wenig vom teuren Netzstrom zukaufen."));
			
			// Treats all production not used at home as fed into the grid. With the default
			// example, 4858 * (1 - 0.2639) ≈ 3576 kWh.
			sdTargetValues.Add(new SDTargetValue("Eingespeiste Energie-Menge", "T_EffektivePVJahresproduktion * (1 - T_PVAnlageEigenverbrauchsRate" + "/100)", "kWh/year", false,
				"Die effektiv ins Stromnetz eingespeiste Energiemenge von PV-Strom Ihrer Anlage, in kWh pro Jahr. \n" + 
				"Dieser Wert ergibt sich aus der effektiven Jahresproduktion Ihrer PV-Anlage, minus Eigenverbrauch. Wir gehen davon aus, dass jede weitere kWh ins Netz eingespeist wird."));
				
			// Repeats the self-use product instead of reading T_PVEigenstromverbrauch, so both
			// must stay identical. With the default example, 4500 - 1282 = 3218 kWh bought from
			// the grid.
			sdTargetValues.Add(new SDTargetValue("Strombezug, Energie-Menge", "i_Haushaltsverbrauch - T_EffektivePVJahresproduktion * T_PVAnlageEigenverbrauchsRate" + "/100", "kWh/year", false,
				"Die effektiv von außen zugekaufte Energiemenge von Netzstrom, in kWh pro Jahr. \n" + 
				"Dieser Wert ergibt sich aus Ihrem Haushaltsverbrauch pro Jahr, minus Eigenverbrauch. \n" + 
				"In der Berechnung wird Ihnen hierfür der normale Strombezugspreis für Netzstrom angesetzt."));
				
			// The first argument, 20-t, reaches zero at t = 20 and turns negative afterwards,
			// which moves the result from the EEG rate to the follow-up rate.
			sdTargetValues.Add(new SDTargetValue("Effektive PV Einspeisevergütung", "ifpositive( 20-t, i_PVEinspeisevergütungEEG, i_PVEinspeisevergütungFolge)", "ct/kWh", false, 
				"Die effektive Einspeisevergütung, die Sie für Ihren überschüssigen PV-Strom erhalten. \n" +
				"Für die ersten 20 Jahre ab Installation entspricht dies der Einspeisevergütung nach EEG. \n" + 
				"Wenn Sie die Anlage länger als 20 Jahre betreiben wollen, was durchaus Sinn machen kann, müssen Sie den Verkaufspreis voraussichtlich direkt mit Ihrem Netzbetreiber verhandeln. \n" +  
				"Gehen Sie ruhig erst einmal mit 10 ct/kWh in die Verhandlung, und schauen Sie dann, was geht."));
				
			// Converts ct to euros by dividing by 100. With the default example, 3576 * 12.5 / 100
			// ≈ 447 €.
			sdTargetValues.Add(new SDTargetValue("Einspeisung, Erlös pro Jahr", "T_EingespeisteEnergieMenge * T_EffektivePVEinspeisevergütung/100", "€/year", false,
				"Ihr Jahreserlös aus der Einspeisung von überschüssigen PV-Strom pro Jahr, berechnet gemäß EEG-Vergütungssatz."));
			
			// With the default example, 3218 / 100 * 27.5 ≈ 885 €.
			sdTargetValues.Add(new SDTargetValue("Strombezug, Kosten pro Jahr", "T_StrombezugEnergieMenge/100 * i_NetzpreisStrombezug", "€/year", false,
				"Ihre verbleibenden Kosten aus Strombezug pro Jahr für Zeiten, in denen Ihre PV-Anlage nicht ausreichend produziert (z.B. nachts, im Winter). \n" + 
				"In der Berechnung wird Ihnen hierfür der normale, höhere Strombezugspreis in Euro pro kWh angesetzt, wie ihn auch jeder andere Netzkunde zahlt."));
			
			// With the default example, 447 - 885 = -438 € per year, which is negative because
			// purchases are priced higher than feed-in.
			sdTargetValues.Add(new SDTargetValue("Energiehandel, Netto-Profit pro Jahr", "T_EinspeisungErlösProJahr - T_StrombezugKostenProJahr", "€/year", false,
				"Ihr Netto-Profit aus dem Energie-Handel mit Ihrem Netzbetreiber, pro Jahr. \n" + 
				"Dieser ergibt sich aus den Erlösen für Einspeisung, abzüglich der Kosten für Strombezug aus dem Netz in Zeiten der Unterversorgung. \n" + 
				"Da Ihnen für den Strombezug der normale Strompreis angesetzt wird, Sie aber nur zum EEG-Tarif einspeisen können, wird dieser Wert fast immer negativ sein. \n" + 
				"Dennoch sparen Sie natürlich an jeder selbst erzeugten und selbst verbrauchten kWh PV-Strom, d.h. ohne PV-Anlage hätten Sie hier gar keine Erlöse, und 100% Verlust."));
			
			// Stock formulas reference the previous year's value with [t-1]. The TCO reads this
			// stock as S_EnergiehandelGesamtProfit and subtracts it, so accumulated trade losses
			// raise the TCO.
			sdTargetValues.Add(new SDStockValue("Energiehandel, Gesamt-Profit", "T_EnergiehandelNettoProfitProJahr[t-1]", "€", false,
				"Der Netto-Profit aus Energiehandel mit Ihrem Netzbetreiber, aufsummiert aus allen vergangenen Jahren. \n" + 
				"In der Praxis werden Sie hier immer Verluste einfahren, allerdings werden diese wesentlich geringer ausfallen, als wenn Sie gar keine PV-Anlage gebaut hätten."));
				
			// The concatenation yields "i_PVAnlageKaufpreis  + t * (...)" as one expression. For
			// example, with the stock at -438 and t = 1: 7500 + (100 + 90) + 438 = 8128 €.
			sdTargetValues.Add(new SDTargetValue("PV Anlage, Gesamtkosten (TCO)", "i_PVAnlageKaufpreis" + " " + " + t * (i_WartungskostenProJahr + 12 * i_NetzpreisBasistarif) - S_EnergiehandelGesamtProfit", "€", true,
				"Die tatsächlichen Gesamtkosten (Total Cost of Ownership, TCO) Ihrer PV-Anlage über die Zeit, inklusive aller Verluste aus Netzhandel. \n" +
				"Nur wenn man diese Kosten mit den Kosten des reinen Netzbezugs ohne PV-Anlage vergleicht, kann man den amortisierten, relativen Gewinn der PV-Anlage überhaupt bestimmen. \n" +
				"Bedingt durch den Verschleiß bzw. die Verschmutzung der PV-Anlage, wie in der Größe 'Leistungsverlust pro Jahr' in % angegeben, wird der relative Gewinn pro Jahr in der Praxis immer weiter absinken."));

			// Accumulates yearly production. It is the divisor of 'PV Anlage,
			// Eigenerzeugungspreis'.
			sdTargetValues.Add(new SDStockValue("Gesamte PV-Energie-Produktion", "T_EffektivePVJahresproduktion[t-1]", "kWh", false,
				"Die gesamte Strom-Produktion Ihrer PV-Anlage über die Zeit. Es handelt sich hier um eine Summengröße ('Stock Value'), welche die Jahresproduktion der Vorjahre automatisch aufsummiert."));
					
			// Indexes an input with [t-1] in the same way the other stocks index targets.
			sdTargetValues.Add(new SDStockValue("Gesamter Haushalts-Energieverbrauch", "i_Haushaltsverbrauch[t-1]", "kWh", false,
				"Ihr gesamter Haushaltsverbrauch aller Vorjahre, über die Zeit aufsummiert. Es handelt sich hier um eine Summengröße ('Stock Value'), welche den Haushaltsverbrauch der Vorjahre automatisch aufsummiert."));

			// Counts only the purchase price, without maintenance or the base tariff. Example:
			// 7500 * 100 / 60000 kWh = 12.5 ct/kWh.
			sdTargetValues.Add(new SDTargetValue("PV Anlage, Eigenerzeugungspreis", "i_PVAnlageKaufpreis * 100 / S_GesamtePVEnergieProduktion", "ct/kWh", false,
				"Der effektive Strom-Erzeugungspreis Ihrer PV-Anlage, welcher sich aus der Gesamten-PV-Energie-Produktion geteilt durch die gesamten Installationskosten zum Aufbau der Anlage ergibt. \n" + 
				"Die sogenannte Netzparität wurde hier längst erreicht, was bedeutet, dass dieser Strom mit etwa 12 ct/kWh um die Hälfte günstiger ist, als der Strom aus dem Netz. \n" +
				"Da Sie über die EEG-Umlage jedoch nur einen von der BNetzA festgelegten Erzeugungspreis für Einspeisung garantiert bekommen, können Sie beim Netzhandel praktisch nichts verdienen."));
			
			// Reads the yearly grid-only cost defined in the next target. Example: 1327.5 * 100 /
			// 4500 = 29.5 ct/kWh, compared with the 27.5 ct/kWh purchase rate alone.
			sdTargetValues.Add(new SDTargetValue("Effektiver jährlicher Netz-Strompreis", "T_JährlicheNetzbezugskundenStromkosten * 100 / i_Haushaltsverbrauch", "ct/kWh", false, 
				"Der tatsächliche jährliche Netz-Strompreis bestimmt sich aus dem Netzpreis Strombezug zzgl. des Anteils aus dem Basistarif über 12 Monate, welchen Sie ja auch noch bezahlen müssen. \nDieser lässt sich mit Hilfe des Haushaltsverbrauchs pro Jahr ermitteln."));
				
			// Example with defaults: 12 * 7.5 + 27.5 / 100 * 4500 = 90 + 1237.5 = 1327.5 € per
			// year.
			sdTargetValues.Add(new SDTargetValue("Jährliche Netzbezugskunden-Stromkosten", "12 * i_NetzpreisBasistarif + i_NetzpreisStrombezug/100 * i_Haushaltsverbrauch", "€/year", false,
				"Ihre jährlichen Stromkosten als abhängiger Strombezugs-Netzkunde ohne eigene PV-Anlage, pro Jahr. \nHier setzen wir 12 mal den monatlichen Basistarif an, plus die Strombezugskosten in ct/kWh mal den Haushaltsverbrauch in kWh pro Jahr."));
				
			// Accumulates the yearly grid-only cost. This is the baseline that the relative gain
			// subtracts the TCO from.
			sdTargetValues.Add(new SDStockValue("Gesamte Stromkosten Netzbezugskunde", "T_JährlicheNetzbezugskundenStromkosten[t-1]", "€", true,
				"Ihre gesamten Stromkosten als abhängiger Strombezugs-Netzkunde ohne eigene PV-Anlage, aufsummiert über die Laufzeit aller Vorjahre bis zum aktuellen Jahr."));

			// A positive manual value gives 100 * self-use / production. Otherwise a polynomial in
			// x = remaining capacity in kWp is used, and it falls as capacity fades. At x = 5 the
			// terms sum to 100 + 0.013 - 0.082 - 0.341 + 2.422 + 7.875 - 76.25 + 184.4 - 191.65 ≈
			// 26.39%.
			sdTargetValues.Add(new SDTargetValue("PV Anlage, Eigenverbrauchs-Rate", "ifpositive( i_EigenverbrauchPVStrom, 100 * i_EigenverbrauchPVStrom / T_EffektivePVJahresproduktion, 100 + 0.000000033*(T_EffektivVerbleibendeKapazität/1000)^8-0.00000105*(T_EffektivVerbleibendeKapazität/1000)^7-0.0000218*(T_EffektivVerbleibendeKapazität/1000)^6+0.000775*(T_EffektivVerbleibendeKapazität/1000)^5+0.0126*(T_EffektivVerbleibendeKapazität/1000)^4-0.61*(T_EffektivVerbleibendeKapazität/1000)^3+7.376*(T_EffektivVerbleibendeKapazität/1000)^2-38.33*(T_EffektivVerbleibendeKapazität/1000))", "%", false,
				"Ihre berechnete Eigenverbrauchsrate, sofern Sie im Feld 'Eigenverbrauch PV-Strom' den Wert 0 angeben haben. Das ist der Strom, den Sie selbst verbraucht haben, in Relation zur Stromproduktion Ihrer PV-Anlage. \n" +
				"Die angesetzte Formel gibt einen Näherungswert für Anlagen bis 20 kWp aus, welcher einer Studie zum Unabhängigkeitsrechner der HTW Berlin entnommen wurde."));
				
			// There is no division by 100 because the rate is already a percentage, so the result
			// stays in percent. Example: 26.39 * 4858 / 4500 ≈ 28.5%, which equals 1282 kWh of
			// 4500 kWh.
			sdTargetValues.Add(new SDTargetValue("PV Anlage, Autarkie-Rate", "T_PVAnlageEigenverbrauchsRate * T_EffektivePVJahresproduktion / i_Haushaltsverbrauch", "%", false, 
				"Die Autarkie-Rate (auch: der Autarkie-Grad) Ihrer Anlage bestimmt sich aus der Eigenstrom-Erzeugung, in Relation zum tatsächlichen Haushaltsverbrauch."));
			
			// Reads T_PVAnlageRelatNettoGewinn, which is added last, and divides it by the TCO. A
			// gain of 4000 € against a TCO of 10000 € gives 40%.
			sdTargetValues.Add(new SDTargetValue("PV Anlage, Netto-Gewinn-Rate (ROI)", "(T_PVAnlageRelatNettoGewinn * 100 / T_PVAnlageGesamtkostenTCO)", "%", false,
				"Die Netto-Profit-Rate (Return-on-Invest-Rate) Ihrer PV-Anlage ergibt sich aus dem Netto-Profit (im Vergleich zum Netzabhängigen Stromkunden), geteilt durch die tatsächlichen Gesamtkosten der Anlage (TCO), in Prozent."));
			
			// The same ratio spread over the elapsed years: 40% at t = 20 gives 2% per year.
			sdTargetValues.Add(new SDTargetValue("PV Anlage, Netto-Gewinn-Rate pro Jahr", "(T_PVAnlageRelatNettoGewinn * 100 / T_PVAnlageGesamtkostenTCO) / t", "%/year", false,
				"Die relative Netto-Profit-Rate entspricht der gesamten Netto-Profit-Rate, geteilt durch die Laufzeit. \nSomit ergibt sich ein Wert in Prozent pro Jahr, vergleichbar einem Sparbrief. Der Unterschied liegt darin, dass Sie hier tatsächlich inflationsbereinigte Wertschöpfung aus neuer, selbst erzeuger Energie betreiben."));
				
			// The same difference as 'relat. Netto-Gewinn', divided by t. For example, 2000 €
			// after 4 years is 500 € per year.
			sdTargetValues.Add(new SDTargetValue("PV Anlage, relat. Netto-Gewinn pro Jahr", "(S_GesamteStromkostenNetzbezugskunde - T_PVAnlageGesamtkostenTCO) / t", "€/year", false,
				"Der relative Netto-Gewinn der PV-Anlage (pro Jahr) ergibt sich aus den Gesamtkosten, die Sie als netzabhängiger Stromkunde über die Laufzeit hätten zahlen müssen, abzüglich der reduzierten Gesamtkosten über die Laufzeit (TCO). \nDies wird in Abhängigkeit vom Zeitregler durch die Laufzeit geteilt, so dass sich für jede Position des Zeitreglers der relative Netto-Gewinn pro Jahr ergibt. \n" + 
				"Damit ist dies der gesamte erzielbare Netto-Profit aus Ihrer PV-Anlage über die gesamte Laufzeit, verglichen mit den Kosten Ihres Nachbarn ohne PV-Anlage."));

			// Positive once the accumulated grid-only cost exceeds the TCO. For example, 30000 -
			// 26000 = 4000 €.
			sdTargetValues.Add(new SDTargetValue("PV Anlage, relat. Netto-Gewinn", "S_GesamteStromkostenNetzbezugskunde - T_PVAnlageGesamtkostenTCO", "€", false,
				"Der relative Nett-Gewinn der PV-Anlage ergibt sich aus den Gesamtkosten, die Sie als netzabhängiger Stromkunde über die Laufzeit hätten zahlen müssen, abzüglich der reduzierten Gesamtkosten über die Laufzeit (TCO). \n" + 
				"Damit ist dies der gesamte erzielbare Netto-Profit aus Ihrer PV-Anlage über die gesamte Laufzeit, verglichen mit den Kosten Ihres Nachbarn ohne PV-Anlage."));
		}
    }
}
