using System.Windows.Forms;
using Xunit;
using velnevo;

namespace tests
{
    public class SmokeTests
    {
        [Fact]
        public void box()
        {
            Ui.start();
            Ui.answer(() => MessageBox.Show("hello", "t", MessageBoxButtons.YesNo), DialogResult.Yes);
            Assert.Contains("hello", Ui.boxes[0]);
        }
    }
}
