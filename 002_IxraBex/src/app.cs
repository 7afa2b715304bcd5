/*
 * Checks whether a remote host accepts TCP connections and stores the outcome in public flags. It
 * also opens fixed web and voice-server links, starts helper programs and a ping window, and
 * checks an online XML feed for a newer version. Each method stands alone: callers read the flags
 * after calling the matching check, and MainUpdater reuses MsgBoxError when the feed's download
 * link is unusable.
 */
using System;
using System.Diagnostics;
using System.Net.Sockets;
using System.Reflection;
using System.Windows.Forms;

namespace IxraBex
{
    public class App
    {
        /// <summary>
        /// Set by ServerStatus: true only if the last call connected to port 80 on the host, and
        /// false before any call.
        /// </summary>
        public bool ServerStatusBool = false;
        /// <summary>
        /// Set by WebStatus in the same way as ServerStatusBool.
        /// </summary>
        public bool WWWStatusBool = false;
        public bool FTPStatusBool = false;
        public bool TSStatusBool = false;
        public bool StatusViewer = false;
        /// <summary>
        /// Connect blocks the calling thread until it succeeds or fails, and any exception counts
        /// as down. Disposing the client closes the connection right after the check.
        /// </summary>
        public void ServerStatus()
        {
            using (TcpClient tcpClient = new TcpClient())
            {
                try
                {
                    tcpClient.Connect("s1.portal.example", 80);
                    ServerStatusBool = true;
                }
                catch (Exception)
                {
                    ServerStatusBool = false;
                }
            }
        }
        public void WebStatus()
        {
            using (TcpClient tcpClient = new TcpClient())
            {
                try
                {
                    tcpClient.Connect("s1.portal.example", 80);
                    WWWStatusBool = true;
                }
                catch (Exception)
                {
                    WWWStatusBool = false;
                }
            }
        }

        public void VisitLink1()
        {
            Process.Start("https://portal.example"); 
        }
        public void VisitLink2()
        {
            Process.Start("https://download1.portal.example");
        }
        public void VisitLink3()
        {
            Process.Start("https://dl1.portal.example/pc");
        }
        public void VisitLink4()
        {
            Process.Start("https://dl1.portal.example/android");
        }
        public void VisitLink5()
        {
            Process.Start("ts3server://ts3.portal.example");
        }
        public void VisitLink6()
        {
            Process.Start("https://status.portal.example");
        }
        /// <summary>
        /// Starts the helper with "apps" as its working directory. DecimalToBinaryLabel_Click and
        /// DecimalToBinaryButton_Click both start the same program.
        /// </summary>
        public void DortaRelPingLabel_Click()
        {
            ProcessStartInfo startInfo = new ProcessStartInfo();
            startInfo.WorkingDirectory = "apps";
            startInfo.FileName = "DortaRelPing.exe";
            Process.Start(startInfo);
        }
        public void DecimalToBinaryLabel_Click()
        {
            ProcessStartInfo startInfo = new ProcessStartInfo();
            startInfo.WorkingDirectory = "apps";
            startInfo.FileName = "DecimalToBinary.exe";
            Process.Start(startInfo);
        }

        /// <summary>
        /// Each call opens a new non-modal window, so repeated clicks leave several open.
        /// </summary>
        public void PingButton_Click()
        {
            PingForm pingForm = new PingForm();
            pingForm.Show();
        }

        public void DecimalToBinaryButton_Click()
        {
            ProcessStartInfo startInfo = new ProcessStartInfo();
            startInfo.WorkingDirectory = "apps";
            startInfo.FileName = "DecimalToBinary.exe";
            Process.Start(startInfo);
        }

        public void MsgBoxError()
        {
            MessageBox.Show("Nem lehet megnyitni a linket bizonyos okokból.");
        }

        public void MainUpdater()
        {
            // Stays null if the feed can't be read or has no version element, which later stops
            // the update prompt.
            System.Version newVersion = null;
            string xmlUrl = "";
            try
            {
                using (var xmlReader = new System.Xml.XmlTextReader("https://repo.portal.example/Win/Desktop-App/app_version.xml"))
                {
                    // With no resolver, the reader fetches no external entities or DTDs that the
                    // feed refers to.
                    xmlReader.XmlResolver = null;
                    xmlReader.MoveToContent();
                    string elementName = "";
                    if ((xmlReader.NodeType == System.Xml.XmlNodeType.Element) && (xmlReader.Name == "dortarel-app"))
                    {
                        while (xmlReader.Read())
                        {
                            if (xmlReader.NodeType == System.Xml.XmlNodeType.Element)
                            {
                                elementName = xmlReader.Name;
                            }
                            if ((xmlReader.NodeType == System.Xml.XmlNodeType.Text) && (xmlReader.HasValue))
                            {
                                switch (elementName)
                                {
                                    case "version":
                                        // The Version constructor throws on a malformed string.
                                        // The empty catch then stops parsing and keeps the values
                                        // read so far.
                                        newVersion = new System.Version(xmlReader.Value);
                                        break;
                                    case "url":
                                        xmlUrl = xmlReader.Value;
                                        break;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
            var curVersion = Assembly.GetExecutingAssembly().GetName().Version;
            if (curVersion.CompareTo(newVersion) < 0)
            {
                string title = "DortaRel Services | Új verzió található!";
                string text = "Letöltse a program a frissítést?" + "\n" + "Elérhető verzió: " + newVersion + " Jelenlegi verzió: " + curVersion;
                // When no form of the app is active, ActiveForm is null and the dialog has no
                // owner.
                if (DialogResult.Yes == MessageBox.Show(Form.ActiveForm, text, title, MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                {
                    Uri downloadUri;
                    // Only absolute http or https URLs are opened. An empty or relative url from
                    // the feed fails here and shows the error message.
                    if (Uri.TryCreate(xmlUrl, UriKind.Absolute, out downloadUri)
                        && (downloadUri.Scheme == Uri.UriSchemeHttps || downloadUri.Scheme == Uri.UriSchemeHttp))
                    {
                        Process.Start(downloadUri.AbsoluteUri);
                    }
                    else
                    {
                        MsgBoxError();
                    }
                }
            }
        }
    }
}
