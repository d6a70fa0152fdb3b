/*
 * Builds a default watch map from config\DefaultWatch.xml under MdiTrading.AppPath. Each child of
 * the WatchDetails root whose text parses to a nonzero long becomes one entry. A missing file or
 * missing root gives an empty map.
 */
using System.IO;
using System.Xml;
using System.Management;
using System.Resources;

using System.Collections.Generic;
using System.Web;


namespace Trading
{
    class DefaultSettings
    {
        public Dictionary<string, long> ReadDefaultWatchSettings() 
        {
           Dictionary<string, long> DefaultWatch = new Dictionary<string, long>();
           string configPath = MdiTrading.AppPath + @"\config\DefaultWatch.xml";
           FileInfo file = new FileInfo(configPath);

           if (file.Exists)
           {
               XmlDocument doc = new XmlDocument();
               doc.XmlResolver = null;
               doc.Load(configPath);

               // Load sits outside this try, so malformed XML throws to the caller. A non-numeric
               // value or a duplicate element name is caught and logged instead; it ends the loop,
               // and the entries added before it are kept.
               try
               {
                   XmlNode watchNode = doc.SelectSingleNode("/WatchDetails");
                   if (watchNode != null)
                   {
                       foreach (XmlNode node in watchNode.ChildNodes)
                       {
                           if (long.Parse(node.InnerText) != 0)
                           {
                               DefaultWatch.Add(node.Name, long.Parse(node.InnerText));
                           }
                       }
                   }
               }
               catch
               {
                   MdiTrading.pLogger.WriteLine(Logging.LogType.Error, " Default WatchDetails.Error in reading");
               }
           }
           return DefaultWatch;
         }

    }
}
