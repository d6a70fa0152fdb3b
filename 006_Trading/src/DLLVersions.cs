/*
 * Collects version strings of several program files and a snapshot of host details into public
 * string fields, all at construction time. The constructor first runs setDllVersions, which reads
 * each file's assembly version through GetFEDLLVersions. It then runs setMachineInfo, which
 * gathers the machine name, OS, a MAC address, installed memory, an IP address, the processor name
 * and the BIOS serial number. Each failure is written to MdiTrading.pLogger rather than thrown, so
 * a field that could not be read keeps its empty initial value.
 */
using System;
using System.Data;
using System.Net.NetworkInformation;
using System.Reflection;
using System.Net;
using System.Management;


namespace Trading
{
    public class DLLVersions
    {
        /// <summary>
        /// Every field starts as an empty string and keeps it when its lookup fails, so callers can
        /// read any field right after construction.
        /// </summary>
        public string m_ExeVersion = "";
        public string m_OmsDLLVersion = "";
        public string m_FEAPIVersion = "";
        public string m_BoosterVersion = "";
        public string m_IPAdress = "";
        public string m_MachineName = "";
        public string m_MacAddress = "";
        public string m_OSVersion = "";
        public string m_processer = "";
        public string m_Ram = "";
        public string m_LOcalDBVersion = "";
        public string m_CreditrequestVersion = "";
        public string m_SerialNo = "";
        public string m_PluginInterface = "";

        public DLLVersions()
        {
            // Constructors
            setDllVersions();
            setMachineInfo();
        }

        public string GetFEDLLVersions(string dllName)
        {
            string strVer = "";
            try
            {
                Assembly assRef = null;
                assRef = Assembly.LoadFrom(dllName);
                string strName = assRef.FullName;
                string strInfo = strName.Split(",".ToCharArray())[1];
                strVer = strInfo.Split("=".ToCharArray())[1];
                return strVer;
            }
            catch (Exception ex)
            {
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, " Dll Versions : " + ex.StackTrace);
                return strVer;
            }
        }

