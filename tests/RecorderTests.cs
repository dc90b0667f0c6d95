using System.Windows.Forms;
using Xunit;

namespace Tests
{
    public class RecorderTests
    {
        [Fact]
        public void AsioRecorderListsTheStandInAsioDevice()
        {
            using (var form = new AsioSimpleRecorder.Form1())
            {
                form.Show();
                ComboBox devices = UI.Get<ComboBox>(form, "comboInputDevices");
                Assert.Contains("ASIO", (string)devices.Items[0]);
                Assert.Equal(8, UI.Get<ComboBox>(form, "comboInputChannels").Items.Count);
                form.Close();
            }
        }
    }
}
