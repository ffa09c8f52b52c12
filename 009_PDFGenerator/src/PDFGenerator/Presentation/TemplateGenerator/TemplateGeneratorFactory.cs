/*
 * Builds the page, paragraph and section model of a report from an XML template file. Construct
 * loads the file named by the TemplateGeneratorPath setting and uses getPages to pick the page
 * list for a report type, contract and professional status. It then resolves each referenced
 * paragraph and section by name through getParagraph and getSection. Those resolve to a variant by
 * matching a three-character flag string built from the optional flags: an A in a variant acts as
 * a wildcard, and a variant flagged ANY is the fallback. Failures are logged and turned into empty
 * objects or a null result instead of being thrown.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Xml.Linq;
using PDFGenerator.BusinessLayer.DataSection;
using NLog;
using System.Configuration;

namespace PDFGenerator.Presentation.TemplateGenerator
{
    public static class TemplateGeneratorFactory 
    {
        private static Logger logger = LogManager.GetCurrentClassLogger();

        /// <summary>
        /// Walks from Templates/report to its contract element, falling back to the ANY contract
        /// when the requested one has no entry. It then goes to a nested contract element named
        /// after the professional status and returns every page under it. Matching always uses an
        /// element's first attribute, whatever its name, so attribute order in the XML matters.
        /// </summary>
        private static IEnumerable<XElement> getPages(
            XDocument doc, 
            string type, 
            string contract, 
            string proffesional
            ) {           

            string any = "ANY";
            var queryReports =  doc
                        .Descendants("Templates")
                        .Descendants("report")
                        .Where(c=> c.FirstAttribute.Value == type);

            var queryContracts = queryReports
                .Descendants("contract")
                .Where(c => c.FirstAttribute.Value == contract );

            // Count runs the deferred query. The fallback contract name is upper-case ANY.
            if (queryContracts.Count() == 0) {
                queryContracts =  queryReports
                .Descendants("contract")
                .Where(c => c.FirstAttribute.Value == any);
            }
            
            var queryProffesional = queryContracts
                .Descendants("contract")
                .Where(c => c.FirstAttribute.Value == proffesional);
               

            if (queryProffesional == null) logger.Debug("Non ho trovato nulla nel file");


            return queryProffesional
                .Descendants("page");

        }

        /// <summary>
        /// Concatenates the three flags in fixed order, putting A for each missing one, e.g. ("1",
        /// null, "0") gives "1A0". When all three are null it returns lower-case "any" instead.
        /// </summary>
        private static string BuildFlagsString(string Flagnqp, string Flagprlrde, string Flagpg) 
        {
            if(Flagnqp == null && Flagprlrde == null && Flagpg == null) return "any";
            string template = "AAA";
            template = (Flagnqp != null) ? Flagnqp : "A";
            template += (Flagprlrde != null) ? Flagprlrde : "A"; 
            template += (Flagpg != null) ? Flagpg : "A"; 
            return template;
        }

        /// <summary>
        /// Finds the first paragraph whose first attribute equals the name. With no variant
        /// children, the paragraph element itself is returned. If no paragraph has that name, par
        /// is null and the call throws, which getParagraph catches.
        /// </summary>
        public static XElement GetVariantParagraphNode(XDocument doc, String paragraphName, bool isFirst, string Flagnqp, string Flagprlrde, string Flagpg)
        {

            var queryPar = doc
                .Descendants("paragraph")
                .Where(c => c.FirstAttribute.Value == paragraphName);


            //Controlla flags
            string flags = BuildFlagsString(Flagnqp, Flagprlrde, Flagpg);
            //Scorre template
            XElement returnNode = null;
            XElement returnNodeDefault = null;
            const string any = "ANY";

            var par = queryPar.FirstOrDefault();

            if (par.Descendants("variant").Count() == 0) {
                 returnNode = par;
            }
            else {
                foreach (XElement node in par
                    .Descendants()
                    .Where(x => x.Name.ToString().ToLower() == "variant"))
                {
                    //Controlla se il nodo è valido
                    char[] charNode = node.Attribute("flags").Value.ToCharArray();
                    char[] charFind = flags.ToCharArray();

                    // An A in the variant's flags is copied into the search string, so that
                    // position matches anything. Variant 1A0 matches flags 100 and 110 but not
                    // 000. A later matching variant replaces an earlier one.
                    for (int i = 0; i < charNode.Length; i++) {
                        if (charNode[i] == 'A')
                            charFind[i] = charNode[i];
                    }

                    string stringChar = new string(charNode);
                    string stringFind = new string(charFind);

                    if (stringChar == stringFind) {
                        returnNode = node;
                    }
                    // A variant flagged ANY is kept as the default. With all flags null the search
                    // string is lower-case "any", so a variant such as 1A0 cannot match and this
                    // default is used.
                    if (stringChar == any) {
                        returnNodeDefault = node;
                    }
                }
                // Null when neither a flag match nor an ANY variant exists.
                returnNode = returnNode == null ? returnNodeDefault : returnNode;
            }

            return returnNode;


        }

        /// <summary>
        /// Same selection as GetVariantParagraphNode, applied to section elements: the first
        /// section with the given name, the section itself when it has no variants, otherwise the
        /// last flag match or the ANY variant.
        /// </summary>
        public static XElement GetVariantNode(XDocument doc, String sectionName, bool isFirst, string Flagnqp, string Flagprlrde, string Flagpg)
        {

            var querySec = doc
           .Descendants("section")
           .Where(c => c.FirstAttribute.Value == sectionName);


            //Controlla flags
            string flags = BuildFlagsString(Flagnqp, Flagprlrde, Flagpg); 
            //Scorre template
            XElement returnNode = null;
            XElement returnNodeDefault = null;
            const string any = "ANY";

            var sec = querySec.FirstOrDefault();

            if (sec.Descendants("variant").Count() == 0) {
                returnNode = sec;
            }
            else {
                foreach (XElement node in sec
                        .Descendants()
                        .Where(x => x.Name.ToString().ToLower() == "variant"))
                {
                    //Controlla se il nodo è valido
                    char[] charNode = node.Attribute("flags").Value.ToCharArray();
                    char[] charFind = flags.ToCharArray();

                    for (int i = 0; i < charNode.Length; i++)
                    {
                        if (charNode[i] == 'A')
                            charFind[i] = charNode[i];
                    }

                    string stringChar = new string(charNode);
                    string stringFind = new string(charFind);

                    if (stringChar == stringFind)
                    {
                        returnNode = node;
                    }
                    if (stringChar == any)
                    {
                        returnNodeDefault = node;
                    }
                }
                returnNode = returnNode == null ? returnNodeDefault : returnNode;
            }

            return returnNode;


        }

        /// <summary>
        /// Converts the chosen section node into a dataSection. It holds an optional bold title
        /// line plus the first body p element, the list of bulletPoint elements (or null), and the
        /// first table. Any exception, including a null node from GetVariantNode, is logged with
        /// the section name and yields an empty dataSection.
        /// </summary>
        private static dataSection getSection(XDocument doc, 
            string sectionName, 
            bool isFirst,
            string Flagnqp, string Flagprlrde, string Flagpg, ref bool isFirstBelowBulletPoints
            ) 
        {
            try {
                dataSection data = new dataSection();

                XElement query = GetVariantNode(doc, sectionName, isFirst, Flagnqp, Flagprlrde, Flagpg);


                //convert

                if (query.Descendants("body").Descendants("p").Count() > 0)
                {
                    if (query.Descendants("title").FirstOrDefault() != null && !string.IsNullOrEmpty(query.Descendants("title").FirstOrDefault().Value))
                    {
                        data.sectionText += "<b>" + query.Descendants("title").FirstOrDefault().Value + "</b>";
                        data.sectionText += "\r\n";
                    }
                    // ToString keeps the p element's own tags and inner markup, not just its text.
                    String text = query.Descendants("body").Descendants("p").FirstOrDefault().ToString();
                    data.sectionText += text;
                }
                if (query.Descendants("body").Descendants("bulletPoint").Count() > 0)
                {
                    data.bulletPoints = query.Descendants("body").Descendants("bulletPoint").ToList();
                }
                else
                {
                    data.bulletPoints = null;
                }
                if (query.Descendants("body").Descendants("table").Count() > 0)
                {
                    // When the body has a table, the table replaces the title and paragraph text
                    // entirely.
                    data.sectionText = string.Empty;
                    data.table = query.Descendants("body").Descendants("table").FirstOrDefault();
                }
                else
                {
                    data.table = null;
                }


                return data;
            } catch (Exception e) {
                try {
                    logger.Error(e.Message + " " + sectionName);
                } catch(Exception e2)  { }
            }
            return new dataSection();

        }

        /// <summary>
        /// Reads only the first title of the chosen paragraph node; its sections are added later by
        /// Construct. A missing paragraph or title is logged and an empty dataParagraph is
        /// returned.
        /// </summary>
        private static dataParagraph getParagraph(XDocument doc, 
            string paragraphName, 
            bool isFirst, 
            string Flagnqp, string Flagprlrde, string Flagpg, ref bool isFirstBelowBulletPoints) 
        {

            try {
                dataParagraph data = new dataParagraph();


                XElement query = GetVariantParagraphNode(doc, paragraphName, isFirst, Flagnqp, Flagprlrde, Flagpg);

                data.paragraphTitle = query.Descendants("title").FirstOrDefault().Value;
                data.dataSections = new List<dataSection>();

                return data;

            } catch (Exception e) {
                try {
                    logger.Error(e.Message + " " + paragraphName);
                } catch (Exception e2) { }
            }
            return new dataParagraph();

        }



        /// <summary>
        /// Returns one dataPage per page element, in document order, each holding its paragraphs
        /// and their sections. Any failure, such as a missing file or an absent name attribute, is
        /// logged with contract and report type, and null is returned.
        /// </summary>
        public static List<dataPage> Construct(string reportType, string contract, string Flagnqp = null, string Flagprlrde = null, string Flagpg = null) 
        {           
            try {
                string filepath = ConfigurationManager.AppSettings["TemplateGeneratorPath"];
                // The setting is prefixed directly, so TemplateGeneratorPath must end with a
                // directory separator.
                string filename = filepath + "TemplateGenerator.xml";
                XDocument doc = XDocument.Load(filename);

                // Only Flagpg equal to "1" selects the PROFFESIONAL branch; null or any other
                // value selects NONPROFFESIONAL.
                string proffesional = Flagpg == "1" ?
                    "PROFFESIONAL" : "NONPROFFESIONAL";


                var pages = getPages(doc, reportType, contract, proffesional);
                List<dataPage> reportPages = new List<dataPage>();
                bool isFirst = true;
                bool isFirstInBulletPoints = true;
                bool isFirstBelowBulletPoints = true;
                foreach (XElement page in pages)
                {

                    dataPage modelPage = new dataPage();
                    modelPage.paragraphs = new List<dataParagraph>();
                    dataParagraph modelParagraph = new dataParagraph();
                    modelParagraph.dataSections = new List<dataSection>();

                    foreach (var paragraph in page.Descendants("paragraph"))
                    {



                        // The page's paragraph element only names a definition. Its content comes
                        // from the paragraph and variant that GetVariantParagraphNode finds by
                        // that name across the whole document.
                        modelParagraph = getParagraph(doc, paragraph.Attribute("name").Value, isFirst, Flagnqp, Flagprlrde, Flagpg, ref isFirstBelowBulletPoints);

                        // The presence of a newpage attribute sets the flag, whatever its value.
                        if (paragraph.Attribute("newpage") != null)
                            modelParagraph.newPage = true;

                        foreach (var section in paragraph.Descendants("section"))
                        {
                            dataSection modelSection = getSection(doc, section.Attribute("name").Value, isFirstInBulletPoints, Flagnqp, Flagprlrde, Flagpg, ref isFirstBelowBulletPoints);
                            if (section.Attribute("newpage") != null)
                                modelSection.newPage = true;
                            modelParagraph.dataSections.Add(modelSection);
                            isFirstInBulletPoints = false;
                        }
                        modelPage.paragraphs.Add(modelParagraph);
                        isFirstInBulletPoints = false;
                    }
                    reportPages.Add(modelPage);
                    isFirst = true;
                    isFirstInBulletPoints = true;
                }
                return reportPages;
            } catch (Exception ex) {
                try {
                    logger.Error(contract + reportType + ex.Message);
                } catch(Exception ex2) {                     
                }
            }

            return null;
        }
    }
     
}
