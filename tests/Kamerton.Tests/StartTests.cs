/*
 * Checks how the main window starts and closes against stubbed serial units: one unit found, none
 * found, two to choose between, and a unit with ID 00E3 that gets its own window. With Rig.Bare,
 * StartStub calls must come before Open. Dialogs records the windows shown, and OnDialog sees each
 * one while it is open.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Kamerton.Tests
{
    /// <summary>Start, close and a Стек-НС3 unit.</summary>
    public class StartTests
    {
        [Fact]
        public void FoundUnitOpensTitledWindowWithSerialNumber()
        {
            Rig.Run(rig =>
            {
                Assert.True(rig.Get<bool>("DeviceIsFind"));
                // The title combines the model name, the port path and the serial passed to the
                // stub, and $01SN then 13 are the first commands sent.
                Assert.Equal("Соната-ИП4.1 (арт. 30901)[/dev/ttyUSB0] SN=7654321", rig.Form.Text);
                Assert.Equal(new[] { "$01SN", "13" }, rig.Log.Take(2));
                Assert.Empty(rig.Boxes);
            }, "--serial", "7654321");
        }

        [Fact]
        public void NoUnitShowsNotFoundNoticeAndNoWindow()
        {
            Rig.Bare(rig =>
            {
                rig.Open();
                // With no stub started, exactly one picker dialog appears, and its label opens
                // with the not-found notice.
                var picker = (ValtevikDevices)rig.Dialogs.Single();
                Assert.StartsWith("Не обнаружено подходящего изделия", picker.label_ManyDevice.Text);
                Assert.False(rig.Get<bool>("DeviceIsFind"));
            });
        }

        [Fact]
        public void TwoUnitsArePickedFromTheList()
        {
            Rig.Bare(rig =>
            {
                int items = 0;
                // The item count is read inside the callback, while the picker is still open.
                rig.OnDialog = dialog => items = ((ValtevikDevices)dialog).comboBox_ValtevikDevices.Items.Count;
                rig.StartStub("/dev/ttyUSB0", "--id", "0481");
                rig.StartStub("/dev/ttyUSB1", "--id", "0460");
                rig.Open();
                Assert.Equal(2, items);
                Assert.True(rig.Get<bool>("DeviceIsFind"));
                Assert.Contains("[/dev/ttyUSB", rig.Form.Text);
            });
        }

        [Fact]
        public void StackUnitOpensItsOwnWindow()
        {
            Rig.Run(rig =>
            {
                Assert.Equal("Стек-НС3 (ID=00E3)", rig.Dialogs.Single().Text);
                // This ID opens a separate window titled with it, and DeviceIsFind stays false.
                Assert.False(rig.Get<bool>("DeviceIsFind"));
            }, "--id", "00E3");
        }

        [Fact]
        public void CloseReturnsUnitToNormalModeUnlessDiagnosticWindowIsOpen()
        {
            Rig.Run(rig =>
            {
                var information = rig.Get<Form>("information");
                information.Show();
                // Closing while the information window is shown is refused: the form stays
                // undisposed and a single sequence warning appears.
                rig.Form.Close();
                Assert.False(rig.Form.IsDisposed);
                Assert.StartsWith("Нарушена правильная последовательность", rig.Boxes.Single());
                information.Hide();
                // Once that window is hidden, closing sends 22, 23, 22 and leaves the stub
                // disabled.
                Assert.Equal(new[] { "22", "23", "22" }, rig.Sent(() => rig.Form.Close()));
                Assert.False((bool)rig.State["enabled"]);
            });
        }
    }
}
