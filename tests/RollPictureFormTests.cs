/*
 * Tests the form by giving each test fresh temporary source and destination folders, writing them
 * into the settings before the form is built, and then raising Load. Button clicks and drops are
 * raised through reflection, and private fields such as the buttons, text boxes and src_file_list
 * are read by name. MakeImages writes marked test images. Turns reads the JPEGs the form saved and
 * tells the turn direction from where the mark landed. xUnit builds a new instance for every test,
 * so each test gets its own folders and form, and Dispose removes them.
 */
namespace RollPicture.Tests
{
    using OpenCvSharp;
    using System;
    using System.IO;
    using System.Linq;
    using System.Reflection;
    using System.Windows.Forms;
    using Xunit;

    /// <summary>
    /// Drives the real form: its Load, Click and DragDrop events are raised as Windows Forms raises
    /// them and reach the handlers that InitializeComponent wires. Paths that end in a message box
    /// or Environment.Exit are left out, since they would block or end the test host.
    /// </summary>
    public class RollPictureFormTests : IDisposable
    {
        /// <summary>
        /// These are the eleven buttons that act on the current image. AssertListDone expects all
        /// of them off with Start on, and a successful Start turns all of them on.
        /// </summary>
        private static readonly string[] ActionButtons =
        {
            "LeftButton", "LeftSkipButton", "SkipButton", "RightSkipButton", "RightButton", "LeftRightButton",
            "RightLeftButton", "LeftRightRepButton", "RightLeftRepButton", "LeftRepButton", "RightRepButton",
        };

        /// <summary>
        /// Random names under the temp folder keep each test's files apart. Both folders are
        /// created in the constructor and deleted recursively in Dispose.
        /// </summary>
        private readonly string src = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        private readonly string des = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        private readonly RollPictureForm form;

        public RollPictureFormTests()
        {
            Directory.CreateDirectory(this.src);
            Directory.CreateDirectory(this.des);
            // The settings must be written before the form exists and OnLoad is raised, because
            // loading copies them into the controls.
            Properties.Settings.Default.SrcText = this.src;
            Properties.Settings.Default.DesText = this.des;
            Properties.Settings.Default.AutoEndCheck = false;
            // The test host never runs Main, so the native library is loaded here in the same way,
            // before any Mat is made.
            Program.LoadOpenCv();
            this.form = new RollPictureForm();
            // The form is never shown, so its Load handlers run only when OnLoad is raised by
            // hand.
            this.Raise(this.form, "OnLoad", EventArgs.Empty);
        }

        public void Dispose()
        {
            this.form.Dispose();
            Directory.Delete(this.src, true);
            Directory.Delete(this.des, true);
        }

        [Fact]
        public void LoadRestoresSettingsAndLeavesOnlyStartOn()
        {
            Assert.Equal(this.src, this.Get<TextBox>("SrcTextBox").Text);
            Assert.Equal(this.des, this.Get<TextBox>("DesTextBox").Text);
            // Right after loading there is no list yet, so only Start may be on.
            this.AssertListDone();
            Properties.Settings.Default.AutoEndCheck = true;
            // Raising OnLoad a second time, after the flag changes, shows that loading reads
            // AutoEndCheck into the check box.
            this.Raise(this.form, "OnLoad", EventArgs.Empty);
            Assert.True(this.Get<CheckBox>("AutoEndCheckBox").Checked);
        }

