/*
 * Lets a user step through the image files under a source folder and write each one, turned a
 * quarter turn either way, as a JPEG into a destination folder. Start fills src_file_list with the
 * .jpg, .jpeg, .png, .gif and .bmp files found in the whole folder tree and sets src_file_list_pos
 * to 0. The button handlers then read and advance that shared position. The two rotate helpers do
 * the OpenCV work, preview the result and advance the position themselves. Past the last file they
 * return the form to its idle state and may save settings and exit. Folder paths and the auto-end
 * flag persist through application settings, loaded on Load and written by AppSave.
 */
namespace RollPicture
{
    using OpenCvSharp;
    using OpenCvSharp.Extensions;
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    public partial class RollPictureForm : Form
    {
        /// <summary>
        /// Builds the controls; the initial button states are set later in RollPictureForm_Load.
        /// </summary>
        public RollPictureForm()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Restores the two folder paths and the auto-end flag saved by AppSave, then puts the form
        /// in its idle state. Every image action stays disabled until Start has built a file list,
        /// so no handler can index an empty src_file_list.
        /// </summary>
        private void RollPictureForm_Load(object sender, EventArgs e)
        {
            this.SrcTextBox.Text = Properties.Settings.Default.SrcText;
            this.DesTextBox.Text = Properties.Settings.Default.DesText;
            this.AutoEndCheckBox.Checked = Properties.Settings.Default.AutoEndCheck;

            this.LeftButton.Enabled = false;
            this.LeftSkipButton.Enabled = false;
            this.SkipButton.Enabled = false;
            this.RightSkipButton.Enabled = false;
            this.RightButton.Enabled = false;
            this.LeftRightButton.Enabled = false;
            this.RightLeftButton.Enabled = false;
            this.LeftRightRepButton.Enabled = false;
            this.RightLeftRepButton.Enabled = false;
            this.LeftRepButton.Enabled = false;
            this.RightRepButton.Enabled = false;
            this.StartButton.Enabled = true;
        }

        /// <summary>
        /// Saves settings first because Environment.Exit(0) ends the whole process right here.
        /// </summary>
        private void RollPictureForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            this.AppSave();
            System.Environment.Exit(0);
        }

        /// <summary>
        /// Copies the current field values into Properties.Settings.Default and persists them with
        /// Save; every Environment.Exit call in this form is preceded by a call to this method.
        /// </summary>
        private void AppSave()
        {
            Properties.Settings.Default.SrcText = this.SrcTextBox.Text;
            Properties.Settings.Default.DesText = this.DesTextBox.Text;
            Properties.Settings.Default.AutoEndCheck = this.AutoEndCheckBox.Checked;
            Properties.Settings.Default.Save();
        }

        /// <summary>
        /// Accepts a drop only when it carries file paths. If several items are dropped, only the
        /// first path is taken and stored as is, so a dropped file rather than a folder fails the
        /// Directory.Exists check at Start.
        /// </summary>
        private void SrcTextBox_DragDrop(object sender, DragEventArgs e)
        {
            if (!(e.Data.GetDataPresent(DataFormats.FileDrop)))
            {
                return;
            }

            string[] paths = (string[])e.Data.GetData(DataFormats.FileDrop, false);
            this.SrcTextBox.Text = paths[0];
        }

        /// <summary>
        /// Offers every effect for any data dragged in; the data type is checked only at drop time.
        /// </summary>
        private void SrcTextBox_DragEnter(object sender, DragEventArgs e)
        {
            e.Effect = DragDropEffects.All;
        }

        /// <summary>
        /// Same handling as the source box, applied to the destination folder.
        /// </summary>
        private void DesTextBox_DragDrop(object sender, DragEventArgs e)
        {
            if (!(e.Data.GetDataPresent(DataFormats.FileDrop)))
            {
                return;
            }

            string[] paths = (string[])e.Data.GetData(DataFormats.FileDrop, false);
            this.DesTextBox.Text = paths[0];
        }

        private void DesTextBox_DragEnter(object sender, DragEventArgs e)
        {
            e.Effect = DragDropEffects.All;
        }

