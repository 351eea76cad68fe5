/*
 * Tests the PrintImage form against the real folder in Folder, which the constructor and Dispose
 * empty before and after each test. Images come from AddImage, whose widths tell the files apart.
 * Printing is checked through kymasf_spool.log, where each copy adds one raster line and one cut
 * line. A renamed SDK config, a moved-aside folder and an update server on port 18080 cover the
 * failure and download paths. Each test first logs in and sets the printer name and id.
 */
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using PosCommons.Model.UserModel;
using PosCommons.UI;
using Xunit;

namespace Tests
{
    /// <summary>图片打印：浏览、打印（ESC 光栅图与切纸）、更新图片</summary>
    [Collection("db")]
    public class PrintImageTests : System.IDisposable
    {
        private const string Folder = "D:/ZyPos/img/Print";

        public PrintImageTests()
        {
            DbServer.Login();
            isPrintParameter.scPrintName = "彩色打印机";
            isPrintParameter.scPrintId = "USB001";
            // Emptying the folder here keeps images from an earlier run from changing the count or
            // order.
            Dispose();
        }

        /// <summary>图片目录是启动所用的目录：测试前后都清空</summary>
        public void Dispose()
        {
            foreach (string f in Directory.GetFiles(Folder)) File.Delete(f);
        }

        private static void AddImage(string name, int width)
        {
            // Height stays at 20 and only width varies, so the shown image's width identifies the
            // file; for example, 30 means c.png.
            using (Bitmap bmp = new Bitmap(width, 20))
            {
                bmp.SetResolution(96, 96);
                bmp.Save(Path.Combine(Folder, name), ImageFormat.Png);
            }
        }

        private static Log.PrintImage Open()
        {
            Log.PrintImage form = new Log.PrintImage();
            form.Show();
            return form;
        }

        [Fact]
        public void ArrowsStepThroughTheImagesAndWrapAround()
        {
            AddImage("a.png", 10);
            AddImage("b.png", 20);
            AddImage("c.png", 30);
            Ui.Run(() =>
            {
                Log.PrintImage form = Open();
                string first = Path.GetFileName(form.imagePath);
                // Which file opens first is not fixed, so the expected width is derived from its
                // name.
                Assert.Equal(first == "a.png" ? 10 : first == "b.png" ? 20 : 30, Ui.Find<PictureBox>(form, "pictureBoxShow").Image.Width);
                PictureBox right = Ui.Find<PictureBox>(form, "pictureBoxRight");
                PictureBox left = Ui.Find<PictureBox>(form, "pictureBoxLeft");
                // With three images, three right clicks return to the first, showing the forward
                // wrap. One left click from there must land on a different file.
                Ui.Click(right);
                Ui.Click(right);
                Ui.Click(right);
                Assert.Equal(first, Path.GetFileName(form.imagePath));
                Ui.Click(left);
                Assert.NotEqual(first, Path.GetFileName(form.imagePath));
                Assert.True(Ui.Find<SoundButton>(form, "printBtn").Enabled);
            });
        }

        [Fact]
        public void WithoutImagesPrintIsDisabledAndArrowsSayToUpdate()
        {
            Ui.Run(() =>
            {
                Log.PrintImage form = Open();
                Assert.False(Ui.Find<SoundButton>(form, "printBtn").Enabled);
                Ui.Click(Ui.Find<PictureBox>(form, "pictureBoxLeft"));
                // The arrows report missing images through TipsDialog rather than through a
                // Form_Alert.
                Assert.Equal("未找到图片，请点击【更新图片】！", TipsDialog.dialog.Controls.Find("lblMsg", true)[0].Text);
            });
        }

        [Fact]
        public void OpensWhenTheImageFolderIsMissingAndCreatesIt()
        {
            // The folder is moved aside so the form starts without it. The finally block removes
            // whatever the form created and moves the original back, even when an assertion fails.
            Ui.Shell("mv 'D:\\ZyPos\\img\\Print' Print.link");
            try
            {
                Ui.Run(() => Assert.False(Ui.Find<SoundButton>(Open(), "printBtn").Enabled));
                Assert.True(Directory.Exists("D:\\ZyPos\\img\\Print"));
            }
            finally
            {
                Ui.Shell("rm -rf 'D:\\ZyPos\\img\\Print'; mv Print.link 'D:\\ZyPos\\img\\Print'");
            }
        }

