/*
 * Parses XML text, not a file path, into a DataSet through an XmlReader with DTD processing
 * prohibited and no resolver. An XmlException from parsing is rethrown as a new one carrying just
 * the original message.
 */
using System;
using System.Data;
using System.Xml;
using System.IO;

namespace OMSMessagingAPI.Util
{
	
	public class XmlDatasetConverter
	{
		
		public XmlDatasetConverter()
		{
			
		}

		public static DataSet XmltoDataset(String xmlFile)
		{

			try{
				System.IO.StringReader oStringReader = new System.IO.StringReader(xmlFile);
				XmlReaderSettings oSettings = new XmlReaderSettings();
				oSettings.DtdProcessing = DtdProcessing.Prohibit;
				oSettings.XmlResolver = null;
				XmlReader oXmlReader = XmlReader.Create(oStringReader, oSettings);
				DataSet oDataset=new DataSet();
				oDataset.ReadXml(oXmlReader);
				return oDataset;
			}
			catch(System.Xml.XmlException e){
				
				throw new System.Xml.XmlException (e.Message);
				
			}
		}
	}
}