        /// <summary>
        /// Validates both folders, collects the images, shows the first one and switches the form
        /// into its working state.
        /// </summary>
        private void StartButton_Click(object sender, EventArgs e)
        {
            if (!(System.IO.Directory.Exists(this.SrcTextBox.Text)))
            {
                System.Windows.Forms.MessageBox.Show("変換元フォルダは存在しません。");
                return;
            }
            if (!(System.IO.Directory.Exists(this.DesTextBox.Text)))
            {
                System.Windows.Forms.MessageBox.Show("変換先フォルダは存在しません。");
                return;
            }

            // Searches every subfolder too, so the list holds files from the whole tree in the
            // order GetFiles returns them.
            string[] full_path_list = System.IO.Directory.GetFiles(this.SrcTextBox.Text, "*", System.IO.SearchOption.AllDirectories);
            this.src_file_list.Clear();

            foreach (string full_path in full_path_list)
            {
                // Lower-casing makes the match case-insensitive: "Scan.JPG" yields ".jpg" and is
                // kept, while a ".tif" file is left out.
                string extension = System.IO.Path.GetExtension(full_path).ToLowerInvariant();
                if ((extension == ".jpg") || (extension == ".jpeg") ||
                    (extension == ".png") || (extension == ".gif") ||
                    (extension == ".bmp"))
                {
                    this.src_file_list.Add(full_path);
                }
            }

            // With no matching images the method returns without a message, and the action buttons
            // stay disabled.
            if (this.src_file_list.Count == 0)
            {
                return;
            }

            // Position 0 is the image on screen; the handlers below work on
            // src_file_list[src_file_list_pos].
            this.src_file_list_pos = 0;
            // Because WaitOnLoad is set on the picture box, this file is loaded synchronously
            // here.
            this.MainPictureBox.ImageLocation = this.src_file_list[0];

            this.LeftButton.Enabled = true;
            this.LeftSkipButton.Enabled = true;
            this.SkipButton.Enabled = true;
            this.RightSkipButton.Enabled = true;
            this.RightButton.Enabled = true;
            this.LeftRightButton.Enabled = true;
            this.RightLeftButton.Enabled = true;
            this.LeftRightRepButton.Enabled = true;
            this.RightLeftRepButton.Enabled = true;
            this.LeftRepButton.Enabled = true;
            this.RightRepButton.Enabled = true;
            this.StartButton.Enabled = false;
        }

        /// <summary>
        /// Rotates the shown image counterclockwise and saves it; the helper itself moves on to the
        /// next file.
        /// </summary>
        private void LeftButton_Click(object sender, EventArgs e)
        {
            this.LeftRotateAndSaveImage(this.src_file_list[this.src_file_list_pos]);
        }

        private void LeftSkipButton_Click(object sender, EventArgs e)
        {
            this.LeftRotateAndSaveImage(this.src_file_list[this.src_file_list_pos]);
            ++this.src_file_list_pos;
            if (this.src_file_list.Count > this.src_file_list_pos)
            {
                this.MainPictureBox.ImageLocation = this.src_file_list[this.src_file_list_pos];
            }
            else
            {
                // Past the last file the form goes back to idle, with only Start enabled, so a new
                // run can begin.
                this.LeftButton.Enabled = false;
                this.LeftSkipButton.Enabled = false;
                this.SkipButton.Enabled = false;
                this.RightSkipButton.Enabled = false;
                this.RightButton.Enabled = false;
                this.LeftRightButton.Enabled = false;
                this.RightLeftButton.Enabled = false;
                this.LeftRightRepButton.Enabled = false;
                this.RightLeftRepButton.Enabled = false;
                this.LeftRepButton.Enabled = false;
                this.RightRepButton.Enabled = false;
                this.StartButton.Enabled = true;

                // With auto-end checked, settings are saved and the process exits once the list is
                // finished.
                if (this.AutoEndCheckBox.Checked)
                {
                    this.AppSave();
                    System.Environment.Exit(0);
                }
            }
        }

