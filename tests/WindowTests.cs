/*
 * Drives the real windows in two tests. The first shows MainForm while a timer polls the open
 * forms for the update prompt, captures its text, answers No, and then checks that both status
 * labels read online. The second opens PingForm through App and pings a loopback address and a
 * host that cannot be resolved.
 */
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace IxraBex.Tests
{
    // All window tests stay in this class: Mono's Windows Forms wants its forms on one thread.
    public class WindowTests
    {
        // Needs stubs/portal.sh around the test run: its update file holds version 1.1.0.0.
        [Fact]
        public void StartAsksToUpdateThenShowsStatusesOnline()
        {
            // Stays null unless the timer finds the prompt, in which case the Contains assert
            // below fails.
            string prompt = null;
            Timer timer = new Timer();
            timer.Interval = 100;
            // Show raises Load, and Load's prompt is modal, so these ticks run inside the prompt's
            // own loop. Clicking No lets Show return.
            timer.Tick += (sender, e) =>
            {
                Form box = Application.OpenForms.Cast<Form>()
                    .FirstOrDefault(f => f.Text.EndsWith(" | Új verzió található!"));
                if (box != null)
                {
                    timer.Stop();
                    // Mono's message box keeps its text in a field of its own.
                    prompt = (string)box.GetType()
                        .GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box);
                    box.Controls.OfType<Button>().Single(b => b.Text == "No").PerformClick();
                }
            };
            timer.Start();
            using (MainForm form = new MainForm())
            {
                form.Show();
                // Stops the polling even when no prompt appeared.
                timer.Stop();
                Assert.Contains("Elérhető verzió: 1.1.0.0", prompt);
                Assert.Equal("Szerver: online", form.Controls.Find("serverStatusLabel", true).Single().Text);
                Assert.Equal("Weboldal: online", form.Controls.Find("webStatusLabel", true).Single().Text);
            }
        }

        [Fact]
        public void PingWindowShowsReplyAndFailure()
        {
            new App().PingButton_Click();
            // Single fails if App's ping action opened no PingForm or more than one.
            PingForm form = Application.OpenForms.OfType<PingForm>().Single();
            try
            {
                TextBox host = form.Controls.OfType<TextBox>().Single();
                Button ping = form.Controls.OfType<Button>().Single();
                Label result = form.Controls.OfType<Label>().Single();
                host.Text = "127.0.0.1";
                // PerformClick runs the handler at once, so the label can be read right after it.
                ping.PerformClick();
                Assert.Contains("Success", result.Text);
                host.Text = "no-such-host.invalid";
                ping.PerformClick();
                Assert.StartsWith("Hiba: ", result.Text);
            }
            finally
            {
                // Closes the form even after a failed assert, so it does not stay among the open
                // forms that other tests search.
                form.Close();
            }
        }
    }
}
