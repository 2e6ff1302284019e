/*
 * Keeps the program's current system dynamics model in one static engine instance and moves models
 * between memory and XMILE XML files. Static properties forward to the private fields of that
 * single instance, so every caller shares the same current model, model list and program name.
 * loadModelFromFile reads a file into a new SDModel. loadModel then makes that model current: it
 * sets the global SDTime range, recreates every value's array and runs EvaluateAllTargets.
 * saveModelToFile writes a model back as XMILE, with input values as <aux> tags and targets as
 * <flow> or <stock> tags, so a saved file can be read in again.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Xml.Linq;
using System.IO;

namespace SDCEngine
{   // SDmodels, a SystemDynamics Engine computing input values into target values

    public class SDEngine
    {
        /// <summary>
        /// The name is stored on the shared instance, and saveModelToFile writes it into the header
        /// comment of each saved file.
        /// </summary>
        public static string uiProgramName { get { return SDE._uiProgramName; } set { SDE._uiProgramName = value; } }
        /// <summary>
        /// Computed on every read from the local clock in the "R" (RFC 1123) pattern, so each saved
        /// file carries the time of its own save.
        /// </summary>
        public static string uiTimeStamp { get { return DateTime.Now.ToString("R"); } }
        /// <summary>
        /// True only when the program name equals this one exact, case-sensitive string.
        /// </summary>
        public static bool sdPro { get { return uiProgramName == "Perfect Desire"; } }

        /// <summary>
        /// Created once when the type is initialized; every static property below reads and writes
        /// this instance's fields.
        /// </summary>
        private static readonly SDEngine _sde = new SDEngine();

        private static SDEngine SDE { get { return SDEngine._sde; } }
        public static SDModel[] defSDModels { get { return SDE._defSDModels; } set { SDE._defSDModels = value; } }
        public static List<SDModel> sdModels { get { return SDE._sdModels; } set { SDE._sdModels = value; } }
        public static SDModel sdModel { get { return SDE._sdModel; } set { SDE._sdModel = value; } }

        private SDModel _sdModel { get; set; }
        private SDModel[] _defSDModels;
        private List<SDModel> _sdModels;
        private string _uiProgramName;
        private static readonly string XMILE_NAMESPACE = SDSettings.XMILE_NAMESPACE;

        public SDEngine()
        {
            // The default model list holds only the bakery tutorial. Constructing it also sets the
            // global SDTime range, as a side effect of SDModel's init.
            _defSDModels = new SDModel[] { new SDModel_Bakery() };
            _sdModels = new List<SDModel>();
            _sdModel = new SDModel();
        }

        /// <summary>
        /// Replaces the model list with the given models and numbers each model's input and target
        /// values from 1 in list order. The current model is first reset to a blank SDModel, and
        /// that constructor also resets the global SDTime range to 48 years.
        /// </summary>
        public static void initSDModels(SDModel[] new_sdmodels)
        {
            SDEngine.sdModel = new SDModel();
            SDEngine.sdModels.Clear();
            SDEngine.sdModels.AddRange(new_sdmodels);

            // append account values for each SDMOdel
            foreach (var v in SDEngine.sdModels)
            {
                v.initSDInputValueIndices();
                v.initSDTargetValueIndices();
            }
        }

        /// <summary>
        /// Searches the list by exact, case-sensitive title. The first matching model in list order
        /// wins, and null comes back when no title matches.
        /// </summary>
        public static SDModel findSDModel(string sdmodel_title)
        {
            foreach (var v in SDEngine.sdModels)
            {
                if (v.uiTitle == sdmodel_title)
                {
                    return v;
                }
            }

            return null;
        }

        /// <summary>
        /// Builds a new SDModel from an XMILE file without making it current; pass the result to
        /// loadModel to evaluate it. The title starts as the file name with its extension and is
        /// replaced by the header's &lt;name&gt; when that is not blank. Time settings are not read
        /// from the file, so the model keeps the constructor's defaults of 48 years from the start
        /// of this year.
        /// </summary>
        public static SDModel loadModelFromFile(string filepath)
        {
            string filename = Path.GetFileName(filepath);

            SDModel newModel = new SDModel(filename);

            // load XMILE XML file
            XNamespace ns = XMILE_NAMESPACE;
            // DTD processing is prohibited and no resolver is set, so a file with a DOCTYPE
            // declaration makes XmlReader throw an XmlException instead of loading.
            XmlReaderSettings settings = new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null };
            XElement xml;
            using (XmlReader reader = XmlReader.Create(filepath, settings))
            {
                xml = XDocument.Load(reader).Root;
            }

            // model file header

            XElement xmile_header = xml.Element(ns + "header");
            // <header> is optional here because of the null-conditional access below, but <model>
            // and its <variables> are dereferenced directly.
            XElement xmile_model = xml.Element(ns + "model");

            XElement xml_title = xmile_header?.Element(ns + "name");
            if (!String.IsNullOrWhiteSpace(xml_title?.Value))
            {
                newModel.uiTitle = xml_title.Value;
            }

            // XMILE variables tags include <aux>, <flow>, and <stock> tags.
            XElement xmile_vars = xmile_model.Element(ns + "variables");

            // SDInputValue's are <aux> tags first
            IEnumerable<XElement> iv_xmls = from x in xmile_vars.Elements()
                                            where x.Name == ns + "aux"
                                            select x;
            // Each <aux> becomes an input value, in document order. A missing activated attribute
            // reads as false; the comparison ignores case, so "True" also counts.
            foreach (XElement iv_xml in iv_xmls)
            {
                string iv_title = iv_xml.Attribute("name")?.Value.Trim();
                bool iv_activated = iv_xml.Attribute("activated")?.Value.ToLower() == "true";
                string iv_equation = iv_xml.Element(ns + "eqn")?.Value.Trim();
                string iv_unit = iv_xml.Element(ns + "units")?.Value.Trim();
                string iv_comment = iv_xml.Element(ns + "doc")?.Value.Trim();

                // The <eqn> text must be a plain number parsed with the current culture. A
                // non-numeric equation throws FormatException and a missing <eqn> throws
                // ArgumentNullException. The number becomes the start value of a stable-mode
                // input.
                double iv_value = Double.Parse(iv_equation);
                newModel.sdInputValues.Add(new SDInputValue(iv_title, iv_unit, iv_value, iv_activated, iv_comment ));
            }
            // SDTargetValue outcomes are <stock> and <flow> tags within XMILE
            IEnumerable<XElement> tv_xmls = from x in xmile_vars.Elements()
                                            where x.Name == ns + "stock" || x.Name == ns + "flow"
                                            select x;
            // Stocks and flows are taken together in document order, so the target list keeps the
            // order in which they appear in the file. Their <eqn> text is kept as formula text and
            // is not parsed here.
            foreach (XElement tv_xml in tv_xmls)
            {
                string tv_title = tv_xml.Attribute("name")?.Value.Trim();
                bool tv_activated = tv_xml.Attribute("activated")?.Value.ToLower() == "true";
                string tv_equation = tv_xml.Element(ns + "eqn")?.Value.Trim();
                string tv_unit = tv_xml.Element(ns + "units")?.Value.Trim();
                string tv_comment = tv_xml.Element(ns + "doc")?.Value.Trim();

                // Compared by local name only, because the query above already matched the
                // namespace.
                if (tv_xml.Name.LocalName == "stock")
                {
                    newModel.sdTargetValues.Add(new SDStockValue(tv_title, tv_equation, tv_unit, tv_activated, tv_comment));
                } else if (tv_xml.Name.LocalName == "flow")
                {
                    newModel.sdTargetValues.Add(new SDTargetValue(tv_title, tv_equation, tv_unit, tv_activated, tv_comment));
                }
            }
            // Indices are numbered from 1 only after both lists are complete.
            newModel.initSDInputValueIndices();
            newModel.initSDTargetValueIndices();

            return newModel;
        }

        /// <summary>
        /// Makes a model current and computes it. sdModel must be assigned before
        /// EvaluateAllTargets runs, because that method reads the current model. The clock is set
        /// to the model's start date, step 0 and its sdTMax; then every input and target value's
        /// array is recreated for sdTMax before evaluation.
        /// </summary>
        public static void loadModel(SDModel new_model)
        {
            sdModel = new_model;
            SDTime.setTimeUnit(new_model.sdTZero, 0, new_model.sdTMax, new_model.sdTUnit);
            foreach (var v in sdModel.sdInputValues)
            {
                v.recreateValueArray(new_model.sdTMax);
            }
            foreach (var v in sdModel.sdTargetValues)
            {
                v.recreateValueArray(new_model.sdTMax);
            }
            SDEngine.EvaluateAllTargets();
        }

        /// <summary>
        /// Saves the current engine model through the overload below.
        /// </summary>
        public static void saveModelToFile(string filepath)
        {
            saveModelToFile(sdModel, filepath);
        }

        /// <summary>
        /// Writes the model as XMILE to filepath, replacing any existing file. The header comment
        /// carries the current OS user name, the save time and the program name.
        /// </summary>
        public static void saveModelToFile(SDModel sdmodel, string filepath)
        {
            // create XML document, append header bar
            XDocument xmldoc = new XDocument(new XDeclaration("1.0", "utf-8", "yes"));
            xmldoc.Add(new XComment(" ====================================================================== " + Environment.NewLine +
                "    XML Interchange Language for System Dynamics (XMILE) Version 1.0" + Environment.NewLine +
                Environment.NewLine +
                "    XMILE simulation created by: " + Environment.UserName + Environment.NewLine +
                "    XMILE simulation created on: " + uiTimeStamp + Environment.NewLine +
                Environment.NewLine +
                "    " + uiProgramName + " by Brightfield Labs | Business Model Calculations. " + Environment.NewLine +
                " ====================================================================== "));
            XNamespace ns = XMILE_NAMESPACE;

            XElement xmile_doc = new XElement(ns + "XMILE", new XAttribute("version", "1.0"));
            xmldoc.Add(xmile_doc);
            XElement xmile_header = new XElement(ns + "header", new XElement(ns + "name", sdmodel.uiTitle));
            XElement xmile_model = new XElement(ns + "model");
            xmile_doc.Add(xmile_header);
            xmile_doc.Add(xmile_model);

            XElement xmile_vars = new XElement(ns + "variables");
            xmile_model.Add(xmile_vars);

            xmile_vars.Add(new XComment(" ============================================================ "));
            xmile_vars.Add(new XComment(" ==== <aux> tags for SDInputValues: "));
            xmile_vars.Add(new XComment(" ============================================================ "));
            foreach (var iv in sdmodel.sdInputValues)
            {
                string iv_title = iv.title; // xmile_name
                bool iv_activated = iv.activated;
                // Only the value at step 0 is written, and the mode is not, so reading the file
                // back yields a stable input with that start value.
                string iv_equation = iv.cVstr(0);
                string iv_unit = iv.unit;
                string iv_comment = iv.comment_line;

                XElement xmile_iv = new XElement(ns + "aux",
                    new XAttribute("name", iv_title),
                    new XElement(ns + "eqn", iv_equation),
                    new XElement(ns + "units", iv_unit),
                    new XElement(ns + "doc", iv_comment));
                // XAttribute renders the bool as lowercase "true" or "false", which matches the
                // lowercase comparison in loadModelFromFile.
                xmile_iv.Add(new XAttribute("activated", iv_activated));
                xmile_vars.Add(xmile_iv);
            }

            xmile_vars.Add(new XComment(" ============================================================ "));
            xmile_vars.Add(new XComment(" ==== <flow> and <stock> tags for SDTargetValues: "));
            xmile_vars.Add(new XComment(" ============================================================ "));
            // Target values are written in list order. A value flagged as a target becomes <flow>;
            // otherwise a stock flag gives <stock>, and a value with neither flag is left out.
            foreach (var tv in sdmodel.sdTargetValues)
            {
                string tv_title = tv.title; // xmile_name
                bool tv_activated = tv.activated;
                string tv_equation = tv.MathFunction;
                string tv_unit = tv.unit;
                string tv_comment = tv.comment_line;

                if (tv.isTargetValue)
                {
                    XElement xmile_tv = new XElement(ns + "flow",
                        new XAttribute("name", tv_title),
                        new XElement(ns + "eqn", tv_equation),
                        new XElement(ns + "units", tv_unit),
                        new XElement(ns + "doc", tv_comment));
                    xmile_tv.Add(new XAttribute("activated", tv_activated));
                    xmile_vars.Add(xmile_tv);
                } else if (tv.isStockValue)
                {
                    XElement xmile_sv = new XElement(ns + "stock",
                        new XAttribute("name", tv_title),
                        new XElement(ns + "eqn", tv_equation),
                        new XElement(ns + "units", tv_unit),
                        new XElement(ns + "doc", tv_comment));
                    xmile_sv.Add(new XAttribute("activated", tv_activated));
                    xmile_vars.Add(xmile_sv);
                }
            }

            // XML file created, save it
            xmldoc.Save(@filepath);
        }

        /// <summary>
        /// Recomputes the targets of the current model in two passes: init is called on every
        /// target before SDEvaluateTarget runs on any of them. The in/out link tables of every
        /// input and target are sorted last, after all evaluation.
        /// </summary>
        public static void EvaluateAllTargets()
        {
            foreach (var v in SDEngine.sdModel.sdTargetValues)
            {
                v.init();
            }
            foreach (var v in SDEngine.sdModel.sdTargetValues)
            {
                v.SDEvaluateTarget();
            }
            // in versus out values table sorting
            foreach (var v in SDEngine.sdModel.sdInputValues)
            {
                v.sortInOutTargets();
            }
            foreach (var v in SDEngine.sdModel.sdTargetValues)
            {
                v.sortInOutTargets();
            }
        }
    }
}
