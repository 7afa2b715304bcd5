using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace IxraBex.Tests
{
    // All window tests stay in this class: Mono's Windows Forms wants its forms on one thread.
    public class WindowTests
    {
        [Fact]
        public void PingWindowShowsReplyAndFailure()
        {
            new App().MaterialFlatButton3_Click();
            PingForm form = Application.OpenForms.OfType<PingForm>().Single();
            try
            {
                TextBox host = form.Controls.OfType<TextBox>().Single();
                Button ping = form.Controls.OfType<Button>().Single();
                Label result = form.Controls.OfType<Label>().Single();
                host.Text = "127.0.0.1";
                ping.PerformClick();
                Assert.Contains("Success", result.Text);
                host.Text = "no-such-host.invalid";
                ping.PerformClick();
                Assert.StartsWith("Hiba: ", result.Text);
            }
            finally
            {
                form.Close();
            }
        }
    }
}
