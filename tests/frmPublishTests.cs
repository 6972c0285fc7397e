using System.Windows.Forms;
using erp.Server;
using Xunit;

public class frmPublishTests {
    [Fact]
    public void WindowShowsWithPublishButton() {
        using(frmPublish form = new frmPublish()) {
            form.Show();
            Assert.Equal("发布更新", form.Text);
            Assert.Equal("发布", form.Controls["btnPublish"].Text);
        }
    }
}
