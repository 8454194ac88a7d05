/*
 * Tests the main window end to end under NUnit. Each test gets a fresh Form1, shown and emptied,
 * and its own temporary folder of generated photos. Private fields and handlers are reached
 * through reflection helpers. Modal dialogs are answered by a polling timer. Printing is checked
 * through a preview controller or, in one test, through the printer's PostScript output rendered
 * with Ghostscript.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using NUnit.Framework;

namespace tekito.Tests
{
    // Drives the real main window as the program does: shown, fed through its own handlers and
    // toolbar buttons. Private members are reached by reflection.
    [TestFixture]
    public class Form1Tests
    {
        /// <summary>
        /// Unique temporary folder for this test's photos; Close deletes it with everything in it.
        /// </summary>
        private string dir;
        /// <summary>
        /// A new window for each test, disposed in Close.
        /// </summary>
        private Form1 form;

        [SetUp]
        public void Open()
        {
            // A GUID keeps each test's folder apart from any other run's.
            dir = Path.Combine(Path.GetTempPath(), "tekito-tests-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            form = new Form1();
            form.Show();
            Application.DoEvents();
            // Form1_Shown adds the runner's own arguments that are files; they are removed as 除外 does.
            while (List.Items.Count > 0)
            {
                // Each pass selects item 0 and deletes it through the form's own handler, so the
                // list shrinks by one until it is empty.
                List.SetSelected(0, true);
                Call("buttonDelete_Click", null, EventArgs.Empty);
            }
        }

        [TearDown]
        public void Close()
        {
            form.Dispose();
            // The current directory is moved away from the test folder before the folder is
            // deleted, because a drop test sets it there and Windows will not delete a folder in
            // use as the current directory.
            Environment.CurrentDirectory = Path.GetTempPath();
            Directory.Delete(dir, true);
        }

        private ListBox List { get { return Get<ListBox>("listBox1"); } }
        private PrintDocument Document { get { return Get<PrintDocument>("printDocument1"); } }

        /// <summary>
        /// Reads a private instance field by name; a wrong name makes GetField return null so the
        /// call throws, and a wrong T throws InvalidCastException.
        /// </summary>
        private T Get<T>(string name)
        {
            return (T)typeof(Form1).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        /// <summary>
        /// Invokes a private instance method; an exception thrown inside it reaches the test
        /// wrapped in TargetInvocationException.
        /// </summary>
        private object Call(string name, params object[] args)
        {
            return typeof(Form1).GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, args);
        }

        // A photo of one colour, or, when tall, green on its top half and blue on its bottom half.
        private string Photo(string name, int width, int height)
        {
            string path = Path.Combine(dir, name);
            using (Bitmap bitmap = new Bitmap(width, height))
            using (Graphics g = Graphics.FromImage(bitmap))
            {
                g.Clear(Color.Red);
                // The second fill starts at height / 2 and covers the rest, so an odd height such
                // as 41 gives 20 green rows and 21 blue rows.
                if (height > width)
                {
                    g.FillRectangle(Brushes.Lime, 0, 0, width, height / 2);
                    g.FillRectangle(Brushes.Blue, 0, height / 2, width, height - height / 2);
                }
                bitmap.Save(path, ImageFormat.Png);
            }
            return path;
        }

        /// <summary>
        /// Adds count wide 40 by 30 photos named p0.png, p1.png and so on through the form's
        /// private AcceptFile.
        /// </summary>
        private void Add(int count)
        {
            for (int i = 0; i < count; i++) Call("AcceptFile", Photo("p" + i + ".png", 40, 30));
        }

        private string[] Names()
        {
            // Keeps only file names, so the assertions do not depend on the temporary folder's
            // path.
            return List.Items.Cast<string>().Select(Path.GetFileName).ToArray();
        }

        // Answers the next modal dialog from a timer, as a person would.
        private static void Answer(Action<Form> answer)
        {
            // A Windows Forms timer ticks on the UI thread, so it keeps firing while the test is
            // blocked in ShowDialog, whose modal loop pumps messages. Stopping it before answering
            // means each call answers only one dialog. If no modal form appears, it keeps polling
            // every 200 ms.
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
            timer.Interval = 200;
            timer.Tick += delegate
            {
                Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal);
                if (dialog != null)
                {
                    timer.Stop();
                    answer(dialog);
                }
            };
            timer.Start();
        }

        [Test]
        public void StartShowsVersionDateAndChoosesA4()
        {
            // Under the runner the title is built from the runner's own version; the program's
            // file carries the name and the build day that its title shows.
            string exe = typeof(Form1).Assembly.Location;
            FileVersionInfo vi = FileVersionInfo.GetVersionInfo(exe);
            Assert.AreEqual("テキトウインサツ", vi.FileDescription);
            // FileBuildPart counts days from the base date in the code, so adding it must land on
            // the day the assembly was last written; a build part of 1 lands one day after.
            Assert.AreEqual(File.GetLastWriteTime(exe).Date, new DateTime(2000, 1, 1).AddDays(vi.FileBuildPart));
            // The title must end with a space, a year, a one- or two-digit month and day, and 版.
            StringAssert.IsMatch(@" \d{4}年\d{1,2}月\d{1,2}日版$", form.Text);
            Assert.AreEqual("A4", Document.DefaultPageSettings.PaperSize.PaperName);
        }

        [Test]
        public void DropAddsExistingFilesAsFullPaths()
        {
            string photo = Photo("a.png", 40, 30);
            Environment.CurrentDirectory = dir;
            // The relative name resolves against the current directory set above. The missing file
            // and the folder are expected to be left out, so only a.png's full path is listed.
            DataObject data = new DataObject(DataFormats.FileDrop,
                new string[] { "a.png", Path.Combine(dir, "missing.png"), dir });
            Call("Form1_DragDrop", form, new DragEventArgs(data, 0, 0, 0, DragDropEffects.All, DragDropEffects.None));

            CollectionAssert.AreEqual(new string[] { photo }, List.Items);
            Assert.IsTrue(Get<ToolStripButton>("buttonPrint").Enabled);
        }

        [Test]
        public void UpAndDownMoveTheSelectionAsABlock()
        {
            // Five photos, a to e, in that order.
            foreach (string name in new string[] { "a.png", "b.png", "c.png", "d.png", "e.png" }) Call("AcceptFile", Photo(name, 40, 30));
            ToolStripButton up = Get<ToolStripButton>("buttonUp");
            ToolStripButton down = Get<ToolStripButton>("buttonDown");
            List.ClearSelected();
            List.SetSelected(0, true);
            Assert.IsFalse(up.Enabled);
            Assert.IsTrue(down.Enabled);
            List.ClearSelected();
            List.SetSelected(4, true);
            Assert.IsTrue(up.Enabled);
            Assert.IsFalse(down.Enabled);

            // A block that reaches the end moves as a block, and the selection goes with it.
            List.SetSelected(3, true);
            up.PerformClick();
            CollectionAssert.AreEqual(new string[] { "a.png", "b.png", "d.png", "e.png", "c.png" }, Names());
            CollectionAssert.AreEqual(new int[] { 2, 3 }, List.SelectedIndices);
            Assert.IsTrue(down.Enabled);
            down.PerformClick();
            CollectionAssert.AreEqual(new string[] { "a.png", "b.png", "c.png", "d.png", "e.png" }, Names());
            CollectionAssert.AreEqual(new int[] { 3, 4 }, List.SelectedIndices);
            Assert.IsFalse(down.Enabled);
        }

        [Test]
        public void DeleteButtonAndKeyRemoveTheSelection()
        {
            Add(3);
            List.ClearSelected();
            List.SetSelected(0, true);
            // With p0 and p2 selected, one click removes both and leaves p1.
            List.SetSelected(2, true);
            Get<ToolStripButton>("buttonDelete").PerformClick();
            CollectionAssert.AreEqual(new string[] { "p1.png" }, Names());

            List.SetSelected(0, true);
            // The key handler is called directly with Delete; emptying the list must also disable
            // printing.
            Call("listBox1_KeyDown", List, new KeyEventArgs(Keys.Delete));
            Assert.AreEqual(0, List.Items.Count);
            Assert.IsFalse(Get<ToolStripButton>("buttonPrint").Enabled);
        }

        /// <summary>
        /// Each case gives the photo count, the photos per page the form picks, and whether the
        /// page turns landscape. Five photos get 6 slots and nine get 8, so the ninth photo goes to
        /// a second page.
        /// </summary>
        [TestCase(1, 1, true)]
        [TestCase(4, 4, true)]
        [TestCase(5, 6, false)]
        [TestCase(9, 8, false)]
        public void PreviewChoosesCountAndTurning(int photos, int perPage, bool landscape)
        {
            Add(photos);
            Assert.AreEqual(perPage, Get<int>("parentNum"));
            Assert.AreEqual(landscape, Document.DefaultPageSettings.Landscape);

            PreviewPrintController preview = new PreviewPrintController();
            Document.PrintController = preview;
            Document.Print();
            // The page count is the ceiling of photos over the per-page count; for example, 9
            // photos at 8 a page give (9 + 7) / 8 = 2.
            Assert.AreEqual((photos + perPage - 1) / perPage, preview.GetPreviewPageInfo().Length);
        }

        [Test]
        public void PreviewDrawsPhotosInTheirCellsAndTurnsTallOnes()
        {
            Call("AcceptFile", Photo("wide.png", 40, 30));
            Call("AcceptFile", Photo("tall.png", 30, 40));
            Call("AcceptFile", Photo("wide2.png", 40, 30));
            PreviewPrintController preview = new PreviewPrintController();
            Document.PrintController = preview;
            Document.Print();

            // Three a page, one above the other; the tall photo is turned right, so its top half
            // (green) is on the right.
            Bitmap page = (Bitmap)preview.GetPreviewPageInfo()[0].Image;
            int w = page.Width, h = page.Height;
            // With three cells stacked, h / 6, h / 2 and 5h / 6 are their centres. The middle
            // photo, turned right, should show blue an eighth of the width left of centre and lime
            // an eighth right of it.
            Assert.AreEqual(Color.Red.ToArgb(), page.GetPixel(w / 2, h / 6).ToArgb());
            Assert.AreEqual(Color.Blue.ToArgb(), page.GetPixel(w / 2 - w / 8, h / 2).ToArgb());
            Assert.AreEqual(Color.Lime.ToArgb(), page.GetPixel(w / 2 + w / 8, h / 2).ToArgb());
            Assert.AreEqual(Color.Red.ToArgb(), page.GetPixel(w / 2, h * 5 / 6).ToArgb());
        }

        [Test]
        public void SettingsDialogShowsAndSetsTheValues()
        {
            Add(3);
            bool shownAsSet = false;
            Answer(dialog =>
            {
                // Records how the dialog was filled before changing anything, then picks 4 a page,
                // date only and turn left, and presses OK.
                Form2 settings = (Form2)dialog;
                shownAsSet = (string)settings.comboBox1.SelectedItem == "A4" && settings.radioButton1.Checked
                    && settings.radioButtonTime.Checked && settings.radioButtonRight.Checked;
                settings.radioButton5.Checked = true;
                settings.radioButtonDay.Checked = true;
                settings.radioButtonLeft.Checked = true;
                ((IButtonControl)settings.AcceptButton).PerformClick();
            });
            Get<ToolStripButton>("buttonSetting").PerformClick();

            Assert.IsTrue(shownAsSet);
            // The choices come back as numbers: 4 a page forces 4 with landscape paper, date only
            // is stamp mode 1, and turn left is rotate mode 1.
            Assert.AreEqual(4, Get<int>("forceParent"));
            Assert.AreEqual(4, Get<int>("parentNum"));
            Assert.IsTrue(Document.DefaultPageSettings.Landscape);
            Assert.AreEqual(1, Get<int>("addStamp"));
            Assert.AreEqual(1, Get<int>("autoRotate"));

            // A paper that the printer does not list is shown unchosen, and OK keeps it.
            Document.DefaultPageSettings.PaperSize = new PaperSize("Custom", 300, 400);
            // Pressing OK while a paper size the printer does not list is set must leave that size
            // as it was.
            Answer(dialog => ((IButtonControl)dialog.AcceptButton).PerformClick());
            Get<ToolStripButton>("buttonSetting").PerformClick();
            Assert.AreEqual("Custom", Document.DefaultPageSettings.PaperSize.PaperName);
        }

        [Test]
        public void PrintSendsAllPagesToThePrinter()
        {
            // The output file comes from an environment variable with a fixed fallback; deleting
            // it first means the wait below only sees this run's output.
            string printed = Environment.GetEnvironmentVariable("TEKITO_PRINT_FILE") ?? "/tmp/tekito-print.ps";
            File.Delete(printed);
            // Flat photos leave their cells white below them, where only a stamp puts anything dark.
            for (int i = 0; i < 9; i++) Call("AcceptFile", Photo("p" + i + ".png", 40, 10));
            // The preview renders first, as it does when the program goes idle.
            Call("OnIdle", null, EventArgs.Empty);
            for (int i = 0; i < 5; i++) Application.DoEvents();
            Answer(dialog => ((IButtonControl)dialog.AcceptButton).PerformClick());
            Get<ToolStripButton>("buttonPrint").PerformClick();

            // Waits up to 60 seconds (120 checks of 500 ms) for the file, then one more second so
            // the writer can finish.
            for (int i = 0; i < 120 && !File.Exists(printed); i++) Thread.Sleep(500);
            Thread.Sleep(1000);
            string[] lines = File.ReadAllLines(printed, Encoding.ASCII);
            // Nine photos at 8 a page give two pages, and each is marked by one %%Page: comment in
            // the PostScript.
            Assert.AreEqual(2, lines.Count(l => l.StartsWith("%%Page:")));
            // The drawn area covers at least half of an A4 page (595 by 842 points), not a corner of it.
            int[] box = lines.Where(l => l.StartsWith("%%PageBoundingBox:"))
                .Select(l => l.Substring(18).Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries).Select(int.Parse).ToArray())
                .OrderBy(b => (b[2] - b[0]) * (b[3] - b[1])).Last();
            // The largest %%PageBoundingBox, read as x1 y1 x2 y2, must cover more than 595 × 842 /
            // 2 = 250,645 square points.
            Assert.Greater((box[2] - box[0]) * (box[3] - box[1]), 595 * 842 / 2);

            // The last cell of page 1 has its stamp's text in its bottom-right corner. At 100 dpi a
            // pixel is a page unit.
            string png = Path.Combine(dir, "page.png");
            // Ghostscript renders only page 1 in gray at 100 dpi, so pixel coordinates match the
            // form's page units of hundredths of an inch.
            Process.Start("gs", "-q -dNOPAUSE -dBATCH -dLastPage=1 -sDEVICE=pnggray -r100 -sOutputFile=" + png + " " + printed).WaitForExit();
            // The cell is the last of eight on an A4 page at 100 dpi (827 by 1169), inset by 30 on
            // each side with a gap of 5, computed by the form's own GetRectangle.
            RectangleF cell = (RectangleF)Call("GetRectangle", RectangleF.Inflate(new RectangleF(0, 0, 827, 1169), -30, -30), 5f, 8, 7);
            int dark = 0;
            using (Bitmap page = new Bitmap(png))
            {
                // Counts dark pixels in the cell's bottom 20 rows and rightmost 100 columns; more
                // than 20 means a stamp's text was drawn there.
                for (int x = (int)cell.Right - 100; x < cell.Right; x++)
                    for (int y = (int)cell.Bottom - 20; y < cell.Bottom; y++)
                        if (page.GetPixel(x, y).GetBrightness() < 0.5f) dark++;
            }
            Assert.Greater(dark, 20);
        }

        /// <summary>
        /// On a 200 by 240 page with gap 5, the page is cut into equal slots filled row by row, and
        /// each slot is inset by 5 on every side. For 8, two columns of 100 and four rows of 60 put
        /// child 7 in column 1, row 3, at (105, 185), sized 90 by 50. A count of 5 has no layout
        /// and gives an empty rectangle.
        /// </summary>
        [TestCase(1, 0, 5, 5, 190, 230)]
        [TestCase(2, 1, 5, 125, 190, 110)]
        [TestCase(3, 2, 5, 165, 190, 70)]
        [TestCase(4, 3, 105, 125, 90, 110)]
        [TestCase(6, 4, 5, 165, 90, 70)]
        [TestCase(8, 7, 105, 185, 90, 50)]
        [TestCase(5, 0, 0, 0, 0, 0)]
        public void GetRectangleCutsThePageIntoCells(int parent, int child, float x, float y, float width, float height)
        {
            RectangleF cell = (RectangleF)Call("GetRectangle", new RectangleF(0, 0, 200, 240), 5f, parent, child);
            Assert.AreEqual(new RectangleF(x, y, width, height), cell);
        }

        [Test]
        public void GetPhotoTimeStampReadsExifThenFileTime()
        {
            // The sample images sit two folders above the test assembly's folder.
            string data = Path.Combine(Path.GetDirectoryName(typeof(Form1Tests).Assembly.Location), "../../data");
            string photo = Photo("a.png", 40, 30);
            // The plain PNG has no EXIF date, so this write time is what the fallback should read.
            File.SetLastWriteTime(photo, new DateTime(2021, 2, 3, 4, 5, 6));
            using (Image tagged = Image.FromFile(Path.Combine(data, "exif.jpg")))
            using (Image odd = Image.FromFile(Path.Combine(data, "odd.jpg")))
            using (Image plain = Image.FromFile(photo))
            {
                // Mode 0 gives the date with hours and minutes, mode 1 the date only, and mode 2
                // an empty string; odd.jpg is expected to give the text "sometime".
                Assert.AreEqual("2019/05/03 14:22", Call("GetPhotoTimeStamp", photo, tagged, 0));
                Assert.AreEqual("2019/05/03", Call("GetPhotoTimeStamp", photo, tagged, 1));
                Assert.AreEqual("sometime", Call("GetPhotoTimeStamp", photo, odd, 0));
                Assert.AreEqual("2021/02/03 04:05", Call("GetPhotoTimeStamp", photo, plain, 0));
                Assert.AreEqual("", Call("GetPhotoTimeStamp", photo, tagged, 2));
            }
        }

        /// <summary>
        /// For the tall 30 by 40 photo, rotate 0 turns it right to 40 by 30 with its green top at
        /// the right edge. Rotate 1 turns it left, with green at the left. Rotate 2 leaves it as it
        /// is, with green on top.
        /// </summary>
        [TestCase(0, 40, 30, 35, 5)]
        [TestCase(1, 40, 30, 5, 5)]
        [TestCase(2, 30, 40, 5, 5)]
        public void GetBitmapTurnsTallPhotos(int rotate, int width, int height, int greenX, int greenY)
        {
            Call("AcceptFile", Photo("tall.png", 30, 40));
            // Sets the rotate mode straight into the field, without going through the settings
            // dialog.
            typeof(Form1).GetField("autoRotate", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(form, rotate);
            using (Bitmap bitmap = (Bitmap)Call("GetBitmap", 0))
            {
                Assert.AreEqual(new Size(width, height), bitmap.Size);
                Assert.AreEqual(Color.Lime.ToArgb(), bitmap.GetPixel(greenX, greenY).ToArgb());
            }
        }

        [Test]
        public void GetBitmapGivesNullForAnUnreadableFile()
        {
            string broken = Path.Combine(dir, "broken.jpg");
            File.WriteAllText(broken, "not a photo");
            Call("AcceptFile", broken);
            // A file that is not an image is still listed, but GetBitmap is expected to give null
            // for it rather than throw.
            Assert.IsNull(Call("GetBitmap", 0));
        }
    }
}
