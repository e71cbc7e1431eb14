/*
 * Shows a window where the user types a folder path and either lists its PST files or zips the
 * whole folder. Load fills the grid with one row per .pst file: a one-based serial number, the
 * file name and the total item count read through Aspose. Compress passes the same text box value
 * to ZIPME, which writes a .zip archive beside the folder, and any error is shown in a message
 * box.
 */
using System;
using System.IO;
using System.Linq;
using System.Net.NetworkInformation;
using System.Windows.Forms;
using System.Reflection.Emit;
using System.Security.Cryptography;
using Ionic.Zip;
using Aspose.Email.Storage.Pst;
using Aspose.Email.Mapi;
using System.Security.Policy;
namespace CompressPST
{
    static class Program
    {
      
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()

        {
           
            
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // Blocks until the form is closed.
            Application.Run(new CompressPST());

        }
        public static void ZIPME(string sourceFolderPath)
        {
            // Any failure in adding or saving is passed on, so callers learn that no archive was written.
            try
            {
                // The suffix is the first three characters of a new GUID, so "C:\data" becomes
                // something like "C:\data_a1b.zip", placed next to the folder rather than inside
                // it.
                string zipPath = sourceFolderPath + "_" + Guid.NewGuid().ToString().Substring(0, 3) + ".zip";
                using ( ZipFile zip = new ZipFile())
                {
                    // Add the source folder to the zip file
                    zip.AddDirectory(sourceFolderPath);
                    zip.Save(zipPath);
                }
                Console.WriteLine("Folder compressed successfully.");
            }
            catch
            {
                throw;
            }
        }

        public static Boolean isDemo = true;

    }

    internal class CompressPST : Form
    {
        TextBox folder = new TextBox { Dock = DockStyle.Top };
        DataGridView grid = new DataGridView { Dock = DockStyle.Fill };

        public CompressPST()
        {
            Text = "Compress PST";
            Button load = new Button { Text = "Load", Dock = DockStyle.Top };
            Button compress = new Button { Text = "Compress", Dock = DockStyle.Bottom };
            load.Click += (sender, e) => LoadFolder(folder.Text);
            // Exceptions rethrown by ZIPME are caught here and shown to the user.
            compress.Click += (sender, e) => { try { Program.ZIPME(folder.Text); } catch (Exception ex) { MessageBox.Show(ex.Message); } };
            // Docking is applied from the last control in the collection backwards, so the text
            // box sits on top, Load sits below it, Compress is at the bottom and the grid fills
            // the rest.
            Controls.AddRange(new Control[] { grid, load, compress, folder });
        }

        public void LoadFolder(string folderPath)
        {
            // Each PST is opened in turn to count its items, and the 1-based index becomes the
            // serial number.
            grid.DataSource = Directory.GetFiles(folderPath, "*.pst").Select((path, i) => new GridViewContent
            {
                sno = (i + 1).ToString(),
                filename = Path.GetFileName(path),
                totalcount = PersonalStorage.FromFile(path).Store.GetTotalItemsCount()
            }).ToList();
        }
    }

    /// <summary>
    /// The grid shows one column for each public property: sno, filename and totalcount.
    /// </summary>
    internal class GridViewContent
    {
        private string sNo;
        private string fileName;
        private int totalCount;
        public string sno
        {
            get { return this.sNo; }
            set { this.sNo = value; }
        }

        public string filename
        {
            get { return this.fileName; }
            set { this.fileName = value; }
        }
        public int totalcount
        {
            get { return this.totalCount; }
            set { this.totalCount = value; }
        }



    }


    class MyStaticClass
    {
        public static String TypeOfDelete = String.Empty; 
         
    }


}