        /// <summary>
        /// Each file is read by its own GetFEDLLVersions call, which catches its own errors, so one
        /// unreadable file leaves only its field empty and the rest are still filled.
        /// </summary>
        public void setDllVersions()
        {
            try
            {
                m_ExeVersion = GetFEDLLVersions("Flip.exe");
                m_OmsDLLVersion = GetFEDLLVersions("OMSMessagingAPI.dll");
                m_FEAPIVersion = GetFEDLLVersions("FEAPI.dll");
                m_BoosterVersion = GetFEDLLVersions("flipBoost.dll");
                m_CreditrequestVersion = GetFEDLLVersions("Credit Request.dll");
                m_PluginInterface = GetFEDLLVersions("PluginInterface.dll");
            }
            catch (Exception ex)
            {
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "Error in setDllVersions() in DLLversion:" + ex.Message);

            }

        }

        /// <summary>
        /// Runs the lookups in a fixed order inside one try block. An exception in any step, such
        /// as an empty host address list or a missing processor registry key, skips every later
        /// step and leaves those fields empty.
        /// </summary>
        public void setMachineInfo()
        {
            try
            {
                m_MachineName = Environment.MachineName;

                m_OSVersion = Environment.OSVersion.ToString();

                // The first pass takes the first interface whose status is Up and stops there,
                // even if its physical address is empty; an empty result lets the later fallbacks
                // run.
                foreach (NetworkInterface networkInterface in NetworkInterface.GetAllNetworkInterfaces())
                {
                    if (networkInterface.OperationalStatus == OperationalStatus.Up)
                    {
                        //get interface mac address
                        string strMACAdress = networkInterface.GetPhysicalAddress().ToString();
                        char[] strArray = strMACAdress.ToCharArray();

                        // Inserts a colon after every second character except the last, so
                        // "001A2B3C4D5E" becomes "00:1A:2B:3C:4D:5E". Characters are appended to
                        // the field, which is still empty at this point.
                        for (int i = 0; i < strArray.Length; i++)
                        {
                            m_MacAddress += strArray[i].ToString();
                            if (i % 2 != 0 && i < strArray.Length - 1)
                                m_MacAddress += ":";
                        }
                        break;
                    }
                }
                // The second source is the first WMI adapter configuration with IPEnabled set.
                // Each object is disposed whether or not it matches, and an error here is logged
                // without stopping the remaining steps.
                if (string.IsNullOrEmpty(m_MacAddress))
                {
                    try
                    {
                        ManagementClass objMc = new ManagementClass("Win32_NetworkAdapterConfiguration");
                        ManagementObjectCollection objMoc = objMc.GetInstances();

                        foreach (ManagementObject objMo in objMoc)
                        {
                            if (((bool)objMo["IPEnabled"]) == true)
                            {
                                m_MacAddress = objMo["MacAddress"].ToString();
                                objMo.Dispose();
                                break;
                            }
                            objMo.Dispose();
                        }
                    }
                    catch (Exception ex)
                    {
                        MdiTrading.pLogger.WriteLine(Logging.LogType.Error, " Win32_NetworkAdapterConfiguration MacAddress :Error :" + ex.Message + " stack trace :" + ex.StackTrace);
                    }
                }

                //Get first available MacAddress:
                if (string.IsNullOrEmpty(m_MacAddress))
                {
                    // The last resort ignores operational status and formats the first non-empty
                    // physical address the same way as the first pass.
                    foreach (NetworkInterface networkInterface in NetworkInterface.GetAllNetworkInterfaces())
                    {
                        string phyAdrs = networkInterface.GetPhysicalAddress().ToString();
                        if (!string.IsNullOrEmpty(phyAdrs))
                        {
                            //get interface mac address
                            string strMACAdress = phyAdrs;
                            char[] strArray = strMACAdress.ToCharArray();

                            for (int i = 0; i < strArray.Length; i++)
                            {
                                m_MacAddress += strArray[i].ToString();
                                if (i % 2 != 0 && i < strArray.Length - 1)
                                    m_MacAddress += ":";
                            }
                            //This was done to set the MAc ID when OperationalStatus is down.
                            MdiTrading.pLogger.WriteLine(Logging.LogType.Info, " MacAddress set without checking  OperationalStatus ");
                            break;
                        }
                    }
                }
                ManagementScope objMs = new ManagementScope();
                ObjectQuery objQuery = new ObjectQuery("SELECT Capacity FROM Win32_PhysicalMemory");
                ManagementObjectSearcher objManagmnt = new ManagementObjectSearcher(objMs, objQuery);
                ManagementObjectCollection objMOC = objManagmnt.Get();
                // Each module's byte capacity is converted to MiB by integer division before
                // summing, so two 8 GiB modules give 8192 + 8192 and m_Ram becomes "16384".
                double bytes = 0;
                int nCount = objMOC.Count;

                {
                    foreach (ManagementObject objMgObj in objMOC)
                    {
                        bytes += Convert.ToInt64(objMgObj["Capacity"]) / (1024 * 1024);
                    }
                    m_Ram = bytes.ToString("0");
                }
                string strHostName;
                strHostName = Dns.GetHostName();

                // Then using host name, get the IP address list..
                IPHostEntry ipEntry = Dns.GetHostEntry(strHostName);
                IPAddress[] addr = ipEntry.AddressList;
                // With more than one address the second entry is used, otherwise the first; an
                // empty list throws here and ends the method through the outer catch.
                if (addr.Length > 1)
                    m_IPAdress = addr[1].ToString();
                else
                    m_IPAdress = addr[0].ToString();

                Microsoft.Win32.RegistryKey opkey = Microsoft.Win32.Registry.LocalMachine;
                opkey = opkey.OpenSubKey("HARDWARE\\DESCRIPTION\\System\\CentralProcessor\\0");
                m_processer = opkey.GetValue("ProcessorNameString").ToString().Trim();

                // The loop overwrites m_SerialNo for each BIOS instance, so the last one returned
                // wins.
                ManagementObjectSearcher mos = new ManagementObjectSearcher("Select * FROM Win32_BIOS");

                foreach (ManagementObject each in mos.Get())
                {
                    m_SerialNo = each["SerialNumber"].ToString();
                }
            }
            catch (Exception ex)
            {
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, " Machine Info :Error :" + ex.Message + "Stack Trace:" + ex.StackTrace);
            }
        }
    }
}
