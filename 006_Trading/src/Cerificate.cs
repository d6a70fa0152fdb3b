/*
 * Checks the local machine's trusted root store for a certificate whose subject contains a fixed
 * text and, if none is there, adds the certificate file that sits beside the executable.
 * CertificateInstallation opens the store read-only for the search, then calls InstallCertificate,
 * which opens it again for writing. If either step throws, the user may see a message, the error
 * is logged and the process ends.
 */
using System;
using System.Security;
using System.Windows.Forms;
using Trading;
using Microsoft.Win32;
using Microsoft.VisualBasic;
using System.Security.Cryptography.X509Certificates;

namespace Trading
{
    public class Cerificate
    {
        public void CertificateInstallation()
        {
            try
            {
                bool CertStatus = false;
                X509Store TempuriSignCert = new X509Store(StoreName.Root, StoreLocation.LocalMachine);
                TempuriSignCert.Open(OpenFlags.ReadOnly);

                // The match is a case-sensitive substring test on the subject, and the loop stops
                // at the first certificate that matches.
                foreach (X509Certificate cert in TempuriSignCert.Certificates)
                {
                    if (cert.Subject.Contains("flipultimate"))
                    {
                        CertStatus = true;
                        break;
                    }
                }
                TempuriSignCert.Close();

                if (!CertStatus)
                {
                    // The path is built from the executable's folder. If the file is missing, the
                    // exception comes from InstallCertificate and is handled by the catch below.
                    InstallCertificate(Application.StartupPath + "\\" + "flipbroker.cer");
                }
            }


            catch (Exception Cert_Exceptn)
            {

                // The dialog depends on the exception's message text, so it appears only when that
                // exact English phrase is present. Logging and exit happen either way.
                if (Cert_Exceptn.Message.Contains("The system cannot find the file specified"))
                {
                    MessageBox.Show("SSL Cetificate is not available in the application folder. Kindly contact " + MdiTrading.AppName + " support team", "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "Error in registering in to registry :" + Cert_Exceptn.Message.ToString());
                Environment.Exit(0);
            }

        }

        private static void InstallCertificate(string cerFileName)
        {
            // The file is loaded before the store is opened, so a load failure escapes to the
            // caller's catch rather than the one here.
            X509Certificate2 x509Cer = new X509Certificate2(cerFileName);
            X509Store certStore = new X509Store(StoreName.Root, StoreLocation.LocalMachine);
            try
            {
                // Adding to the machine-wide root store needs write access, which an unelevated
                // process lacks, and that produces the "Access is denied" case below.
                certStore.Open(OpenFlags.ReadWrite);
                certStore.Add(x509Cer);
                certStore.Close();
            }
            catch (Exception Cert_Exeptn)
            {
                if (Cert_Exeptn.Message.Contains("Access is denied"))
                {
                    MessageBox.Show("Kindly run " + MdiTrading.AppName + " application as administrator for the purpose of installing SSL Certificate", "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "Error in registering  the SSL certificate : " + Cert_Exeptn.Message.ToString());
                certStore.Close();
                // The exit happens here, so CertificateInstallation never resumes after a failed
                // install.
                Environment.Exit(0);
            }
        }
    }
}