        [Fact]
        public void AppSaveStoresFoldersAndAutoEnd()
        {
            this.Get<TextBox>("SrcTextBox").Text = "/saved/src";
            this.Get<TextBox>("DesTextBox").Text = "/saved/des";
            this.Get<CheckBox>("AutoEndCheckBox").Checked = true;
            typeof(RollPictureForm).GetMethod("AppSave", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(this.form, null);
            // SrcText is blanked in memory and then reloaded, so the asserts see only what AppSave
            // stored, not values still held in memory.
            Properties.Settings.Default.SrcText = "";
            Properties.Settings.Default.Reload();
            Assert.Equal("/saved/src", Properties.Settings.Default.SrcText);
            Assert.Equal("/saved/des", Properties.Settings.Default.DesText);
            Assert.True(Properties.Settings.Default.AutoEndCheck);
        }

        [Theory]
        [InlineData("SrcTextBox")]
        [InlineData("DesTextBox")]
        public void DropPutsFirstPathIntoTextBox(string name)
        {
            TextBox box = this.Get<TextBox>(name);
            // A plain-text drop must leave the box alone. A file drop of two paths puts only the
            // first one in the box.
            this.Drop(box, new DataObject(DataFormats.Text, "/not/a/file/drop"));
            Assert.NotEqual("/not/a/file/drop", box.Text);
            this.Drop(box, new DataObject(DataFormats.FileDrop, new[] { "/dropped/first", "/dropped/second" }));
            Assert.Equal("/dropped/first", box.Text);
        }

        [Fact]
        public void StartFindsImagesInSubfoldersOnly()
        {
            File.WriteAllText(Path.Combine(this.src, "notes.txt"), "not an image");
            // Neither text file is an image, including the one inside a folder named jpg, so Start
            // must find nothing and leave the buttons as they were after loading.
            Directory.CreateDirectory(Path.Combine(this.src, "jpg"));
            File.WriteAllText(Path.Combine(this.src, "jpg", "notes.txt"), "not an image");
            this.Click("StartButton");
            this.AssertListDone();

            // These cover a nested folder, three formats and an upper-case extension. Both sides
            // are sorted because the test does not fix the order of the list.
            string[] images = this.MakeImages("a.png", "sub/b.bmp", "sub/c.jpg", "D.PNG");
            this.Click("StartButton");
            Assert.Equal(images.OrderBy(x => x), this.List().OrderBy(x => x));
            Assert.Equal(this.List()[0], this.Get<PictureBox>("MainPictureBox").ImageLocation);
            Assert.False(this.Get<Button>("StartButton").Enabled);
            Assert.All(ActionButtons, name => Assert.True(this.Get<Button>(name).Enabled));
        }

        [Fact]
        public void RightAndLeftTurnSaveJpegAndMoveOn()
        {
            // Start here is a.png then b.png: Right saves a turned clockwise and shows b, and Left
            // saves b turned counterclockwise, which ends the list.
            this.Start("a.png", "b.png");
            this.Click("RightButton");
            Assert.Equal(this.List()[1], this.Get<PictureBox>("MainPictureBox").ImageLocation);
            this.Click("LeftButton");
            Assert.Equal(new[] { "cw", "ccw" }, this.Turns());
            this.AssertListDone();
            // Start again builds the list anew and starts over at the first image.
            this.Click("StartButton");
            Assert.Equal(2, this.List().Length);
            Assert.Equal(this.List()[0], this.Get<PictureBox>("MainPictureBox").ImageLocation);
        }

        [Fact]
        public void TurnAndSkipSavesOneAndSkipsTheNext()
        {
            this.Start("a.png", "b.png", "c.png", "d.png");
            // LeftSkip saves image 0 turned counterclockwise and passes over image 1, so image 2
            // is shown next.
            this.Click("LeftSkipButton");
            Assert.Equal(this.List()[2], this.Get<PictureBox>("MainPictureBox").ImageLocation);
            this.Click("RightSkipButton");
            Assert.Equal(new[] { "ccw", null, "cw", null }, this.Turns());
            this.AssertListDone();
        }

        [Fact]
        public void SkipWritesNothingAndMovesOn()
        {
            this.Start("a.png", "b.png");
            this.Click("SkipButton");
            Assert.Equal(this.List()[1], this.Get<PictureBox>("MainPictureBox").ImageLocation);
            Assert.Empty(Directory.GetFiles(this.des));
        }

        [Fact]
        public void PairsTurnTwoImagesOppositeWays()
        {
            // With five images, LeftRight turns a and b, RightLeft turns c and d, and the last
            // LeftRight has only e left to turn.
            this.Start("a.png", "b.png", "c.png", "d.png", "e.png");
            this.Click("LeftRightButton");
            this.Click("RightLeftButton");
            // On the last image a pair turns only that one and ends the list.
            this.Click("LeftRightButton");
            Assert.Equal(new[] { "ccw", "cw", "cw", "ccw", "ccw" }, this.Turns());
            this.AssertListDone();
        }

        [Theory]
        [InlineData("LeftRightRepButton", "ccw", "cw", "ccw")]
        [InlineData("RightLeftRepButton", "cw", "ccw", "cw")]
        [InlineData("LeftRepButton", "ccw", "ccw", "ccw")]
        [InlineData("RightRepButton", "cw", "cw", "cw")]
        public void RepeatsTurnAllTheRest(string button, string second, string third, string fourth)
        {
            this.Start("a.png", "b.png", "c.png", "d.png");
            // Skip leaves the first image unsaved, so the expected row starts with null and the
            // repeat button covers b through d.
            this.Click("SkipButton");
            this.Click(button);
            Assert.Equal(new[] { null, second, third, fourth }, this.Turns());
            this.AssertListDone();
        }

        [Fact]
        public void SourceRemovedAfterStartIsPassedOverWithoutMovingOn()
        {
            this.Start("a.png", "b.png");
            // The current source is removed after the list was built. Right then writes nothing,
            // and the same path stays shown.
            File.Delete(this.List()[0]);
            this.Click("RightButton");
            Assert.Empty(Directory.GetFiles(this.des));
            Assert.Equal(this.List()[0], this.Get<PictureBox>("MainPictureBox").ImageLocation);
        }

        private T Get<T>(string name)
        {
            // GetField returns null for a name it does not find, so a renamed control fails here
            // with a NullReferenceException.
            return (T)typeof(RollPictureForm).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(this.form);
        }

        private string[] List()
        {
            // The array is a copy, so later asserts compare against the list as it was at this
            // call.
            return this.Get<System.Collections.Generic.List<string>>("src_file_list").ToArray();
        }

        private void Click(string button)
        {
            this.Raise(this.Get<Button>(button), "OnClick", EventArgs.Empty);
        }

        private void Drop(TextBox box, DataObject data)
        {
            // The pointer position and key state are zero, and every effect is allowed.
            this.Raise(box, "OnDragDrop", new DragEventArgs(data, 0, 0, 0, DragDropEffects.All, DragDropEffects.All));
        }

        /// <summary>
        /// Raises a control's event through its protected On method, as Windows Forms does.
        /// </summary>
        private void Raise(Control control, string method, EventArgs args)
        {
            // A protected On method inherited from Control is found on the runtime type, and
            // invoking it raises the event to the handlers wired in InitializeComponent.
            control.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { args });
        }

