/*
 * Keeps saved batch orders in one static list and mirrors it to config\Oredrs.xml under the
 * application path. Adding, removing by position and clearing each rewrite the whole file through
 * Serialize. ReloadOrder refills the list from that file. Read and write failures are logged
 * rather than thrown.
 */
using System.Collections.Generic;
using System.IO;
using System.Xml;
using System.Xml.Serialization;


namespace Trading
{
    public  class OrderFactory
    {
        /// <summary>
        /// Static, so every OrderFactory instance works on the same list.
        /// </summary>
        public static List<OrderInfo> m_arrSaveOrders=new List<OrderInfo>();

        public void SaveOrder(OrderInfo a_ordinfo)
        {
            m_arrSaveOrders.Add(a_ordinfo);
            Serialize();
        }

        public void DeleteOrder(int Position)
        {
            // An out-of-range position makes RemoveAt throw before the file is rewritten, and this
            // method does not catch it.
            m_arrSaveOrders.RemoveAt(Position);
            Serialize();
        }

        public void DeleteAllOrder()
        {
            m_arrSaveOrders.Clear();
            Serialize();
        }

        public void ReloadOrder()
        {
            Deserialize();
        }

        public void Serialize()
        {
            try
            {
                XmlSerializer serializer = new XmlSerializer(typeof(List<OrderInfo>));
                // StreamWriter creates the file or overwrites it completely.
                TextWriter writer = (TextWriter)new StreamWriter(MdiTrading.AppPath + @"\config\Oredrs.xml");

                serializer.Serialize(writer, m_arrSaveOrders);
                writer.Close();
            }
            catch
            {
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "Batch order file write error");
            }
        }



        public void Deserialize()
        {
            try
            {
                // The list is cleared before reading, so a missing or unreadable file leaves it
                // empty after the error is logged.
                m_arrSaveOrders.Clear();
                XmlSerializer serializer = new XmlSerializer(typeof(List<OrderInfo>));
                TextReader reader = (TextReader)new StreamReader(MdiTrading.AppPath + @"\config\Oredrs.xml");
                XmlReaderSettings settings = new XmlReaderSettings();
                // DTDs are rejected and no resolver is set, so no external DTD or entity is loaded
                // while reading.
                settings.DtdProcessing = DtdProcessing.Prohibit;
                settings.XmlResolver = null;
                XmlReader xmlReader = XmlReader.Create(reader, settings);
                List<OrderInfo> temporders = (List<OrderInfo>)serializer.Deserialize(xmlReader);
                // The orders are copied into the existing list rather than replacing it, so any
                // code holding that list sees the reloaded contents.
                foreach (OrderInfo ordinfo in temporders)
                {
                    m_arrSaveOrders.Add(ordinfo);
                }
                reader.Close();
            }
            catch
            {
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "Batch order file read error");
            }
        }

  
    }
}
