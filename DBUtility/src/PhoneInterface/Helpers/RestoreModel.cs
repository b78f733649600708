using System.Security;

namespace DBUtility.PhoneInterface
{
    /// <summary>Builds the XML of a price-unit model: one element per tag, inside the model's root element.</summary>
    internal class RestoreModel
    {
        private string root = "model";

        public string tagName { get; set; }
        public string tagValue { get; set; }

        /// <summary>The XML document built last by buildDocumentationXml.</summary>
        public string Documentation { get; private set; }

        /// <summary>Names the root element of the model.</summary>
        public void collectionElement(string name)
        {
            root = name;
        }

        /// <summary>The XML so far with the current tag added.</summary>
        public string collectionModelXml(string xml)
        {
            return (xml ?? "") + "<" + tagName + ">" + SecurityElement.Escape(tagValue ?? "") + "</" + tagName + ">";
        }

        /// <summary>Wraps the tags in the root element.</summary>
        public string buildDocumentationXml(string xml)
        {
            Documentation = "<" + root + ">" + (xml ?? "") + "</" + root + ">";
            return Documentation;
        }
    }
}
