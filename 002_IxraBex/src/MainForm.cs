/*
 * Builds the main window as a top-down panel of two status labels, clickable starters and a ping
 * button, each forwarding to an action on one shared App instance. Starters run their action
 * through Run, so an exception from the action opens App's error box instead of leaving the click
 * handler. On load the form runs the updater the same way. It then has App check the server and
 * the website and writes online or offline from App's two flags into the labels.
 */
using System;
using System.Windows.Forms;

namespace IxraBex
{
    /// <summary>
    /// The main window: each control calls one of App's actions.
    /// </summary>
    public class MainForm : Form
    {
        private readonly App app = new App();
        private readonly FlowLayoutPanel panel = new FlowLayoutPanel();
        private readonly Label serverStatusLabel = new Label();
        private readonly Label webStatusLabel = new Label();

        public MainForm()
        {
            Text = "IxraBex";
            Width = 300;
            Height = 420;
            panel.Dock = DockStyle.Fill;
            panel.FlowDirection = FlowDirection.TopDown;
            Controls.Add(panel);
            // The names let Controls.Find locate these labels, which the window tests do to read
            // their text.
            serverStatusLabel.Name = "serverStatusLabel";
            webStatusLabel.Name = "webStatusLabel";
            serverStatusLabel.AutoSize = webStatusLabel.AutoSize = true;
            panel.Controls.Add(serverStatusLabel);
            panel.Controls.Add(webStatusLabel);
            AddStarter(new LinkLabel(), "Weboldal", app.VisitLink1);
            AddStarter(new LinkLabel(), "Letöltések", app.VisitLink2);
            AddStarter(new LinkLabel(), "PC verzió letöltése", app.VisitLink3);
            AddStarter(new LinkLabel(), "Android verzió letöltése", app.VisitLink4);
            AddStarter(new LinkLabel(), "TeamSpeak szerver", app.VisitLink5);
            AddStarter(new LinkLabel(), "Szerverek állapota", app.VisitLink6);
            AddStarter(new Label(), "Ping program indítása", app.DortaRelPingLabel_Click);
            AddStarter(new Label(), "Decimális - Bináris konvertáló", app.DecimalToBinaryLabel_Click);
            AddStarter(new Button(), "Konvertáló indítása", app.DecimalToBinaryButton_Click);
            Button pingButton = new Button();
            pingButton.Text = "Ping";
            // Unlike the starters, this handler calls App directly and not through Run, so App's
            // error box does not catch an exception from it.
            pingButton.Click += (sender, e) => app.PingButton_Click();
            panel.Controls.Add(pingButton);
            Load += MainForm_Load;
        }

        /// <summary>
        /// Sets the text, sizes the control to fit, routes its click through Run and appends it to
        /// the panel, so the panel shows controls in the order of these calls.
        /// </summary>
        private void AddStarter(Control control, string text, Action start)
        {
            control.Text = text;
            control.AutoSize = true;
            control.Click += (sender, e) => Run(start);
            panel.Controls.Add(control);
        }

        // A link or program that can't be started ends in App's error box.
        private void Run(Action start)
        {
            try
            {
                start();
            }
            catch (Exception)
            {
                app.MsgBoxError();
            }
        }

        private void MainForm_Load(object sender, EventArgs e)
        {
            Run(app.MainUpdater);
            // These status checks run after the updater and before the flags below are read, so
            // the labels show the result of this load.
            app.ServerStatus();
            app.WebStatus();
            // For example, when ServerStatusBool is true the label reads "Szerver: online", and
            // when it is false it reads "Szerver: offline".
            serverStatusLabel.Text = "Szerver: " + (app.ServerStatusBool ? "online" : "offline");
            webStatusLabel.Text = "Weboldal: " + (app.WWWStatusBool ? "online" : "offline");
        }
    }
}
