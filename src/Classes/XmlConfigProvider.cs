/*
 * Keeps settings as named sections of text fields in one XML file. Init loads the file if it
 * exists, and OpenConfig moves a cursor node onto a section. ReadField and WriteField act on child
 * elements of that section, and SaveConfig writes the whole document back to the same path. After
 * CloseConfig, Init has to run again.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Xml;

namespace ReaderConfigurator.Classes
{
    class XmlConfigProvider : IConfigProvider
    {
        private string innerpath;
        private XmlDocument innerdoc;
        private XmlNode innernode;

        public void CloseConfig()
        {
            innerdoc = null;
            innernode = null;
            GC.Collect();
        }

        public bool Init(string path)
        {
            innerpath = path;
            innerdoc = new XmlDocument();
            if (File.Exists(path))
            {
                innerdoc.Load(innerpath);
            }
            // Returns whether the file existed; when it did not, the document starts empty.
            return File.Exists(path);
        }

        public bool OpenConfig(string ConfigName, bool Create = false)
        {
            // Each call restarts at the document element, so sections sit side by side instead of
            // nesting; an empty document first gets a "root" element.
            innernode = innerdoc.DocumentElement;
            if (innernode == null)
            {
                innernode = innerdoc.CreateElement("root");
                innerdoc.AppendChild(innernode);
            }
            XmlNode sectionNode = innernode.SelectSingleNode(ConfigName);
            if (sectionNode == null && !Create)
                return false;
            if (sectionNode == null)
                innernode = innernode.AppendChild(innerdoc.CreateElement(ConfigName));
            else
                innernode = sectionNode;
            return true;
        }

        public string ReadField(string FieldName)
        {
            string Data = "";
            XmlNode Node = innernode.SelectSingleNode(FieldName);
            // A missing field reads as "", the same as an empty one.
            if (Node != null)
            {
                Data = Node.InnerText;
            }
            return Data;
        }

        public void SaveConfig()
        {
            try
            {
                innerdoc.Save(innerpath);
            }
            catch (Exception ex)
            {
                // On failure the user is asked whether to see the exception details; the error is
                // not rethrown.
                if (MessageBox.Show(ResourceProvider.MainRM.GetString("SaveError_WithMsg"), 
                    ResourceProvider.MainRM.GetString("Error"), 
                    MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    MessageBox.Show(ex.Message + "\n\r" + ex.Source + "\n\r" + ex.StackTrace);
                }
            }
        }

        public void WriteField(string FieldName, string FieldValue)
        {
            XmlNode fieldNode = innernode.SelectSingleNode(FieldName);
            if (fieldNode == null)
                fieldNode = innernode.AppendChild(innerdoc.CreateElement(FieldName));
            fieldNode.InnerText = FieldValue;
        }
    }
}