        [Fact]
        public void PrintSendsEachCopyAsEscRasterFollowedByTheCut()
        {
            AddImage("a.png", 40);
            File.Delete("kymasf_spool.log");
            Ui.Run(() =>
            {
                Log.PrintImage form = Open();
                // Two copies, with the confirmation dialog answered in advance, should give four
                // lines: raster, cut, raster, cut.
                Ui.Find<NumericUpDown>(form, "numericUpDownPrintTimes").Value = 2;
                Ui.WhenOpen<NewMessageDialog>(d => Ui.Click(d.Controls.Find("btnOk", true)[0]));
                Ui.Click(Ui.Find<SoundButton>(form, "printBtn"));
            });
            string[] lines = File.ReadAllLines("kymasf_spool.log");
            Assert.Equal(4, lines.Length);
            Assert.StartsWith("convert_image_esc_print_usb port=\\\\?\\usb#vid_0483&pid_5720", lines[0]);
            // Checks the image size, print size and byte count logged for a 40 by 20 image.
            Assert.EndsWith("image=40x20 print=50x25 bytes=2400", lines[0]);
            Assert.Equal("dual_command_convert_print_usb", lines[1].Split(' ')[0]);
            Assert.EndsWith("bytes=11", lines[1]);
            // The second copy's raster line must be identical to the first.
            Assert.Equal(lines[0], lines[2]);
        }

        [Fact]
        public void PrintStopsWhenTheSdkConfigCannotBeRead()
        {
            AddImage("a.png", 40);
            File.Delete("kymasf_spool.log");
            // Renaming the config makes it unreadable for the form; finally puts it back.
            File.Move("masf_dual_sdk_config", "masf_dual_sdk_config.bak");
            try
            {
                Ui.Run(() =>
                {
                    Log.PrintImage form = Open();
                    Ui.WhenOpen<NewMessageDialog>(d => Ui.Click(d.Controls.Find("btnOk", true)[0]));
                    Ui.Click(Ui.Find<SoundButton>(form, "printBtn"));
                    Assert.Equal("读取本地文件失败,请重新再试一下！", TipsDialog.dialog.Controls.Find("lblMsg", true)[0].Text);
                });
            }
            finally
            {
                File.Move("masf_dual_sdk_config.bak", "masf_dual_sdk_config");
            }
            // A missing spool file means no print call followed the failed read.
            Assert.False(File.Exists("kymasf_spool.log"));
        }

        [Fact]
        public void UpdateDownloadsANewVersionOnceAndRecordsIt()
        {
            // Leaving the using block stops the server.
            using (new WebServer.Program("UpdateServer", 18080))
            {
                // VERSION_LOCAL '0' below VERSION_NEW '1' is the case in which updateImage
                // downloads from FILE_LINK.
                DbServer.Exec("UPDATE ZY_STORE_FILE_LINK SET FILE_LINK = 'http://127.0.0.1:18080/print1.png', VERSION_LOCAL = '0', VERSION_NEW = '1'");
                Ui.Run(() =>
                {
                    Log.PrintImage form = Open();
                    Assert.False(Ui.Find<SoundButton>(form, "printBtn").Enabled);
                    Ui.Click(Ui.Find<SoundButton>(form, "updateImage"));
                    Assert.True(Ui.Find<SoundButton>(form, "printBtn").Enabled);
                    Ui.Click(Ui.Find<PictureBox>(form, "pictureBoxRight"));
                    // Only print1.png is in the folder, so the right arrow wraps onto it. The
                    // width 320 comes from the served file.
                    Assert.Equal(320, Ui.Find<PictureBox>(form, "pictureBoxShow").Image.Width);
                });
                Assert.True(File.Exists(Folder + "/print1.png"));
                // Exactly one FILE_TYPE '4' row must now record version 1 locally.
                Assert.Equal(1, DbServer.Count("SELECT COUNT(1) FROM ZY_STORE_FILE_LINK WHERE FILE_TYPE = '4' AND VERSION_LOCAL = '1'"));

                File.Delete(Folder + "/print1.png");
                // With the versions now equal, a second update downloads nothing, even though the
                // file was deleted.
                Ui.Run(() => Ui.Click(Ui.Find<SoundButton>(Open(), "updateImage")));
                Assert.False(File.Exists(Folder + "/print1.png"));
            }
        }
    }
}