        /// <summary>
        /// Moves to the next file without writing anything for the current one.
        /// </summary>
        private void SkipButton_Click(object sender, EventArgs e)
        {
            ++this.src_file_list_pos;
            // Count greater than position means an entry remains; for example, with 5 files,
            // moving from index 4 to 5 falls into the else branch.
            if (this.src_file_list.Count > this.src_file_list_pos)
            {
                this.MainPictureBox.ImageLocation = this.src_file_list[this.src_file_list_pos];
            }
            else
            {
                this.LeftButton.Enabled = false;
                this.LeftSkipButton.Enabled = false;
                this.SkipButton.Enabled = false;
                this.RightSkipButton.Enabled = false;
                this.RightButton.Enabled = false;
                this.LeftRightButton.Enabled = false;
                this.RightLeftButton.Enabled = false;
                this.LeftRightRepButton.Enabled = false;
                this.RightLeftRepButton.Enabled = false;
                this.LeftRepButton.Enabled = false;
                this.RightRepButton.Enabled = false;
                this.StartButton.Enabled = true;

                if (this.AutoEndCheckBox.Checked)
                {
                    this.AppSave();
                    System.Environment.Exit(0);
                }
            }
        }

        private void RightSkipButton_Click(object sender, EventArgs e)
        {
            this.RightRotateAndSaveImage(this.src_file_list[this.src_file_list_pos]);
            ++this.src_file_list_pos;
            if (this.src_file_list.Count > this.src_file_list_pos)
            {
                this.MainPictureBox.ImageLocation = this.src_file_list[this.src_file_list_pos];
            }
            else
            {
                this.LeftButton.Enabled = false;
                this.LeftSkipButton.Enabled = false;
                this.SkipButton.Enabled = false;
                this.RightSkipButton.Enabled = false;
                this.RightButton.Enabled = false;
                this.LeftRightButton.Enabled = false;
                this.RightLeftButton.Enabled = false;
                this.LeftRightRepButton.Enabled = false;
                this.RightLeftRepButton.Enabled = false;
                this.LeftRepButton.Enabled = false;
                this.RightRepButton.Enabled = false;
                this.StartButton.Enabled = true;

                if (this.AutoEndCheckBox.Checked)
                {
                    this.AppSave();
                    System.Environment.Exit(0);
                }
            }
        }

        /// <summary>
        /// Clockwise counterpart of LeftButton_Click.
        /// </summary>
        private void RightButton_Click(object sender, EventArgs e)
        {
            this.RightRotateAndSaveImage(this.src_file_list[this.src_file_list_pos]);
        }

        /// <summary>
        /// The helper advances the position, so the second call works on the following file. The
        /// current image is turned counterclockwise and the next one clockwise.
        /// </summary>
        private void LeftRightButton_Click(object sender, EventArgs e)
        {
            this.LeftRotateAndSaveImage(this.src_file_list[this.src_file_list_pos]);
            // Guards the index after the advance; past the end, the helper has already reset the
            // buttons.
            if (this.src_file_list_pos < this.src_file_list.Count)
            {
                this.RightRotateAndSaveImage(this.src_file_list[this.src_file_list_pos]);
            }
        }

        /// <summary>
        /// Mirror of LeftRightButton_Click: the current image is turned clockwise and the following
        /// image counterclockwise.
        /// </summary>
        private void RightLeftButton_Click(object sender, EventArgs e)
        {
            this.RightRotateAndSaveImage(this.src_file_list[this.src_file_list_pos]);
            if (this.src_file_list_pos < this.src_file_list.Count)
            {
                this.LeftRotateAndSaveImage(this.src_file_list[this.src_file_list_pos]);
            }
        }

        /// <summary>
        /// Processes every remaining file in pairs from the current position, alternating
        /// counterclockwise and clockwise. For example, starting at position 1 with 6 files,
        /// indexes 1, 3 and 5 turn left and indexes 2 and 4 turn right.
        /// </summary>
        private void LeftRightRepButton_Click(object sender, EventArgs e)
        {
            for (int i = this.src_file_list_pos; i < this.src_file_list.Count; i += 2)
            {
                this.LeftRotateAndSaveImage(this.src_file_list[i]);
                // An odd final file has no partner and gets only the first rotation.
                if ((i + 1) < this.src_file_list.Count)
                {
                    this.RightRotateAndSaveImage(this.src_file_list[i + 1]);
                }
            }
            // The list is finished, so the form returns to idle.
            this.LeftButton.Enabled = false;
            this.LeftSkipButton.Enabled = false;
            this.SkipButton.Enabled = false;
            this.RightSkipButton.Enabled = false;
            this.RightButton.Enabled = false;
            this.LeftRightButton.Enabled = false;
            this.RightLeftButton.Enabled = false;
            this.LeftRightRepButton.Enabled = false;
            this.RightLeftRepButton.Enabled = false;
            this.LeftRepButton.Enabled = false;
            this.RightRepButton.Enabled = false;
            this.StartButton.Enabled = true;

            if (this.AutoEndCheckBox.Checked)
            {
                this.AppSave();
                System.Environment.Exit(0);
            }
        }

