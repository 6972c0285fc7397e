/*
 * Rebuilds the file list in pdaUpdate.xml, found in the startup folder, from every file under the
 * pdaFileList folder, then saves the XML and closes the form. The publish button calls make, which
 * loads the XML, clears the list, sets absPath and calls getFile. getFile recurses through
 * subfolders, appending one file element per file and counting each in the shared static
 * filecount. make then writes that total to the count attribute. absPath must be set before
 * getFile runs, since relative names are cut from it.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Xml;
using System.Diagnostics;

namespace erp.Server {
    public partial class frmPublish : Form {
        /// <summary>
        /// Static, so it is shared by every instance; make resets it to zero first so the saved
        /// count covers this run only.
        /// </summary>
        private static int filecount = 0;
        string webPath = "";
        string absPath = "";
        public frmPublish() {
            InitializeComponent();
        }

        private void btnPublish_Click(object sender, EventArgs e) {
            make();
        }
        private void make() {
            filecount = 0;
            XmlDocument doc = new XmlDocument();
            doc.Load(Application.StartupPath + "\\pdaUpdate.xml");
            XmlNode fileList = doc.SelectSingleNode("/update/fileList");
            try {
                // Clears the previous entries so that publishing again does not duplicate them.
                fileList.RemoveAll();
            } catch {
            }
            webPath = doc.SelectSingleNode("update").Attributes["webpath"].Value;
            absPath = Path.Combine(Application.StartupPath, "pdaFileList") + Path.DirectorySeparatorChar;
            getFile(absPath, fileList, doc);

            doc.SelectSingleNode("update").Attributes["count"].Value = filecount.ToString();
            doc.Save(Application.StartupPath + "\\pdaUpdate.xml");
            MessageBox.Show("发布成功！");
            Close();
        }
        private void getFile(string path, XmlNode xn, XmlDocument xd) {
            string[] files = Directory.GetFiles(path);
            string[] dirs = Directory.GetDirectories(path);
            FileInfo fi;
            XmlElement xe;
            // Files in a folder are listed before its subfolders are walked, giving a depth-first
            // order in the XML.
            foreach(string file in files) {
                filecount++;
                fi = new FileInfo(file);
                xe = xd.CreateElement("file");
                xe.SetAttribute("name", fi.Name);
                // Path relative to the pdaFileList folder, e.g. "...\pdaFileList\sub\a.dll"
                // becomes "sub\a.dll"; this relies on absPath ending in the platform's separator.
                xe.SetAttribute("virname", fi.FullName.Replace(absPath, ""));
                xe.SetAttribute("size", fi.Length.ToString());
                xe.SetAttribute("lastwritedate", fi.LastWriteTime.ToString());
                xe.SetAttribute("version", FileVersionInfo.GetVersionInfo(fi.FullName).FileVersion);
                xn.AppendChild(xe);
                if(fi.Name.ToLower() == "nortatia.exe") {
                    // The update's version follows nortatia.exe, matched case-insensitively; if
                    // several exist, the last one scanned wins, and if none exists the old value
                    // stays.
                    xd.SelectSingleNode("update").Attributes["version"].Value = FileVersionInfo.GetVersionInfo(fi.FullName).FileVersion;
                }
            }
            foreach(string dir in dirs) {
                getFile(dir, xn, xd);
            }
        }
    }
}
