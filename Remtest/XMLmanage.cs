using System.Xml;
using System.IO;
using System;
using System.Collections;
using System.Text;

namespace Remtest
{

		///<summary>
		///This is class for managing xml of this projects. contents of this class are something that can create and parsing the XML.
		///Target name : UI test Tool.
		///</summary>
    public class XMLmanage
    {

        ///  <summary>
        ///  This member will read a xmlfile which is described by a parameter "filename"
				///	 after reading the xmlfile, this method will return a xmlnode.
        ///  </summary>
        ///  <param name="filename">a xml file which we want to parse</param>
        ///  <returns>XmlNode : we can refer to the structure of XML from this node.</returns>
        public static XmlNode IntializeXML(String filename)
        {
            // Any failure (missing file, unreadable file, malformed XML) is written to the console
            // and turns into a null return, so callers must check for null.
            try
            {
                XmlDocument XMLRoot = new XmlDocument();
                // With no resolver, external DTDs and entities referenced by the file are not
                // fetched while loading.
                XMLRoot.XmlResolver = null;
                XMLRoot.Load(filename);
                return XMLRoot.DocumentElement;
            }
            catch (Exception e)
            {
                System.Console.Write(e.ToString());
                return null;
            }

        }


       /// <summary>
       /// This member will read a xmlfile from "message".
       /// after reading the xmlfile, this method will return a xmlnode.
       /// </summary>
       /// <param name="message">is a xmldocument type string.</param>
       /// <returns>XmlNode : we can refer to the structure of XML from this node</returns>
        public static XmlNode IntializeXMLString(String message)
        {
            // Malformed or null text is reported on the console and gives a null return instead of
            // an exception.
            try
            {
                XmlDocument XMLRoot = new XmlDocument();
                XMLRoot.XmlResolver = null;
                // The document root is returned, so the XML declaration and any comments outside
                // the root are dropped.
                XMLRoot.LoadXml(message);
                return XMLRoot.DocumentElement;
            }
            catch (Exception e)
            {
                System.Console.Write(e.ToString());
                return null;

            }
        }

       /// <summary>
       /// This member will create xml message with the format of "Message-Submessage Format" using StringBuilder and XMLTextWriter.
       /// </summary>
       /// <param name="name">title of the submessage. like TrafficXXX, ExecuteXXXX</param>
       /// <param name="param">list of the value set. Message exchanged between server and clients..</param>
       /// <returns>composed message. if this method failes, I return null.</returns>
        public static String CreateXMLMessage(String name, ArrayList param)
        {
            // Every item in param must be a string: the foreach cast throws otherwise, and that
            // failure, like a null param, ends in the catch and a null return.
            StringBuilder sb = new StringBuilder();
            //used in "of System.IO" library.
            StringWriter sw = new StringWriter(sb);
            XmlTextWriter xtw = null;

            try
            {
                xtw = new XmlTextWriter(sw);
                xtw.Formatting = Formatting.Indented;
                xtw.WriteStartDocument();
                xtw.WriteStartElement("method");
                // The size attribute always equals the number of param elements written, e.g. two
                // values give size="2".
                xtw.WriteAttributeString("size", param.Count.ToString());
                xtw.WriteStartElement("name");
                xtw.WriteString(name);
                xtw.WriteEndElement();
                foreach (String str in param)
                {
                    xtw.WriteStartElement("param");
                    xtw.WriteString(str);
                    xtw.WriteEndElement();
                }
                xtw.WriteEndElement();
                xtw.WriteEndDocument();
                // Closing flushes the writer into sb, so sb is only complete after this call.
                xtw.Close();
                return sb.ToString();
            }
            catch
            {
                System.Console.WriteLine("Cannot Create Message");
                return null;
            }
        }

        /// <summary>
        /// create xml submessage with string.
        /// </summary>
        /// <param name="name">-title of the submessage</param>
        /// <param name="param">Message exchanged between server and clients.</param>
        /// <returns>composed submessage. if this method fails, I return null.</returns>
        public static String CreateXMLsubmessage(String name, ArrayList param)
        {

            StringBuilder sb = new StringBuilder();
            StringWriter sw = new StringWriter(sb);
            XmlTextWriter xtw = null;

            try
            {
                // No WriteStartDocument here, so the output has no XML declaration and can be
                // concatenated inside the stat element by CombineXMLMessage.
                xtw = new XmlTextWriter(sw);
                xtw.Formatting = Formatting.Indented;
                xtw.WriteStartElement("name");
                xtw.WriteString(name);
                // These newlines go into the builder directly, not through the writer.
                sb.Append("\n");
                xtw.WriteStartElement("CreateDate");
                // param must hold at least three items in the order created date, modified date,
                // outcome; fewer ends in the catch and a null return.
                xtw.WriteString(param[0].ToString());
                xtw.WriteEndElement();
                sb.Append("\n");
                xtw.WriteStartElement("ModifyDate");
                xtw.WriteString(param[1].ToString());
                xtw.WriteEndElement();
                sb.Append("\n");
                xtw.WriteStartElement("Result");
                xtw.WriteString(param[2].ToString());
                xtw.WriteEndElement();
                sb.Append("\n");
                // This closes the name element, so the three date and outcome elements are nested
                // inside name after its text.
                xtw.WriteEndElement();
                sb.Append("\n");
                xtw.Close();
                return sb.ToString();
            }
            catch
            {
                System.Console.WriteLine("Cannot Create Message");
                return null;
            }
        }


        /// <summary>
        /// This method will do some task related with the Message-Submessage Format
        /// </summary>
        /// <param name="param">set of submessages.</param>
        /// <returns>Message</returns>
        public static String CombineXMLMessage(ArrayList param)
        {
            // Submessages are appended as they are, with no escaping or checking; an empty list
            // gives "<stat>\n\n</stat>".
            StringBuilder sb = new StringBuilder("<stat>\n");
            // A non-string item throws here, and this method has no catch.
            foreach (String arg in param)
                sb.Append(arg);
            sb.Append("\n</stat>");
            return sb.ToString();
        }
    }

}