        /// <summary>
        /// Same pairing as LeftRightRepButton_Click, with the two directions swapped.
        /// </summary>
        private void RightLeftRepButton_Click(object sender, EventArgs e)
        {
            for (int i = this.src_file_list_pos; i < this.src_file_list.Count; i += 2)
            {
                this.RightRotateAndSaveImage(this.src_file_list[i]);
                if ((i + 1) < this.src_file_list.Count)
                {
                    this.LeftRotateAndSaveImage(this.src_file_list[i + 1]);
                }
            }
            this.LeftButton.Enabled = false;
            this.LeftSkipButton.Enabled = false;
            this.SkipButton.Enabled = false;
            this.RightSkipButton.Enabled = false;
            this.RightButton.Enabled = false;
            this.LeftRightButton.Enabled = false;
            this.RightLeftButton.Enabled = false;
            this.LeftRightRepButton.Enabled = false;
            this.RightLeftRepButton.Enabled = false;
            this.LeftRepButton.Enabled = false;
            this.RightRepButton.Enabled = false;
            this.StartButton.Enabled = true;

            if (this.AutoEndCheckBox.Checked)
            {
                this.AppSave();
                System.Environment.Exit(0);
            }
        }

        /// <summary>
        /// Turns every file from the current position to the end counterclockwise.
        /// </summary>
        private void LeftRepButton_Click(object sender, EventArgs e)
        {
            for (int i = this.src_file_list_pos; i < this.src_file_list.Count; ++i)
            {
                this.LeftRotateAndSaveImage(this.src_file_list[i]);
            }
            this.LeftButton.Enabled = false;
            this.LeftSkipButton.Enabled = false;
            this.SkipButton.Enabled = false;
            this.RightSkipButton.Enabled = false;
            this.RightButton.Enabled = false;
            this.LeftRightButton.Enabled = false;
            this.RightLeftButton.Enabled = false;
            this.LeftRightRepButton.Enabled = false;
            this.RightLeftRepButton.Enabled = false;
            this.LeftRepButton.Enabled = false;
            this.RightRepButton.Enabled = false;
            this.StartButton.Enabled = true;

            if (this.AutoEndCheckBox.Checked)
            {
                this.AppSave();
                System.Environment.Exit(0);
            }
        }

        /// <summary>
        /// Turns every file from the current position to the end clockwise.
        /// </summary>
        private void RightRepButton_Click(object sender, EventArgs e)
        {
            for (int i = this.src_file_list_pos; i < this.src_file_list.Count; ++i)
            {
                this.RightRotateAndSaveImage(this.src_file_list[i]);
            }
            this.LeftButton.Enabled = false;
            this.LeftSkipButton.Enabled = false;
            this.SkipButton.Enabled = false;
            this.RightSkipButton.Enabled = false;
            this.RightButton.Enabled = false;
            this.LeftRightButton.Enabled = false;
            this.RightLeftButton.Enabled = false;
            this.LeftRightRepButton.Enabled = false;
            this.RightLeftRepButton.Enabled = false;
            this.LeftRepButton.Enabled = false;
            this.RightRepButton.Enabled = false;
            this.StartButton.Enabled = true;

            if (this.AutoEndCheckBox.Checked)
            {
                this.AppSave();
                System.Environment.Exit(0);
            }
        }

