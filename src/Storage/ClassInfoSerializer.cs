/*
 * Reads and writes a ClassInfo as an XML file. Load finds each value by its position among the
 * child nodes, not by element name. It therefore depends on Save writing the elements in a fixed
 * order: the output flag, the two names, the comment, the path, then the property list, with six
 * values per property. Save leaves out property rows whose type and both names are empty, so a
 * class reloaded after saving can have fewer properties than the one saved.
 */
using System;
using System.Text;
using System.Xml;
using Models;

namespace Storage
{
    public class ClassInfoSerializer
    {
        /// <summary>
        /// Xmlから読み込む
        /// </summary>
        /// <param name="xmlFullPath">読み込むXmlフルパス</param>
        public ClassInfo Load(string xmlFullPath)
        {
            ClassInfo classData = new ClassInfo();
            ItemRecord propData = null;

            XmlNode valueNode = null;
            XmlNode targetNode = null;
            XmlDocument document = new XmlDocument();
            // With no resolver, loading does not fetch external resources such as a DTD.
            document.XmlResolver = null;
            document.Load(xmlFullPath);
            // Item(1) skips the XML declaration written by WriteStartDocument and reaches the
            // ClassInfo element.
            XmlNode rootNode = document.ChildNodes.Item(1);

            //1つめの子要素取得:OutputFlag
            targetNode = rootNode.ChildNodes.Item(0);
            // Convert.ToBoolean accepts the "True" and "False" text that Save produces with
            // bool.ToString, in any letter case.
            classData.IsOutput = Convert.ToBoolean(targetNode.InnerText);
            //2つめの子要素取得:ClassButsuriName
            targetNode = rootNode.ChildNodes.Item(1);
            classData.ButsuriName = targetNode.InnerText;
            //3つめの子要素取得:ClassRonriName
            targetNode = rootNode.ChildNodes.Item(2);
            classData.RonriName = targetNode.InnerText;
            //4つめの子要素取得:ClassComment
            targetNode = rootNode.ChildNodes.Item(3);
            classData.Comment = targetNode.InnerText;
            //5つめの子要素取得:FullFilePath
            targetNode = rootNode.ChildNodes.Item(4);
            // FilePath comes from the stored text, not from xmlFullPath. A file that has been
            // moved still reports the path written when it was saved.
            classData.FilePath = targetNode.InnerText;

            XmlNode propList = rootNode.ChildNodes.Item(5);
            if (propList.ChildNodes != null)
            {
                // XmlDocument drops insignificant whitespace by default, so the indentation from
                // Save adds no extra child nodes here. An empty PropertyList gives zero
                // properties.
                foreach (XmlNode propInfo in propList.ChildNodes)
                {
                    propData = new ItemRecord();
                    //1つめの子要素を取得:DataType
                    valueNode = propInfo.ChildNodes.Item(0);
                    propData.DataType = valueNode.InnerText;
                    //2つめの子要素を取得:ButsuriName
                    valueNode = propInfo.ChildNodes.Item(1);
                    propData.ButsuriName = valueNode.InnerText;
                    //3つめの子要素を取得:RonriName
                    valueNode = propInfo.ChildNodes.Item(2);
                    propData.LogicalName = valueNode.InnerText;
                    //4つめの子要素を取得:InitValue
                    valueNode = propInfo.ChildNodes.Item(3);
                    propData.InitValue = valueNode.InnerText;
                    //5つめの子要素を取得:Setter
                    valueNode = propInfo.ChildNodes.Item(4);
                    // Setter is at index 4 and Getter at 5, the same order in which Save writes
                    // them.
                    propData.SetEnabled = Convert.ToBoolean(valueNode.InnerText);
                    //6つめの子要素を取得:Getter
                    valueNode = propInfo.ChildNodes.Item(5);
                    propData.GetEnabled = Convert.ToBoolean(valueNode.InnerText);

                    classData.Properties.Add(propData);
                }
            }

            return classData;
        }

        /// <summary>
        /// Xml出力
        /// </summary>
        /// <param name="classInfo">出力するクラス情報</param>
        public void Save(ClassInfo classInfo)
        {
            // The file is written to classInfo.FilePath and replaces any existing file there.
            XmlTextWriter writer = new XmlTextWriter(classInfo.FilePath, Encoding.UTF8);
            writer.Formatting = Formatting.Indented;

            writer.WriteStartDocument();
            //ClassInfo
            writer.WriteStartElement("ClassInfo");
            // bool.ToString writes "True" or "False", which Load reads back with
            // Convert.ToBoolean.
            writer.WriteElementString("ClassOutputFlag", classInfo.IsOutput.ToString());
            writer.WriteElementString("ClassButsuriName", classInfo.ButsuriName);
            writer.WriteElementString("ClassRonriName", classInfo.RonriName);
            writer.WriteElementString("ClassComment", classInfo.Comment);
            writer.WriteElementString("FileFullPath", classInfo.FilePath);
            //PropertyList
            writer.WriteStartElement("PropertyList");
            foreach (ItemRecord prop in classInfo.Properties)
            {
                // A row is left out only when all three of these values are empty. InitValue and
                // the two flags are not checked. For example, a row with only LogicalName "x" is
                // still written.
                if (prop.DataType == "" && prop.ButsuriName == "" && prop.LogicalName == "")
                {
                    continue;
                }
                //Property
                writer.WriteStartElement("Property");
                //DataType
                writer.WriteElementString("DataType", prop.DataType);
                //ButsuriName
                writer.WriteElementString("ButsuriName", prop.ButsuriName);
                //RonriName
                writer.WriteElementString("RonriName", prop.LogicalName);
                //InitValue
                writer.WriteElementString("InitValue", prop.InitValue);
                //Setter
                writer.WriteElementString("Setter", prop.SetEnabled.ToString());
                //Getter
                writer.WriteElementString("Getter", prop.GetEnabled.ToString());
                //end
                writer.WriteEndElement();
            }
            // The first end closes PropertyList and the second closes ClassInfo.
            writer.WriteEndElement();
            writer.WriteEndElement();
            writer.WriteEndDocument();
            // Closing flushes and releases the file. Until then, the file is not complete on disk.
            writer.Close();
        }
    }
}
