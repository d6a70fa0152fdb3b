/*
 * Keeps a shared list of saved alert orders and moves order data between memory and an XML file in
 * the application's config folder. SaveOrder and ReloadOrder only call Serialize and Deserialize.
 * File errors there are caught and logged, not raised.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using System.IO;
using Trading;
using Logging;

namespace Flip_Alert
{
    class AlertFactory
    {
        /// <summary>
        /// Static, so every AlertFactory instance shares one list; Deserialize refills it and the
        /// delete methods edit it in place.
        /// </summary>
        public static List<OrderInfo> m_arrSaveOrders = new List<OrderInfo>();

        public void SaveOrder(dictionaryClass DicClass)
        {
            Serialize(DicClass);
        }

        public void DeleteOrder(int Position)
        {
            // RemoveAt takes a zero-based index and throws ArgumentOutOfRangeException when
            // Position is outside the list; nothing here catches it.
            m_arrSaveOrders.RemoveAt(Position);
        }

        public void DeleteAllOrder()
        {
            m_arrSaveOrders.Clear();
        }

        public void ReloadOrder()
        {
            Deserialize();
        }

        public void Serialize(dictionaryClass DicClass)
        {
            try
            {
                XmlSerializer x = new XmlSerializer(typeof(dictionaryClass));
                TextWriter w = new StreamWriter(MdiTrading.AppPath + "\\config\\AlertOrders.xml");
                x.Serialize(w, DicClass);
                w.Close();
            }
            catch
            {
                MdiTrading.pLogger.WriteLine(LogType.Error, "Batch order file write error");
            }

        }

        public void Deserialize()
        {
            try
            {
                // The list is cleared before reading, so if the file is missing or unreadable it
                // stays empty after the logged error.
                m_arrSaveOrders.Clear();
                XmlSerializer x = new XmlSerializer(typeof(List<OrderInfo>));
                TextReader w = new StreamReader(MdiTrading.AppPath + "\\config\\AlertOrders.xml");
                List<OrderInfo> ord = (List<OrderInfo>)x.Deserialize(w);
                foreach (OrderInfo n in ord)
                {
                    m_arrSaveOrders.Add(n);
                }
                w.Close();
            }
            catch
            {
                MdiTrading.pLogger.WriteLine(LogType.Error, "Batch order file read error");
            }
        }
    }
}