        /// <summary>
        /// Writes 20×10 white images with a black 4×4 mark in the top-left corner.
        /// </summary>
        private string[] MakeImages(params string[] names)
        {
            // A Mat with 10 rows and 20 columns is 20 pixels wide and 10 high. The mark covers
            // rows 0 to 3 and columns 0 to 3, and ImWrite picks the format from each file's
            // extension.
            return names.Select(name =>
            {
                string path = Path.Combine(this.src, name);
                Directory.CreateDirectory(Path.GetDirectoryName(path));
                using (Mat image = new Mat(10, 20, MatType.CV_8UC3, Scalar.White))
                {
                    image[new Rect(0, 0, 4, 4)].SetTo(Scalar.Black);
                    Cv2.ImWrite(path, image);
                }
                return path;
            }).ToArray();
        }

        private void Start(params string[] names)
        {
            this.MakeImages(names);
            this.Click("StartButton");
        }

        /// <summary>
        /// For each listed image in order: "cw" or "ccw" as its saved .jpg shows, or null if none.
        /// </summary>
        private string[] Turns()
        {
            return this.List().Select(path =>
            {
                // The saved copy takes the source's base name with a .jpg extension, so a.png is
                // expected as des/a.jpg.
                string saved = Path.Combine(this.des, Path.GetFileNameWithoutExtension(path) + ".jpg");
                if (!File.Exists(saved))
                {
                    return null;
                }
                using (Mat image = Cv2.ImRead(saved, ImreadModes.Grayscale))
                {
                    // A quarter turn swaps the sides, so the 20×10 source must come back 10 wide
                    // and 20 high.
                    Assert.Equal(new Size(10, 20), image.Size());
                    // A clockwise turn puts the top-left mark at the top right, a counterclockwise
                    // one at the bottom left.
                    bool topRight = image.At<byte>(1, 8) < 128;
                    // After a clockwise turn the mark fills rows 0 to 3 and columns 6 to 9, which
                    // holds pixel (1, 8). After a counterclockwise turn it fills rows 16 to 19 and
                    // columns 0 to 3, which holds (18, 1). The threshold of 128 allows for JPEG
                    // blur.
                    bool bottomLeft = image.At<byte>(18, 1) < 128;
                    // Exactly one of the two corners must be dark for the direction to be read.
                    Assert.NotEqual(topRight, bottomLeft);
                    return topRight ? "cw" : "ccw";
                }
            }).ToArray();
        }

        private void AssertListDone()
        {
            Assert.True(this.Get<Button>("StartButton").Enabled);
            Assert.All(ActionButtons, name => Assert.False(this.Get<Button>(name).Enabled));
        }
    }
}
