/*
 * xUnit tests that build a pdaFileList tree beside the executable, press the publish button on a
 * new frmPublish and read back pdaUpdate.xml. MakeTree and Publish share only files on disk, so
 * each test first rebuilds the tree and then publishes. The second test depends on the order of
 * its steps: it publishes once with the executable present, then again without it, and compares
 * the two results.
 */
using System.IO;
using System.Linq;
using System.Diagnostics;
using System.Windows.Forms;
using System.Xml;
using erp.Server;
using Xunit;

public class frmPublishTests {
    /// <summary>
    /// Every test uses this one folder, so each MakeTree call replaces the previous test's tree.
    /// </summary>
    static string fileList = Path.Combine(Application.StartupPath, "pdaFileList");

    static void MakeTree(params string[] files) {
        // Deletes the whole folder first, so leftover files never show up in the published list.
        if(Directory.Exists(fileList)) Directory.Delete(fileList, true);
        foreach(string file in files) {
            string path = Path.Combine(fileList, file);
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            // Each file's text is its own relative path, so its size is the path's length:
            // "sub/b.dat" is 9 characters, which gives the "9" asserted below.
            File.WriteAllText(path, file);
        }
    }

    // Presses 发布 on the window as the program creates it, closes the 发布成功！ box, returns pdaUpdate.xml.
    static XmlElement Publish() {
        frmPublish form = new frmPublish();
        form.Show();
        Timer timer = new Timer { Interval = 300 };
        // Closes the most recently opened form so that the blocked PerformClick call can return.
        timer.Tick += (s, e) => Application.OpenForms[Application.OpenForms.Count - 1].Close();
        timer.Start();
        ((Button)form.Controls["btnPublish"]).PerformClick();
        timer.Dispose();
        Assert.True(form.IsDisposed);
        XmlDocument doc = new XmlDocument();
        doc.Load(Path.Combine(Application.StartupPath, "pdaUpdate.xml"));
        return doc.DocumentElement;
    }

    [Fact]
    public void WindowShowsWithPublishButton() {
        using(frmPublish form = new frmPublish()) {
            form.Show();
            Assert.Equal("发布更新", form.Text);
            Assert.Equal("发布", form.Controls["btnPublish"].Text);
        }
    }

    [Fact]
    public void PublishListsTreeAndTakesVersionFromNortatia() {
        MakeTree("sub/b.dat", "a.txt");
        string exe = typeof(frmPublish).Assembly.Location;
        // The copied test assembly has a known FileVersion for the version check below. The copy
        // also counts as the third listed file.
        File.Copy(exe, Path.Combine(fileList, "NorTatia.EXE"));
        XmlElement update = Publish();
        XmlNodeList files = update.SelectNodes("fileList/file");
        Assert.Equal("3", update.GetAttribute("count"));
        Assert.Equal(3, files.Count);
        // virname uses the platform separator, and name is the bare file name.
        Assert.Equal("sub" + Path.DirectorySeparatorChar + "b.dat", ((XmlElement)files[2]).GetAttribute("virname"));
        Assert.Equal("b.dat", ((XmlElement)files[2]).GetAttribute("name"));
        Assert.Equal("9", ((XmlElement)files[2]).GetAttribute("size"));
        Assert.Equal(FileVersionInfo.GetVersionInfo(exe).FileVersion, update.GetAttribute("version"));
    }

    [Fact]
    public void PublishAgainReplacesEntriesAndKeepsVersionWithoutNortatia() {
        MakeTree("a.txt", "b.txt");
        File.Copy(typeof(frmPublish).Assembly.Location, Path.Combine(fileList, "nortatia.exe"));
        string version = Publish().GetAttribute("version");
        // Rebuilding the tree removes nortatia.exe, so the second publish has no executable to
        // read a version from.
        MakeTree("c.txt");
        XmlElement update = Publish();
        Assert.Equal("1", update.GetAttribute("count"));
        Assert.Equal("c.txt", Assert.Single(update.SelectNodes("fileList/file").Cast<XmlElement>()).GetAttribute("virname"));
        Assert.Equal(version, update.GetAttribute("version"));
    }
}
