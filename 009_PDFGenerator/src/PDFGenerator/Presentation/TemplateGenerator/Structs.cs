/*
 * Nested containers for a page template. A page holds paragraphs, each paragraph holds sections
 * with a new-page flag, and each section carries text, bullet XElements and a table element.
 */
using System.Collections.Generic;
using System.Xml.Linq;

namespace PDFGenerator.Presentation.TemplateGenerator
{
    public struct dataSection
    {
        public bool newPage;
        public string sectionText;
        public List<XElement> bulletPoints;
        public XElement table;
    }

    public struct dataParagraph
    {
        public bool newPage;
        public string paragraphTitle;
        public List<dataSection> dataSections;
    }

    public struct dataPage
    {
        public List<dataParagraph> paragraphs;
    }
}