        /// <summary>
        /// Writes a clockwise-rotated JPEG copy of full_path into the destination folder and shows
        /// it. It then advances src_file_list_pos and either loads the next file or ends the run.
        /// </summary>
        private void RightRotateAndSaveImage(string full_path)
        {
            // A file removed since Start is skipped without advancing the position.
            if (!(System.IO.File.Exists(full_path)))
            {
                return;
            }

            // The output keeps only the base name and always gets .jpg, so "a.png" becomes "a.jpg"
            // in the destination, and ImWrite picks the JPEG encoder from that extension. Sources
            // that share a base name map to the same output path.
            string dst_path = System.IO.Path.Combine(this.DesTextBox.Text, System.IO.Path.GetFileNameWithoutExtension(full_path) + ".jpg");
            // Color mode loads three channels, so any alpha channel is dropped.
            Mat src_image = Cv2.ImRead(full_path, ImreadModes.Color);
            // Transposing and then mirroring around the vertical axis turns the image 90 degrees
            // clockwise; a 4x3 image becomes 3x4.
            Cv2.Transpose(src_image, src_image);
            Cv2.Flip(src_image, src_image, FlipMode.Y);
            // The preview shows the rotated bitmap before it is written to disk.
            this.MainPictureBox.Image = src_image.ToBitmap();
            Cv2.ImWrite(dst_path, src_image);
            // The Mat is released here; the preview bitmap is a separate object.
            src_image.Dispose();

            // Advancing here is what lets callers such as LeftRightButton_Click act on the next
            // file right after this call.
            ++this.src_file_list_pos;
            if (this.src_file_list.Count > this.src_file_list_pos)
            {
                // The turned preview is released once the next image has replaced it.
                Image turned_image = this.MainPictureBox.Image;
                this.MainPictureBox.ImageLocation = this.src_file_list[this.src_file_list_pos];
                turned_image.Dispose();
            }
            else
            {
                this.LeftButton.Enabled = false;
                this.LeftSkipButton.Enabled = false;
                this.SkipButton.Enabled = false;
                this.RightSkipButton.Enabled = false;
                this.RightButton.Enabled = false;
                this.LeftRightButton.Enabled = false;
                this.RightLeftButton.Enabled = false;
                this.LeftRightRepButton.Enabled = false;
                this.RightLeftRepButton.Enabled = false;
                this.LeftRepButton.Enabled = false;
                this.RightRepButton.Enabled = false;
                this.StartButton.Enabled = true;

                if (this.AutoEndCheckBox.Checked)
                {
                    this.AppSave();
                    System.Environment.Exit(0);
                }
            }
        }

        /// <summary>
        /// Counterclockwise twin of RightRotateAndSaveImage; only the flip axis differs.
        /// </summary>
        private void LeftRotateAndSaveImage(string full_path)
        {
            if (!(System.IO.File.Exists(full_path)))
            {
                return;
            }

            string dst_path = System.IO.Path.Combine(this.DesTextBox.Text, System.IO.Path.GetFileNameWithoutExtension(full_path) + ".jpg");
            Mat src_image = Cv2.ImRead(full_path, ImreadModes.Color);
            Cv2.Transpose(src_image, src_image);
            // Transposing and then flipping around the horizontal axis turns the image 90 degrees
            // counterclockwise.
            Cv2.Flip(src_image, src_image, FlipMode.X);
            this.MainPictureBox.Image = src_image.ToBitmap();
            Cv2.ImWrite(dst_path, src_image);
            src_image.Dispose();

            ++this.src_file_list_pos;
            if (this.src_file_list.Count > this.src_file_list_pos)
            {
                // The turned preview is released once the next image has replaced it.
                Image turned_image = this.MainPictureBox.Image;
                this.MainPictureBox.ImageLocation = this.src_file_list[this.src_file_list_pos];
                turned_image.Dispose();
            }
            else
            {
                this.LeftButton.Enabled = false;
                this.LeftSkipButton.Enabled = false;
                this.SkipButton.Enabled = false;
                this.RightSkipButton.Enabled = false;
                this.RightButton.Enabled = false;
                this.LeftRightButton.Enabled = false;
                this.RightLeftButton.Enabled = false;
                this.LeftRightRepButton.Enabled = false;
                this.RightLeftRepButton.Enabled = false;
                this.LeftRepButton.Enabled = false;
                this.RightRepButton.Enabled = false;
                this.StartButton.Enabled = true;

                if (this.AutoEndCheckBox.Checked)
                {
                    this.AppSave();
                    System.Environment.Exit(0);
                }
            }
        }
    }
}
