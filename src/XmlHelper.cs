/*
 * Writes and reads a license.xml file in the current working directory. CreateLicenseXML builds a
 * License root with key, regCode, buyerEmail, purchaseDate and usedTimes children through
 * CreateNode. The obsolete Read methods each reload the file and return one child's text, or an
 * empty string when the file or the node is missing. Nothing is cached, so every call touches the
 * disk.
 */
using System;
using System.Xml;
//xml文档修改helper类
namespace MobilePhoneSpeaker
{
    class XmlHelper
    {
        /// <summary>
        /// Never overwrites an existing file: it returns false at once when license.xml exists. It
        /// returns true only after a successful save.
        /// </summary>
        public Boolean CreateLicenseXML(string licenseKey,string regCode, string buyerEmail, string purchaseDate, int usedTimes)
        {
            string filepath = System.Environment.CurrentDirectory;
            Boolean isOk;

            if (!System.IO.File.Exists(filepath + "\\license.xml"))
            {
                //实例化xmldom对象
                XmlDocument oXmlDom = new XmlDocument();
                //准备xml文档的内容
                XmlNode oXmlNode = oXmlDom.CreateXmlDeclaration("1.0", "utf-8", "");
                oXmlDom.AppendChild(oXmlNode);
                //设置根节点名为License
                XmlNode staffnode = oXmlDom.CreateElement("License");
                // The child elements are appended in a fixed order under this root; the readers
                // find them by XPath, so the order does not matter to them.
                oXmlDom.AppendChild(staffnode);
                //设置node节点内容
                CreateNode(oXmlDom, staffnode, "key", licenseKey);
                CreateNode(oXmlDom, staffnode, "regCode", regCode);
                CreateNode(oXmlDom, staffnode, "buyerEmail", buyerEmail);
                CreateNode(oXmlDom, staffnode, "purchaseDate", purchaseDate);
                // Stored as text, so 3 becomes "3".
                CreateNode(oXmlDom, staffnode, "usedTimes", usedTimes.ToString());



                //保存生成xml文档
                try
                {
                    oXmlDom.Save(filepath + "\\license.xml");
                    isOk = true;

                }
                catch (Exception ex)
                {
                    // Save errors reach only the console and the false return value; nothing is
                    // logged.
                    System.Console.WriteLine(ex.Message);
                    isOk = false;
                }

            }
            else
            {
                return false;
            }

            return isOk;
        }

        //创建节点
        public void CreateNode(XmlDocument xmlDoc, XmlNode parentNode, string name, string value)
        {
            // Created with no namespace, so the absolute XPath in the readers matches it. Setting
            // InnerText escapes markup characters such as < and &.
            XmlNode node = xmlDoc.CreateNode(XmlNodeType.Element, name, null);
            node.InnerText = value;
            parentNode.AppendChild(node);
        }


        /// <summary>
        /// Marked obsolete, so every call site gets a compiler warning. Load throws on a malformed
        /// file, and the exception is not caught here.
        /// </summary>
        [ObsoleteAttribute]
        public string ReadLicense()
        {
            string LicenseKey = ""; //读取的licenseKey


            string path = System.Environment.CurrentDirectory + "\\license.xml";
            if (System.IO.File.Exists(path))
            {



                //根据Xml的文件创建XMLDocument对象
                XmlDataDocument objXml = new XmlDataDocument();
                // A null resolver stops the load from fetching external DTDs or entities.
                objXml.XmlResolver = null;
                objXml.Load(path);



                //根据XML文件创建对象的节点
                XmlNode key = objXml.SelectSingleNode("/License/key");
                // SelectSingleNode returns only the first /License/key match.
                if (key != null)
                {
                    LicenseKey = key.InnerText;
                }
            }

            return LicenseKey;



        }


        /// <summary>
        /// Same pattern as ReadLicense, reading /License/regCode.
        /// </summary>
        [ObsoleteAttribute]
        public string ReadRegCode()
        {
            string regCode = "";


            string path = System.Environment.CurrentDirectory + "\\license.xml";
            if (System.IO.File.Exists(path))
            {



                //根据Xml的文件创建XMLDocument对象
                XmlDataDocument objXml = new XmlDataDocument();
                objXml.XmlResolver = null;
                objXml.Load(path);



                //根据XML文件创建对象的节点
                XmlNode key = objXml.SelectSingleNode("/License/regCode");
                if (key != null)
                {
                    regCode = key.InnerText;
                }
            }

            return regCode;



        }


        /// <summary>
        /// Same pattern as ReadLicense, reading /License/buyerEmail.
        /// </summary>
        [ObsoleteAttribute]
        public string ReadBuyerEmail()
        {
            string buyerEmail = "";


            string path = System.Environment.CurrentDirectory + "\\license.xml";
            if (System.IO.File.Exists(path))
            {



                //根据Xml的文件创建XMLDocument对象
                XmlDataDocument objXml = new XmlDataDocument();
                objXml.XmlResolver = null;
                objXml.Load(path);



                //根据XML文件创建对象的节点
                XmlNode key = objXml.SelectSingleNode("/License/buyerEmail");
                if (key != null)
                {
                    buyerEmail = key.InnerText;
                }
            }

            return buyerEmail;



        }


        /// <summary>
        /// Reads the node that CreateLicenseXML writes as purchaseDate, returned as stored text
        /// with no date parsing.
        /// </summary>
        [ObsoleteAttribute]
        public string ReadBuyDate()
        {
            string buyDate = "";


            string path = System.Environment.CurrentDirectory + "\\license.xml";
            if (System.IO.File.Exists(path))
            {



                //根据Xml的文件创建XMLDocument对象
                XmlDataDocument objXml = new XmlDataDocument();
                objXml.XmlResolver = null;
                objXml.Load(path);



                //根据XML文件创建对象的节点
                XmlNode key = objXml.SelectSingleNode("/License/purchaseDate");
                if (key != null)
                {
                    buyDate = key.InnerText;
                }
            }

            return buyDate;



        }


    }
}
