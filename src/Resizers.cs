/*
 * Holds the presets keyed by index together with one shared output subfolder, and moves them to
 * and from configuration.xml beside the executable. LoadFromConfiguration fills the dictionary
 * from a file whose root holds a SubFolder element and a Resizers element of per-preset
 * attributes; SaveToConfiguration writes the same shape back. The subfolder is stored once in the
 * file and copied into every loaded item. Load adds to whatever the dictionary already holds, and
 * it is always called right after construction.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Windows.Forms;
using System.Xml;

namespace QuickResizer
{
    public class Resizers : Dictionary<int, ResizerItem>
    {
        private const string configurationFileName = "configuration.xml";

        public string SubFolder { get; set; }

        public void LoadFromConfiguration()
        {
            var configurationFile = new FileInfo(
                Application.StartupPath + "\\" + configurationFileName);

            if (configurationFile.Exists)
            {
                var xmlDocument = new XmlDocument();
                // No external resources such as DTDs are resolved while loading.
                xmlDocument.XmlResolver = null;

                try
                {
                    // Parse errors are ignored here, leaving the outcome to the DocumentElement
                    // check below.
                    xmlDocument.Load(Application.StartupPath + "\\" + configurationFileName);
                }
                catch (XmlException)
                {
                }

                if (xmlDocument.DocumentElement != null)
                {
                    XmlNode subFolderNode = xmlDocument.DocumentElement.SelectSingleNode("SubFolder");
                    // The root is expected to contain a SubFolder element carrying a value
                    // attribute.
                    this.SubFolder = subFolderNode.Attributes.GetNamedItem("value").Value;

                    XmlNode resizersNode = xmlDocument.DocumentElement.SelectSingleNode("Resizers");

                    if (resizersNode != null)
                    {
                        XmlNodeList resizerNodes = resizersNode.ChildNodes;

                        // Each child of Resizers is read as one preset, and the attributes name,
                        // index, show, width, height, prefix and suffix are all expected on it.
                        foreach (XmlNode resizerNode in resizerNodes)
                        {
                            var resizerItem = new ResizerItem();

                            XmlAttributeCollection attributes = resizerNode.Attributes;

                            var attribute = (XmlAttribute)attributes.GetNamedItem("name");
                            resizerItem.Name = attribute.Value;

                            attribute = (XmlAttribute)attributes.GetNamedItem("index");
                            int index;

                            // An unparsable index leaves Index at 0; show uses Boolean.TryParse,
                            // which accepts the "True" and "False" written by SaveToConfiguration.
                            if (Int32.TryParse(attribute.Value, out index))
                            {
                                resizerItem.Index = index;
                            }

                            attribute = (XmlAttribute)attributes.GetNamedItem("show");
                            bool show;

                            if (Boolean.TryParse(attribute.Value, out show))
                            {
                                resizerItem.Show = show;
                            }

                            attribute = (XmlAttribute)attributes.GetNamedItem("width");

                            if (!String.IsNullOrWhiteSpace(attribute.Value))
                            {
                                // A blank width or height stays 0; a non-numeric one throws
                                // FormatException from Convert.ToInt32.
                                resizerItem.Width = Convert.ToInt32(attribute.Value);
                            }

                            attribute = (XmlAttribute)attributes.GetNamedItem("height");

                            if (!String.IsNullOrWhiteSpace(attribute.Value))
                            {
                                resizerItem.Height = Convert.ToInt32(attribute.Value);
                            }

                            attribute = (XmlAttribute)attributes.GetNamedItem("prefix");
                            resizerItem.Prefix = attribute.Value;

                            attribute = (XmlAttribute)attributes.GetNamedItem("suffix");
                            resizerItem.Suffix = attribute.Value;

                            resizerItem.SubFolder = this.SubFolder;

                            // Add throws ArgumentException on a repeated index, so every index in
                            // the file must be distinct.
                            this.Add(resizerItem.Index, resizerItem);
                        }
                    }
                }
            }
        }

        public void SaveToConfiguration()
        {
            // A null encoding makes the writer use UTF-8, and the file is replaced as a whole.
            var writer = new XmlTextWriter(
                Application.StartupPath + "\\" + configurationFileName, null);
            writer.Formatting = Formatting.Indented;
            writer.Indentation = 4;
            writer.Namespaces = false;

            writer.WriteStartDocument();

            writer.WriteStartElement("Configuration");

            writer.WriteStartElement("Resizers");

            // Only index, name, show, width, height, prefix and suffix go out per preset;
            // SubFolder is written once after the list, matching what LoadFromConfiguration reads
            // back.
            foreach (ResizerItem resizerItem in this.Values)
            {
                writer.WriteStartElement("Resizer");

                writer.WriteStartAttribute("", "index", "");
                writer.WriteString(resizerItem.Index.ToString());
                writer.WriteEndAttribute();

                writer.WriteStartAttribute("", "name", "");
                writer.WriteString(resizerItem.Name);
                writer.WriteEndAttribute();

                writer.WriteStartAttribute("", "show", "");
                writer.WriteString(resizerItem.Show.ToString());
                writer.WriteEndAttribute();

                writer.WriteStartAttribute("", "width", "");
                writer.WriteString(resizerItem.Width.ToString());
                writer.WriteEndAttribute();

                writer.WriteStartAttribute("", "height", "");
                writer.WriteString(resizerItem.Height.ToString());
                writer.WriteEndAttribute();

                writer.WriteStartAttribute("", "prefix", "");
                writer.WriteString(resizerItem.Prefix);
                writer.WriteEndAttribute();

                writer.WriteStartAttribute("", "suffix", "");
                writer.WriteString(resizerItem.Suffix);
                writer.WriteEndAttribute();

                writer.WriteEndElement();
            }

            writer.WriteEndElement();

            writer.WriteStartElement("SubFolder");

            writer.WriteStartAttribute("", "value", "");
            writer.WriteString(this.SubFolder);
            writer.WriteEndAttribute();

            writer.WriteEndElement();

            writer.WriteEndElement();

            writer.Flush();
            writer.Close();
        }
    }
}
