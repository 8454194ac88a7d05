/*
 * Collects image file paths in a list box from the command line, the open dialog or drag and drop,
 * lets the user reorder or remove them, and prints them several to a page. Every change to the
 * list or the settings goes through redrawPreview, which chooses the images per page (parentNum)
 * and the paper orientation, resets currentPage and raises needRedraw. The Application.Idle
 * handler turns that flag into one preview refresh. The preview and a real print job both draw
 * through printDocument1_PrintPage, which uses currentPage and parentNum to pick its slice of the
 * list, loads each image with GetBitmap, places it with GetRectangle and DrawImage, and can add a
 * timestamp from GetPhotoTimeStamp. The settings dialog writes forceParent, addStamp and
 * autoRotate, which steer that drawing.
 */
using System;
using System.Collections;
using System.Text;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.Diagnostics;
using System.Globalization;
using System.IO;

namespace tekito
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Zero-based page being drawn in the current pass. PrintPage reads it and advances it, so
        /// it must be 0 when a print or preview pass starts; buttonPrint_Click and redrawPreview
        /// both reset it.
        /// </summary>
        private int currentPage;    // 現在印刷しているページ番号
        /// <summary>
        /// 0 means choose the count from the list length; otherwise it is one of 1, 2, 3, 4, 6 or
        /// 8, as set in buttonSetting_Click.
        /// </summary>
        private int forceParent;    // 親の数を固定するか
        /// <summary>
        /// 0 prints date and time, 1 prints the date only, 2 prints no stamp.
        /// </summary>
        private int addStamp;       // 撮影日時を表示するか
        /// <summary>
        /// Set by redrawPreview and cleared by OnIdle, so several changes made in one burst cause
        /// only one preview refresh.
        /// </summary>
        private bool needRedraw;    // 表示更新フラグ
        /// <summary>
        /// Applies only to images taller than wide: 0 turns them 90 degrees clockwise, 1 turns them
        /// 270 degrees, 2 leaves them as they are.
        /// </summary>
        private int autoRotate;	// 回転方向
        /// <summary>
        /// Images per page. The shown code gives it only the values 1, 2, 3, 4, 6 or 8, and
        /// GetRectangle handles exactly those. The starting 1 holds until the first redrawPreview.
        /// </summary>
        private int parentNum = 1;  // 1画面に配置する親の数

        // コンストラクタ
        public Form1()
        {
            // Visual Studio 用
            InitializeComponent();

            // The window title is the file description followed by a date derived from the build
            // number.
            FileVersionInfo vi = FileVersionInfo.GetVersionInfo(Application.ExecutablePath);
            DateTime base_date = new DateTime(2000, 1, 1);			// 日付ベース
            // The build part is read as a count of days after the base date, so a build number of
            // 100 moves the base date 100 days forward.
            base_date = base_date.AddDays(vi.FileBuildPart);
            this.Text = vi.FileDescription + " " + string.Format("{0}年{1}月{2}日版",
                base_date.Year, base_date.Month, base_date.Day);	// バージョン表示作成

            // The Idle subscription is what drives the preview: redrawPreview only raises
            // needRedraw, and OnIdle does the actual refresh.
            this.Icon = AppInfo.GetIcon();
            Application.Idle += new EventHandler(this.OnIdle);
        }

        // フォーム初期化時のイベント
        //
        private void Form1_Load(object sender, EventArgs e)
        {
            // Ａ４印刷
            foreach (PaperSize ps in printDocument1.PrinterSettings.PaperSizes)
            {
                // Only an exact "A4" name matches. If several sizes match, the last one wins; if
                // none match, the printer's default paper stays.
                if (ps.PaperName == "A4")
                {
                    printDocument1.DefaultPageSettings.PaperSize = ps;
                }
            }

            // カラー印刷
            printDocument1.DefaultPageSettings.Color = true;

        }

        /// <summary>
        /// Adds files named on the command line once the form is on screen.
        /// </summary>
        private void Form1_Shown(object sender, EventArgs e)
        {
            // Element 0 is the program's own path, so the loop starts at 1. Each argument is
            // checked in AcceptFile, so paths that do not exist are skipped without any message.
            string[] commandArg = Environment.GetCommandLineArgs();
            for (int loop = 1; loop < commandArg.Length; loop++)
            {
                AcceptFile(commandArg[loop]);
            }
        }

        // 印刷ボタンクリック
        //
        private void buttonPrint_Click(object sender, EventArgs e)
        {
            // The reset is needed because a preview pass leaves currentPage at its last page.
            // Without it, the print job would start partway through the list. It is reset even if
            // the dialog is cancelled, which does no harm.
            currentPage = 0;    // 現在印刷ページ初期化

            if (printDialog1.ShowDialog() == DialogResult.OK)
            {
                // 印刷開始
                // The preview may leave its own controller on the document, so the job is sent to
                // the printer explicitly, with the usual progress dialog.
                printDocument1.PrintController = new PrintControllerWithStatusDialog(new StandardPrintController());
                printDocument1.Print();
            }
        }

        /// <summary>
        /// Called once per page for both the preview and the printer. Page n draws list items
        /// n*parentNum up to n*parentNum+parentNum-1. For example, with 10 items and parentNum 8,
        /// page 0 draws items 0 to 7; the loop ends at i=8, which is less than 10, so a second page
        /// draws items 8 and 9.
        /// </summary>
        private void printDocument1_PrintPage(object sender, PrintPageEventArgs e)
        {
            // target is a multiple of parentNum, so child = i % parentNum below runs 0, 1, 2 and
            // so on from the top-left cell of the page.
            int target = currentPage * parentNum;	// 印刷対象ファイルインデックス
            int i;

            // 印刷範囲の外枠
            // Some printer Graphics report an empty clip; the page bounds are in the same units.
            RectangleF bounds = e.Graphics.VisibleClipBounds.IsEmpty ? e.PageBounds : e.Graphics.VisibleClipBounds;
            // A copy is taken so the swap below can read the original values from bounds while it
            // overwrites rectPage.
            RectangleF rectPage = new RectangleF(bounds.Location, bounds.Size);
            // Some drivers report the clip or page bounds in portrait even when Landscape is set,
            // so width and height are swapped here to keep the layout in the landscape frame. If
            // this is removed, a landscape page is cut into cells as if it were tall.
            if (printDocument1.DefaultPageSettings.Landscape && rectPage.Width < rectPage.Height) {
                rectPage.X = bounds.Y;
                rectPage.Y = bounds.X;
                rectPage.Width = bounds.Height;
                rectPage.Height = bounds.Width;
            }
            // Shrinks the printable area by 30 units on every side, so width and height each lose
            // 60. GetRectangle then adds its own 5-unit margin around each cell.
            rectPage.Inflate(-30, -30);

            // 描画ループ
            for (i = target; i < Math.Min(listBox1.Items.Count, target + parentNum); i++) {
                // If an image fails to load, its cell is left blank; later images keep their own
                // cells and do not move up.
                int child = i % parentNum;
                Bitmap bitmap = GetBitmap(i);
                if (bitmap != null)
                {
                    // Example with parentNum 4, a page area of 800 by 600 at the origin and a
                    // margin of 5: each cell is 390 by 290, and child 3 starts at (405, 305).
                    RectangleF rect = GetRectangle(rectPage, 5, parentNum, child);
                    // 画像描画
                    DrawImage(e.Graphics, rect, bitmap);

                    // With addStamp 2 the timestamp lookup is skipped entirely.
                    if (addStamp != 2) {
                        string path = listBox1.Items[i].ToString();
                        // The bitmap passed here may already be rotated, but its EXIF properties
                        // are still read to find the shot time.
                        string dateText = GetPhotoTimeStamp(path, bitmap, addStamp);

                        if (!string.IsNullOrEmpty(dateText)) {
                            using (Font font = new Font("MS UI Gothic", 9, FontStyle.Regular))
                            using (Brush brush = new SolidBrush(Color.Black))
                            using (Brush bg = new SolidBrush(Color.FromArgb(160, 255, 255, 255))) {
                                SizeF size = e.Graphics.MeasureString(dateText, font);
                                // Anchors the text 4 units inside the cell's bottom-right corner.
                                // The cell can be wider than the drawn image, so the stamp may sit
                                // over blank margin rather than over the photo.
                                float x = rect.Right - size.Width - 4;
                                float y = rect.Bottom - size.Height - 4;

                                // The half-transparent white box pads the text by 2 units left and
                                // right and 1 unit top and bottom, so the stamp stays readable on
                                // dark images.
                                e.Graphics.FillRectangle(bg, x - 2, y - 1, size.Width + 4, size.Height + 2);
                                // A printer Graphics with an empty clip (libgdiplus) draws text as
                                // if its unit were points, not 1/100 inch: a scale of 72/100 puts
                                // the text where it was measured.
                                GraphicsState state = e.Graphics.Save();
                                // This is checked on the same Graphics that chose bounds above, so
                                // the text scaling and the page-bounds fallback take effect in the
                                // same cases.
                                if (e.Graphics.VisibleClipBounds.IsEmpty)
                                    e.Graphics.ScaleTransform(0.72f, 0.72f);
                                e.Graphics.DrawString(dateText, font, brush, x, y);
                                // Restoring the state undoes the scale, so the next image is not
                                // drawn shrunk.
                                e.Graphics.Restore(state);
                            }
                        }
                    }
                    // Each image is disposed right after it is drawn, so at most one decoded image
                    // is held at a time.
                    bitmap.Dispose();
                }
            }

            // 次ページチェック
            if (i < listBox1.Items.Count)
            {
                // Setting this makes the framework call the handler again for the next page, and
                // the increment tells that call which slice to draw.
                e.HasMorePages = true;
                currentPage++;

            }
            else
            {
                // currentPage is left on the last page; the next pass must reset it.
                e.HasMorePages = false;
            }
        }

        // フォームにファイルドロップ
        //
        private void Form1_DragEnter(object sender, DragEventArgs e)
        {
            // Only file drops are accepted; anything else shows the no-drop cursor.
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                e.Effect = DragDropEffects.All;
            }
            else
            {
                e.Effect = DragDropEffects.None;
            }
        }

        private void Form1_DragDrop(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                // Folders and other non-files in the drop are discarded by AcceptFile's existence
                // check.
                string[] pathName = (string[])e.Data.GetData(DataFormats.FileDrop);
                foreach (string itemPath in pathName)
                {
                    AcceptFile(itemPath);
                }
            }
            else if (e.Data.GetDataPresent("WPD NSE PnPDevicePath"))
            {
            }

        }

        /// <summary>
        /// The single entry point for adding files. It stores the full path, so the list holds no
        /// relative paths. The same file can be added more than once. Any path that is not an
        /// existing file, including a folder, is dropped without a message.
        /// </summary>
        private void AcceptFile(string fileName)
        {
            string path = Path.GetFullPath(fileName);
            if (!File.Exists(path))
            {
                return;
            }

            // The list holds the path string. DrawItem shows only the file name, and GetBitmap and
            // the timestamp code open the full path.
            listBox1.Items.Add(path);

            // リストボックスを最後のアイテムにスクロールする
            listBox1.SelectedIndex = listBox1.Items.Count - 1;

            // 印刷ボタン可
            this.buttonPrint.Enabled = true;

            // Adding a file can change the images per page and the page count, so the layout is
            // recalculated every time.
            redrawPreview();
        }

        /// <summary>
        /// Opens the list entry at index from disk on each call. The caller owns the returned
        /// bitmap and must dispose it. Any failure, such as a missing or non-image file, gives
        /// null, and the caller then skips that cell.
        /// </summary>
        private Bitmap GetBitmap(int index)
        {
            try
            {
                Bitmap bitmap = new Bitmap((string)listBox1.Items[index]);

                // Wide and square images are never rotated; only portrait ones go through the
                // switch below.
                if (bitmap != null && bitmap.Height > bitmap.Width)
                {
                    switch (autoRotate)
                    {
                        case 0: // 右回転
                            bitmap.RotateFlip(RotateFlipType.Rotate90FlipNone);
                            break;
                        case 1: // 左回転
                            bitmap.RotateFlip(RotateFlipType.Rotate270FlipNone);
                            break;
                        case 2: // 背の高いものは注視しない
                            break;
                    }

                }
                return bitmap;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Splits rect into parent cells in reading order (left to right, then top to bottom) and
        /// returns cell number child, with margin removed on each side. Layouts are 1, 2 or 3 cells
        /// in one column, and 4, 6 or 8 cells in two columns. Any other parent value, or a child
        /// outside its range, leaves the unset values at 0.
        /// </summary>
        private RectangleF GetRectangle(RectangleF rect, float margin, int parent, int child)
        {
            // 位置計算
            RectangleF childrect = new RectangleF(0, 0, 0, 0);

            switch (parent)
            {
                case 1: // 1画面に1枚
                    // For 1 image the cell is the whole area minus margin: a 500 by 300 area with
                    // a margin of 5 gives a cell at (5, 5) sized 490 by 290.
                    childrect.X = rect.X + margin;
                    childrect.Y = rect.Y + margin;
                    childrect.Width = rect.Width - margin * 2;
                    childrect.Height = rect.Height - margin * 2;
                    break;
                case 2: // 1画面に2枚
                    childrect.X = rect.X + margin;
                    childrect.Width = rect.Width - margin * 2;
                    // For 2 images, rows are half the height: with a height of 600 and a margin of
                    // 5, each cell is 290 high, and child 1 starts at Y = 300 + 5.
                    childrect.Height = rect.Height / 2 - margin * 2;
                    switch (child)
                    {
                        case 0:
                            childrect.Y = rect.Y + margin;
                            break;
                        case 1:
                            childrect.Y = rect.Y + rect.Height / 2 + margin;
                            break;
                    }
                    break;
                case 3: // 1画面に3枚
                    childrect.X = rect.X + margin;
                    childrect.Width = rect.Width - margin * 2;
                    childrect.Height = rect.Height / 3 - margin * 2;
                    switch (child)
                    {
                        case 0:
                            childrect.Y = rect.Y + margin;
                            break;
                        case 1:
                            childrect.Y = rect.Y + rect.Height / 3 + margin;
                            break;
                        case 2:
                            // The third row starts two thirds of the way down. The multiplication
                            // comes before the division, which keeps the float result from
                            // rounding twice.
                            childrect.Y = rect.Y + (2 * rect.Height) / 3 + margin;
                            break;
                    }
                    break;
                case 4: // 1画面に4枚
                    // For 4 images, a 2 by 2 grid: child 0 is top left, 1 top right, 2 bottom
                    // left, 3 bottom right.
                    childrect.Width = rect.Width / 2 - margin * 2;
                    childrect.Height = rect.Height / 2 - margin * 2;
                    switch (child)
                    {
                        case 0:
                            childrect.X = rect.X + margin;
                            childrect.Y = rect.Y + margin;
                            break;
                        case 1:
                            childrect.X = rect.X + rect.Width / 2 + margin;
                            childrect.Y = rect.Y + margin;
                            break;
                        case 2:
                            childrect.X = rect.X + margin;
                            childrect.Y = rect.Y + rect.Height / 2 + margin;
                            break;
                        case 3:
                            childrect.X = rect.X + rect.Width / 2 + margin;
                            childrect.Y = rect.Y + rect.Height / 2 + margin;
                            break;
                    }
                    break;
                case 6: // 1画面に6枚
                    // For 6 images, two columns and three rows; even children are on the left and
                    // odd children on the right.
                    childrect.Width = rect.Width / 2 - margin * 2;
                    childrect.Height = rect.Height / 3 - margin * 2;
                    switch (child)
                    {
                        case 0:
                            childrect.X = rect.X + margin;
                            childrect.Y = rect.Y + margin;
                            break;
                        case 1:
                            childrect.X = rect.X + rect.Width / 2 + margin;
                            childrect.Y = rect.Y + margin;
                            break;
                        case 2:
                            childrect.X = rect.X + margin;
                            childrect.Y = rect.Y + rect.Height / 3 + margin;
                            break;
                        case 3:
                            childrect.X = rect.X + rect.Width / 2 + margin;
                            childrect.Y = rect.Y + rect.Height / 3 + margin;
                            break;
                        case 4:
                            childrect.X = rect.X + margin;
                            childrect.Y = rect.Y + (2 * rect.Height) / 3 + margin;
                            break;
                        case 5:
                            childrect.X = rect.X + rect.Width / 2 + margin;
                            childrect.Y = rect.Y + (2 * rect.Height) / 3 + margin;
                            break;
                    }
                    break;
                case 8: // 1画面に8枚
                    // For 8 images, two columns and four rows; row k starts k quarters of the
                    // height down.
                    childrect.Width = rect.Width / 2 - margin * 2;
                    childrect.Height = rect.Height / 4 - margin * 2;
                    switch (child)
                    {
                        case 0:
                            childrect.X = rect.X + margin;
                            childrect.Y = rect.Y + margin;
                            break;
                        case 1:
                            childrect.X = rect.X + rect.Width / 2 + margin;
                            childrect.Y = rect.Y + margin;
                            break;
                        case 2:
                            childrect.X = rect.X + margin;
                            childrect.Y = rect.Y + rect.Height / 4 + margin;
                            break;
                        case 3:
                            childrect.X = rect.X + rect.Width / 2 + margin;
                            childrect.Y = rect.Y + rect.Height / 4 + margin;
                            break;
                        case 4:
                            childrect.X = rect.X + margin;
                            childrect.Y = rect.Y + rect.Height / 2 + margin;
                            break;
                        case 5:
                            childrect.X = rect.X + rect.Width / 2 + margin;
                            childrect.Y = rect.Y + rect.Height / 2 + margin;
                            break;
                        case 6:
                            childrect.X = rect.X + margin;
                            childrect.Y = rect.Y + (3 * rect.Height) / 4 + margin;
                            break;
                        case 7:
                            childrect.X = rect.X + rect.Width / 2 + margin;
                            childrect.Y = rect.Y + (3 * rect.Height) / 4 + margin;
                            break;
                    }
                    break;
            }

            return childrect;
        }

        // 画像をビットマップに描画する
        //
        private void DrawImage(Graphics g, RectangleF rect, Bitmap bitmap)
        {
            // アスペクト比を維持してできるだけ大きく表示する
            float ratioW = rect.Width / bitmap.Width;
            // The smaller of the two scale factors keeps the image inside the cell on both axes.
            // Example: a 390 by 290 cell and a 4000 by 3000 image give ratios of 0.0975 and about
            // 0.0967. The smaller one gives about 386.7 by 290.
            float ratioH = rect.Height / bitmap.Height;
            float ratio = Math.Min(ratioW, ratioH);

            RectangleF r = new RectangleF(
                rect.X, 
                rect.Y, 
                bitmap.Width * ratio, 
                bitmap.Height * ratio);

            // 中央配置
            r.X += (rect.Width - r.Width) / 2;
            // Centers the scaled image. In the example above, the leftover width is about 3.3, so
            // the image shifts about 1.67 to the right and not at all down.
            r.Y += (rect.Height - r.Height) / 2;

            g.DrawImage(bitmap, r);
        }

        // 設定ボタンクリック
        //
        private void buttonSetting_Click(object sender, EventArgs e)
        {
			// 設定ダイアログ作成
			Form2 form2 = new Form2();

			// 用紙一覧を作成
			PrinterSettings.PaperSizeCollection PSCollection = printDocument1.PrinterSettings.PaperSizes;
			// The combo lists names in the same order as PSCollection, so the index chosen in the
			// combo later picks the same PaperSize object.
			for (int i = 0; i < PSCollection.Count; i++)
			{
				form2.comboBox1.Items.Add(PSCollection[i].PaperName);
			}
			// If the current paper's name is not in the list, IndexOf gives -1, which leaves the
			// combo empty, and the paper size is then kept when OK is pressed.
			form2.comboBox1.SelectedIndex = 
                form2.comboBox1.Items.IndexOf(printDocument1.DefaultPageSettings.PaperSize.PaperName);

            // Shows the current values in the dialog. A value the dialog cannot show falls back to
            // the default button: auto layout, date and time, and clockwise rotation.
            switch (forceParent)
            {
                case 1:     // 1枚固定
                    form2.radioButton2.Checked = true;
                    break;
                case 2:     // 2枚固定
                    form2.radioButton3.Checked = true;
                    break;
                case 3:     // 3枚固定
                    form2.radioButton4.Checked = true;
                    break;
                case 4:     // 4枚固定
                    form2.radioButton5.Checked = true;
                    break;
                case 6:     // 6枚固定
                    form2.radioButton6.Checked = true;
                    break;
                case 8:     // 8枚固定
                    form2.radioButton7.Checked = true;
                    break;
                default:    // おまかせ
                    form2.radioButton1.Checked = true;
                    break;
            }

            switch (addStamp)
            {
                case 1:     // 日付
                    form2.radioButtonDay.Checked = true;
                    break;
                case 2:     // 無し
                    form2.radioButtonNostamp.Checked = true;
                    break;
                default:    // 日時
                    form2.radioButtonTime.Checked = true;
                    break;
            }

			switch (autoRotate)
			{
				case 1:     // 左回転
                    form2.radioButtonLeft.Checked = true;
					break;
				case 2:	// 背の高いものは注視しない
                    form2.radioButtonNorotate.Checked = true;
					break;
				default:     // 右回転
                    form2.radioButtonRight.Checked = true;
					break;
			}

            // Values change only when OK is pressed. On cancel they stay as they were, but the
            // preview below is still refreshed.
            if (form2.ShowDialog() == DialogResult.OK)
            {
				// 用紙サイズを設定
				if (form2.comboBox1.SelectedIndex >= 0)
					printDocument1.DefaultPageSettings.PaperSize = PSCollection[ form2.comboBox1.SelectedIndex ];

                // 親の枚数
                if (form2.radioButton1.Checked)
                {   // おまかせ
                    // Each branch sets forceParent to a count that GetRectangle can lay out. If no
                    // button is checked, the old value stays.
                    forceParent = 0;
                }
                else if( form2.radioButton2.Checked )
                {   // 1枚固定
                    forceParent = 1;
                }
                else if( form2.radioButton3.Checked )
                {   // 2枚固定
                    forceParent = 2;
                }
                else if( form2.radioButton4.Checked )
                {   // 3枚固定
                    forceParent = 3;
                }
                else if( form2.radioButton5.Checked )
                {   // 4枚固定
                    forceParent = 4;
                }
                else if( form2.radioButton6.Checked )
                {   // 6枚固定
                    forceParent = 6;
                }
                else if ( form2.radioButton7.Checked )
                {   // 8枚固定
                    forceParent = 8;
                }

                // 撮影時刻
                if (form2.radioButtonTime.Checked)
                {   // 日時表示
                    addStamp = 0;
                }
                else if (form2.radioButtonDay.Checked)
                {   // 日付のみ
                    addStamp = 1;
                }
                else if (form2.radioButtonNostamp.Checked)
                {   // 表示しない
                    addStamp = 2;
                }

                // 回転方向
				if (form2.radioButtonRight.Checked)
				{   // 右回転
					autoRotate = 0;	// 右に回転
				}
				else if (form2.radioButtonLeft.Checked)
				{   // 左回転
					autoRotate = 1;	// 左回転
				}
				else if (form2.radioButtonNorotate.Checked)
				{   // 回転しない
					autoRotate = 2;	// 高いものは注視しない
				}
			}
			// A form shown with ShowDialog is not disposed when it closes, so it is disposed here
			// after its controls have been read.
			form2.Dispose();

            // Any change to paper, layout, stamp or rotation shows up only after the preview is
            // redrawn.
            redrawPreview();
        }

        // 印刷プレビュー更新
        //
        private void redrawPreview()
        {
            // 親の数を計算
            switch (listBox1.Items.Count)
            {
                // Automatic layout uses as many cells as there are images, up to 8. Five images
                // use the 6-cell layout because GetRectangle has no 5-cell layout. An empty list,
                // or one with more than 6 images, falls to the default of 8.
                case 1:
                    parentNum = 1;
                    break;
                case 2:
                    parentNum = 2;
                    break;
                case 3:
                    parentNum = 3;
                    break;
                case 4:
                    parentNum = 4;
                    break;
                case 5:
                case 6:
                    parentNum = 6;
                    break;
                default:
                    parentNum = 8;
                    break;
            }
            if (forceParent != 0)
            {
                // A fixed count from the settings overrides the count chosen from the list length.
                parentNum = forceParent;
            }

            // 用紙の向き
            switch (parentNum)
            {
                case 1:
                    // The 1-image and 4-image layouts use landscape paper; every other count uses
                    // portrait.
                    printDocument1.DefaultPageSettings.Landscape = true;
                    break;
                case 4:
                    printDocument1.DefaultPageSettings.Landscape = true;
                    break;
                default:
                    printDocument1.DefaultPageSettings.Landscape = false;
                    break;
            }

            // 現在印刷しているページ
            currentPage = 0;

            // 何ページあるか
            int pageNum = (Math.Max(listBox1.Items.Count - 1, 0) / parentNum) + 1;

            // プレビュー横枚数計算
            printPreviewControl1.Columns = (int)Math.Ceiling(Math.Sqrt(pageNum));
            // Arranges the preview pages in a near-square grid. For example, 10 items at 8 per
            // page give (9 / 8) + 1 = 2 pages, so 2 columns and 1 row. Five pages give 3 columns
            // and 2 rows. An empty list still counts as one page.
            printPreviewControl1.Rows = (int)Math.Ceiling((double)pageNum / printPreviewControl1.Columns);

            // The refresh is deferred to OnIdle, so a burst of list changes causes only one pass
            // through PrintPage.
            needRedraw = true;
        }

        // リストボックスの選択状態が代わったら
        //
        private void listBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // 項目を除外ボタン
            this.buttonDelete.Enabled = (listBox1.SelectedIndex > -1);
            // 項目上移動ボタン
            this.buttonUp.Enabled =
                (listBox1.SelectedItems.Count > 0 && listBox1.Items.IndexOf(listBox1.SelectedItems[0]) > 0);
            // 項目下移動ボタン
            this.buttonDown.Enabled =
                (listBox1.SelectedItems.Count > 0 && listBox1.Items.IndexOf(listBox1.SelectedItems[listBox1.SelectedItems.Count - 1]) < listBox1.Items.Count - 1);
        }

		// 追加ボタンクリック
		private void buttonOpen_Click(object sender, EventArgs e)
		{
			// With Multiselect on, every chosen file goes through AcceptFile in the order the
			// dialog returns them.
			if ( openFileDialog1.ShowDialog() == DialogResult.OK )
			{
				// 選択ファイルを順に処理
				foreach (string key in openFileDialog1.FileNames)
				{
					AcceptFile(key);
				}
			}
		}

		// 除外ボタンクリック
		private void buttonDelete_Click(object sender, EventArgs e)
		{
			// Pressing Delete with nothing selected leaves removed false, so the preview is not
			// redrawn.
			bool removed = false;
			// The selected indices are taken first and removed from the highest down, so no
			// removal shifts an index that is still to be removed.
			int[] selected = new int[this.listBox1.SelectedIndices.Count];
			// Example: with indices 1 and 3 selected, item 3 is removed first and then item 1, so
			// both removals hit the intended items.
			this.listBox1.SelectedIndices.CopyTo(selected, 0);
			for( int i = selected.Length - 1; i > -1; i-- )
			{
				this.listBox1.Items.RemoveAt(selected[i]);
				removed = true;
			}
			if( this.listBox1.Items.Count == 0 )
			{
				// Printing is disabled once the list is empty, the reverse of what AcceptFile
				// does.
				this.buttonPrint.Enabled = false;
			}
			if( removed )
			{	// まとめて削除した場合にのみ更新
				redrawPreview();
			}
		}

		// 上へボタンクリック
		private void buttonUp_Click(object sender, EventArgs e)
		{
			// 複数選択可なので、全部調べる
			if( listBox1.SelectedItems.Count > 0 && listBox1.Items.IndexOf(listBox1.SelectedItems[0]) > 0 )
			{
				// The guard above stops the whole move when the first selected item is already at
				// the top, so a selection never goes past index 0.
				bool moved = false;
				// The selection is copied first: the list does not always carry it along with
				// moved items, so it is set again from the copy after the loop.
				ArrayList selected = new ArrayList(listBox1.SelectedItems);
				// Moves each selected item up one place by moving the item above it down. Going
				// upward keeps a selected block together: for A B C D with C and D selected, C
				// passes B (giving A C B D), then D passes B (giving A C D B).
				for( int i = 1; i < listBox1.Items.Count; i++ )
				{
					if( selected.Contains( listBox1.Items[ i ] ) )
					{
						object temp = listBox1.Items[ i - 1 ];
						listBox1.Items.RemoveAt( i - 1 );
						listBox1.Items.Insert( i, temp );
						moved = true;
					}
				}
				if( moved )
				{	// 何か変わったら更新
					// Selection is restored by comparing values, so any entry equal to a selected
					// path is selected again.
					for( int i = 0; i < listBox1.Items.Count; i++ )
						listBox1.SetSelected( i, selected.Contains( listBox1.Items[ i ] ) );
					// 項目上移動ボタン
					this.buttonUp.Enabled =
						(listBox1.SelectedItems.Count > 0 && listBox1.Items.IndexOf(listBox1.SelectedItems[0]) > 0);
					// 項目下移動ボタン
					this.buttonDown.Enabled =
						(listBox1.SelectedItems.Count > 0 && listBox1.Items.IndexOf(listBox1.SelectedItems[listBox1.SelectedItems.Count - 1]) < listBox1.Items.Count - 1);

					redrawPreview();
				}
			}
		}

		// 下へボタンクリック
		private void buttonDown_Click(object sender, EventArgs e)
		{
			// 複数選択可なので、全部調べる
			if( listBox1.SelectedItems.Count > 0 && listBox1.Items.IndexOf(listBox1.SelectedItems[listBox1.SelectedItems.Count - 1]) < listBox1.Items.Count - 1 )
			{	// 下を選択している場合は後ろから循環させると効率が良い
				// The guard stops the move when the last selected item is already at the bottom.
				bool moved = false;
				ArrayList selected = new ArrayList(listBox1.SelectedItems);
				// The mirror of buttonUp_Click. Working from the bottom up, the item below each
				// selected one moves above it. For A B C D with A and B selected, B passes C
				// (giving A C B D), then A passes C (giving C A B D).
				for( int i = listBox1.Items.Count - 2; i > -1; i-- )
				{
					if( selected.Contains( listBox1.Items[ i ] ) )
					{
						object temp = listBox1.Items[ i + 1 ];
						listBox1.Items.RemoveAt( i + 1 );
						listBox1.Items.Insert( i, temp );
						moved = true;
					}
				}
				if( moved )
				{	// 何か変わったら更新
					for( int i = 0; i < listBox1.Items.Count; i++ )
						listBox1.SetSelected( i, selected.Contains( listBox1.Items[ i ] ) );
					// 項目上移動ボタン
					this.buttonUp.Enabled =
						(listBox1.SelectedItems.Count > 0 && listBox1.Items.IndexOf(listBox1.SelectedItems[0]) > 0);
					// 項目下移動ボタン
					this.buttonDown.Enabled =
						(listBox1.SelectedItems.Count > 0 && listBox1.Items.IndexOf(listBox1.SelectedItems[listBox1.SelectedItems.Count - 1]) < listBox1.Items.Count - 1);

					redrawPreview();
				}
			}
		}

        /// <summary>
        /// The list is owner-drawn to show only the file name, so files with the same name in
        /// different folders look the same here.
        /// </summary>
        private void listBox1_DrawItem(object sender, DrawItemEventArgs e)
        {
            // Index -1 arrives when the list has no items; there is then nothing to draw.
            if (e.Index != -1)
            {
                //塗りつぶされた背景を描画する
                e.DrawBackground();

                //リストボックスの項目の前景色をブラシに選択されているかどうかで変える
                Brush myBrush;
                if ((e.State & DrawItemState.Selected) == DrawItemState.Selected)
                    //選択されているときは、"ハイライトテキスト"
                    myBrush = SystemBrushes.HighlightText;
                else
                    //選択されていないときは、"ウィンドウテキスト"
                    myBrush = SystemBrushes.WindowText;

                //描画する範囲を決定する
                Rectangle textRect =
                    new Rectangle(e.Bounds.X, e.Bounds.Y, e.Bounds.Width, e.Bounds.Height);
                //文字列を描画する
                e.Graphics.DrawString(
                    Path.GetFileName((string)listBox1.Items[e.Index]),
                    e.Font, myBrush, textRect);
                //必要に応じてフォーカス矩形を描画する
                e.DrawFocusRectangle();
            }
        }

        // ホームページボタン
        //
        private void buttonHome_Click(object sender, EventArgs e)
        {
            // Only opens the address; no list or print state is touched.
            Process.Start("http://homepage.example/");
        }

        // リストボックスのキーボードイベント
        //
        private void listBox1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {   // deleteを押したら除外
                // The Delete key reuses the button's handler, so the same descending removal and
                // refresh apply.
                buttonDelete_Click(sender, e);
            }
        }

        /// <summary>
        /// Runs whenever the message queue empties. InvalidatePreview makes the preview control run
        /// a full print pass through PrintPage, starting from the currentPage value that
        /// redrawPreview reset.
        /// </summary>
        private void OnIdle(object s, EventArgs e) {
            if (needRedraw) {
                needRedraw = false;
                printPreviewControl1.InvalidatePreview();
            }
        }

        // 写真の撮影日時を取得する関数
        //
        private string GetPhotoTimeStamp(string filePath, Image img, int mode) {
            // Mode values match addStamp: 0 gives date and time, 1 gives the date only, 2 gives an
            // empty string.
            if (mode == 2) return string.Empty; // 表示しない

            // In .NET custom date formats, "/" is replaced by the current culture's date
            // separator, so the printed separator can differ between machines.
            string format = (mode == 1) ? "yyyy/MM/dd" : "yyyy/MM/dd HH:mm";

            try {
                // EXIF 36867: DateTimeOriginal
                foreach (PropertyItem prop in img.PropertyItems) {
                    // EXIF stores this tag as an ASCII string with a trailing NUL, which is
                    // trimmed before parsing.
                    if (prop.Id == 0x9003 && prop.Value != null) { // 36867
                        string s = Encoding.ASCII.GetString(prop.Value).Trim('\0');
                        DateTime d;
                        if (DateTime.TryParseExact(s, "yyyy:MM:dd HH:mm:ss", CultureInfo.InvariantCulture, DateTimeStyles.None, out d)) {
                            return d.ToString(format);
                        }
                        // A tag that exists but does not parse is printed as it stands, and the
                        // file-time fallback below is skipped.
                        return s; // 解析不可時はそのまま返す
                    }
                }
            } catch { }

            // フォールバック: ファイルの更新日時
            if (File.Exists(filePath)) {
                // Used when the image has no shot-time tag or its properties cannot be read. The
                // file's last-write time may differ from when the photo was taken.
                return File.GetLastWriteTime(filePath).ToString(format);
            }
            // If the file is gone as well, the empty string tells PrintPage to draw no stamp at
            // all.
            return string.Empty;
        }
    }
}
