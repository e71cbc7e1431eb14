/*
 * Runs xUnit checks on the CompressPST form and Program.ZIPME in fresh temporary folders: one
 * expects a single grid row for a crafted PST beside a text file, the other one zip and an
 * exception for a missing folder.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace CompressPST
{
    public class CompressPSTTests
    {
        static string NewFolder()
        {
            return Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;
        }

        [Fact]
        public void LoadFolderListsPstFilesWithMessageCounts()
        {
            string folder = NewFolder();
            byte[] pst = new byte[1024];
            // The Int32 at 224 becomes 512, so the stub starts at page 512, where bytes 1000 and
            // 1002 give three 32-byte leaf entries.
            pst[225] = 2;
            // Type bits 4 at 512 and 544 count, 2 at 576 does not, so totalcount is 2.
            pst[512] = pst[544] = 4;
            pst[576] = 2;
            pst[1000] = 3;
            pst[1002] = 32;
            File.WriteAllBytes(Path.Combine(folder, "box.pst"), pst);
            File.WriteAllText(Path.Combine(folder, "note.txt"), "");
            CompressPST form = new CompressPST();
            form.LoadFolder(folder);
            GridViewContent row = Assert.Single((List<GridViewContent>)form.Controls.OfType<DataGridView>().Single().DataSource);
            Assert.Equal(new object[] { "1", "box.pst", 2 }, new object[] { row.sno, row.filename, row.totalcount });
        }

        [Fact]
        public void ZipmeWritesZipBesideFolder()
        {
            string folder = NewFolder();
            Program.ZIPME(folder);
            // Exactly one zip named after the folder must appear in the temp directory.
            Assert.Single(Directory.GetFiles(Path.GetTempPath(), Path.GetFileName(folder) + "_*.zip"));
            Assert.ThrowsAny<System.Exception>(() => Program.ZIPME(Path.Combine(folder, "missing")));
        }
    }
}
