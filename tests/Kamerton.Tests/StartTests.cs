using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Kamerton.Tests
{
    public class StartTests
    {
        [Fact]
        public void FoundUnitOpensTitledWindowWithSerialNumber()
        {
            Rig.Run(rig =>
            {
                Assert.True(rig.Get<bool>("DeviceIsFind"));
                Assert.StartsWith("Соната-ИП4.1 (арт. 30901)[/dev/ttyUSB0] SN=0123456", rig.Form.Text);
                Assert.Equal(new[] { "$01SN", "13" }, rig.Log.Take(2));
            }, "--serial", "0123456");
        }
    }
}
