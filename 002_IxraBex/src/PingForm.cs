/*
 * Shows a small window with a host box, a Ping button and a result label. Each click sends one
 * ping to the box's text and writes the reply status and round-trip time into the label, or the
 * exception message if sending fails.
 */
using System;
using System.Net.NetworkInformation;
using System.Windows.Forms;

namespace IxraBex
{
    /// <summary>
    /// Pings a host and shows the reply's status and round-trip time, or why it failed.
    /// </summary>
    public class PingForm : Form
    {
        private readonly TextBox hostBox = new TextBox();
        private readonly Label resultLabel = new Label();

        public PingForm()
        {
            Text = "Ping";
            Height = 150;
            hostBox.Dock = DockStyle.Top;
            hostBox.Text = "s1.portal.example";
            Button pingButton = new Button();
            pingButton.Dock = DockStyle.Top;
            pingButton.Text = "Ping";
            pingButton.Click += PingButton_Click;
            resultLabel.Dock = DockStyle.Fill;
            // Docked controls are laid out from the last added, so adding them in reverse puts the
            // host box on top, the button under it and the label in the remaining space.
            Controls.Add(resultLabel);
            Controls.Add(pingButton);
            Controls.Add(hostBox);
        }

        private void PingButton_Click(object sender, EventArgs e)
        {
            try
            {
                using (Ping ping = new Ping())
                {
                    // Send blocks the window until a reply or a timeout. A host name that cannot
                    // be resolved throws, and the catch below shows "Hiba: " with the message.
                    PingReply reply = ping.Send(hostBox.Text);
                    resultLabel.Text = "Válasz: " + reply.Status + ", " + reply.RoundtripTime + " ms";
                }
            }
            catch (Exception ex)
            {
                resultLabel.Text = "Hiba: " + ex.Message;
            }
        }
    }
}
