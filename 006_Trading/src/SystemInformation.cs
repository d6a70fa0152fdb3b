/*
 * Fills a two-column grid with name and value rows: SystemMemInfo adds machine, operating system,
 * processor, CLR and process-memory rows, and SystemDiskInfo adds one row per ready drive. Both
 * append through AddRow, so calling either again adds duplicate rows.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace Trading
{
    /// <summary>Help / System information: the machine, its memory and its disks.</summary>
    public partial class SystemInformation : Form
    {
        public SystemInformation()
        {
            InitializeComponent();
            Icon = MdiTrading.Appl_Ion;
        }

        private void AddRow(string item, string value)
        {
            // AddItem appends a row at the end, and its index is then used to set cells by column
            // name.
            int r = fgcSystemInfo.AddItem("").Index;
            fgcSystemInfo.SetData(r, "item", item);
            fgcSystemInfo.SetData(r, "value", value);
        }

        /// <summary>Machine, operating system, processors and memory.</summary>
        public void SystemMemInfo()
        {
            DLLVersions info = new DLLVersions();
            AddRow("Machine Name", info.m_MachineName);
            AddRow("OS Version", info.m_OSVersion);
            AddRow("MAC Address", info.m_MacAddress);
            AddRow("Processors", Environment.ProcessorCount.ToString());
            AddRow("64-bit OS", Environment.Is64BitOperatingSystem.ToString());
            // Integer division by 1,048,576 truncates, so 157,286,400 bytes show as 150 MB.
            AddRow("Process Memory", (System.Diagnostics.Process.GetCurrentProcess().WorkingSet64 / (1024 * 1024)).ToString() + " MB");
            AddRow("CLR Version", Environment.Version.ToString());
        }

        /// <summary>Each ready disk's size and free space.</summary>
        public void SystemDiskInfo()
        {
            foreach (DriveInfo drive in DriveInfo.GetDrives())
            {
                // IsReady is checked first because reading TotalSize on a drive that is not ready
                // throws an IOException.
                if (!drive.IsReady || drive.TotalSize == 0)
                    continue;
                AddRow("Disk " + drive.Name, (drive.AvailableFreeSpace / (1024 * 1024)).ToString("#,##0") + " MB free of "
                    + (drive.TotalSize / (1024 * 1024)).ToString("#,##0") + " MB");
            }
        }
    }
}
