namespace DOCCAMERAOCXLib
{
    using System;
    using System.Drawing;
    using System.Drawing.Imaging;
    using System.IO;
    using System.Linq;
    using System.Net;
    using System.Threading;
    using System.Threading.Tasks;
    using BitMiracle.LibTiff.Classic;
    using PdfSharp.Pdf.IO;
    using Xunit;

    public class CameraTests
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so every test writes into its own GUID-named
        /// folder under the temp path.
        /// </summary>
        readonly string dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString())).FullName;

        /// <summary>
        /// Casting the proxy to the interface routes each call through DoccameraOcx.Invoke, which
        /// dispatches by DispId.
        /// </summary>
        static _DDoccameraOcx Camera(string picture = null) => (_DDoccameraOcx)new DoccameraOcx(picture).GetTransparentProxy();

        /// <summary>
        /// Captures come out at exactly width by height until rotation, area or zoom change them;
        /// DPI stays at the default 200 unless a test sets it.
        /// </summary>
        _DDoccameraOcx Playing(Color color, int width = 40, int height = 30)
        {
            var file = Path.Combine(dir, "picture.png");
            using (var img = new Bitmap(width, height))
            {
                using (var g = Graphics.FromImage(img)) g.Clear(color);
                img.Save(file, ImageFormat.Png);
            }
            var camera = Camera(file);
            camera.bStartPlay();
            return camera;
        }

        /// <summary>
        /// The bytes are read first, so the Bitmap holds no handle on the file that later steps
        /// rewrite or delete.
        /// </summary>
        Bitmap Open(string name) => new Bitmap(new MemoryStream(File.ReadAllBytes(Path.Combine(dir, name))));

        [Fact]
        public void Preview_gates_captures()
        {
            var camera = Camera();
            // Before bStartPlay, Frame throws, and Invoke turns that into false for a bool member.
            Assert.False(camera.bSaveJPG(dir, "a.jpg"));
            Assert.False(camera.bPausePlay());
            Assert.True(camera.bStartPlay());
            Assert.True(camera.bPausePlay());
            Assert.True(camera.bSaveJPG(dir, "a.jpg"));
            Assert.True(camera.bStopPlay());
            Assert.False(camera.bStopPlay());
            Assert.False(camera.bSaveJPG(dir, "b.jpg"));
        }

        [Fact]
        public void Captures_have_the_format_asked_for_and_the_DPI()
        {
            var camera = Playing(Color.FromArgb(200, 40, 90));
            camera.vSetDPI(300, 150);
            int x = 0, y = 0;
            camera.vGetDPI(ref x, ref y);
            Assert.Equal(new[] { 300, 150 }, new[] { x, y });
            Assert.True(camera.bSaveBMP(dir, "a.bmp") && camera.bSaveJPG(dir, "a.jpg") && camera.bSavePNG(dir, "a.png") && camera.bSaveGray(dir, "g.png"));
            Assert.Equal(new[] { ImageFormat.Bmp, ImageFormat.Jpeg, ImageFormat.Png }, new[] { "a.bmp", "a.jpg", "a.png" }.Select(n => Open(n).RawFormat));
            // Encode patches the DPI into JPEG and PNG headers, so both must read back 300 by 150
            // after rounding.
            foreach (var name in new[] { "a.jpg", "a.png" })
                Assert.Equal(new[] { 300, 150 }, new[] { Open(name).HorizontalResolution, Open(name).VerticalResolution }.Select(d => (int)Math.Round(d)));
            // (int)(200*0.299 + 40*0.587 + 90*0.114) = (int)93.54 = 93.
            var gray = Open("g.png").GetPixel(5, 5);
            Assert.True(gray.R == gray.G && gray.G == gray.B && gray.R == 93);
        }

        [Fact]
        public void Rotation_area_and_zoom_shape_the_frame()
        {
            var camera = Playing(Color.Blue);
            camera.vSetRotate(1);
            camera.bSavePNG(dir, "r.png");
            // Rotate 1 is RotateFlipType.Rotate90FlipNone, so 40 by 30 becomes 30 by 40.
            Assert.Equal(new Size(30, 40), Open("r.png").Size);
            // The area is 20 by 10 pixels of the turned picture, and zoom 1.5 makes it 30 by 15.
            Assert.True(camera.bSetImageArea(2, 4, 22, 14));
            Assert.True(camera.bSetIamgeXYZoom(1.5f));
            camera.bSavePNG(dir, "z.png");
            Assert.Equal(new Size(30, 15), Open("z.png").Size);
            // This is refused because x2 is not greater than x1 and the four values are not all
            // zero; all zeros would reset the area to the whole picture.
            Assert.False(camera.bSetImageArea(5, 5, 5, 9));
            Assert.False(camera.bSetIamgeXYZoom(0));
        }

        [Fact]
        public void Watermark_is_drawn_at_its_position()
        {
            var camera = Playing(Color.White, 200, 100);
            camera.vSetWaterPrint(1, "WWWW", 0);
            // FromWin32 reads 0xFF as a COLORREF, whose low byte is red.
            camera.vSetWaterPrintFontColor(0xFF);
            camera.vSetWaterPrintPos(100, 50);
            camera.bSavePNG(dir, "w.png");
            var img = Open("w.png");
            // This is true when any pixel in the 100 by 50 box from (x0, y0) is exactly red, so
            // the text must appear at its position and not at the top left.
            Func<int, int, bool> red = (x0, y0) => Enumerable.Range(x0, 100).Any(x => Enumerable.Range(y0, 50).Any(y => img.GetPixel(x, y).ToArgb() == Color.Red.ToArgb()));
            Assert.True(red(100, 50));
            Assert.False(red(0, 0));
        }

        [Fact]
        public void Base64_and_AutoScan_give_the_type_asked_for()
        {
            var camera = Playing(Color.Green);
            // There is one expected Base64 start per type, in Scan's order: 0 BMP, 1 JPG, 2 PNG, 3
            // TIF.
            var heads = new[] { "Qk", "/9j/", "iVBORw0KGgo", "SUkq" };
            for (short type = 0; type < 4; type++)
            {
                Assert.StartsWith(heads[type], camera.sGetImageBase64(type));
                // The name has no extension; the format comes from the type alone.
                camera.AutoScan(type, dir, "scan" + type);
                Assert.StartsWith(heads[type], Convert.ToBase64String(File.ReadAllBytes(Path.Combine(dir, "scan" + type))));
            }
            Assert.StartsWith("/9j/", camera.sGetBase64());
            camera.bStopPlay();
            // With preview stopped, Frame throws inside sGetImageBase64, and Invoke returns an
            // empty string for a string member.
            Assert.Equal("", camera.sGetBase64());
            // AutoScan returns void, so Invoke has no default result and hands back the inner
            // exception, which the proxy throws.
            Assert.Throws<InvalidOperationException>(() => camera.AutoScan(1, dir, "none.jpg"));
        }

        [Fact]
        public void TIF_pages_are_black_and_white_by_the_threshold()
        {
            var camera = Playing(Color.FromArgb(160, 160, 160));
            // The first call finds no m.tif and creates it; the second finds it and, with the flag
            // set, appends a second page.
            Assert.True(camera.bSaveTIFEx(dir, "m.tif", 1) && camera.bSaveTIFEx(dir, "m.tif", 1));
            // SetDirectory(1) moves to the second page, which must also be one bit per sample.
            using (var tif = Tiff.Open(Path.Combine(dir, "m.tif"), "r"))
                Assert.Equal(new[] { 2, 1 }, new[] { tif.NumberOfDirectories(), tif.SetDirectory(1) ? tif.GetField(TiffTag.BITSPERSAMPLE)[0].ToInt() : 0 });
            // 160*(0.299+0.587+0.114) = 160, which reaches the default threshold of 128, so the
            // pixel is white.
            Assert.Equal(Color.White.ToArgb(), Open("m.tif").GetPixel(3, 3).ToArgb());
            // A threshold of 200 puts the same 160 below it, so the page is black.
            camera.vSetTIFPara(0.299f, 0.587f, 0.114f, 200);
            Assert.True(camera.bSaveTIF(dir, "b.tif"));
            Assert.Equal(Color.Black.ToArgb(), Open("b.tif").GetPixel(3, 3).ToArgb());
        }

        [Fact]
        public void PDF_gets_a_page_a_call()
        {
            var camera = Playing(Color.Orange);
            // Without bSavePDFStart, pdf is null, Save throws and Invoke gives false.
            Assert.False(camera.bSavePDFEnd());
            Assert.True(camera.bSavePDFStart(dir, "d.pdf") && camera.bSavePDFColorPage() && camera.bSavePDFBWPage() && camera.bSavePDFEnd());
            Assert.Equal(2, PdfReader.Open(Path.Combine(dir, "d.pdf"), PdfDocumentOpenMode.Import).PageCount);
        }

        [Fact]
        public void Files_are_copied_renamed_moved_turned_and_deleted()
        {
            var camera = Playing(Color.Gray);
            camera.bSaveJPG(dir, "a.jpg");
            string a = Path.Combine(dir, "a.jpg"), b = Path.Combine(dir, "b.jpg"), sub = Path.Combine(dir, "x", "y");
            Assert.True(camera.bCopyFile(b, a) && camera.bReNameFile(Path.Combine(dir, "c.jpg"), b));
            // Folder x/y does not exist yet, so File.Move throws and the call gives false.
            Assert.False(camera.bMoveFile(Path.Combine(sub, "c.jpg"), Path.Combine(dir, "c.jpg")));
            Assert.True(camera.bCreateDir(sub) && camera.bDispPath(sub) && camera.bMoveFile(Path.Combine(sub, "c.jpg"), Path.Combine(dir, "c.jpg")));
            Assert.True(camera.bRotateJpgImage(a, 1));
            Assert.Equal(new Size(30, 40), Open("a.jpg").Size);
            Assert.True(camera.bDeleteFile(a) && camera.bDeleteFileForever(Path.Combine(sub, "c.jpg")));
            // a.jpg is deleted, and b.jpg became c.jpg, which was moved and deleted, so no JPEG is
            // left.
            Assert.Empty(Directory.GetFiles(dir, "*.jpg", SearchOption.AllDirectories));
        }

        [Fact]
        public async Task Upload_posts_the_file_and_answers_the_reply()
        {
            var file = Path.Combine(dir, "up.txt");
            File.WriteAllText(file, "page one");
            var port = 40123;
            var server = new HttpListener();
            server.Prefixes.Add($"http://127.0.0.1:{port}/");
            server.Start();
            // This serves exactly one request, returning the uploaded body and replying with the
            // request path.
            var received = Task.Run(() =>
            {
                var context = server.GetContext();
                var body = new StreamReader(context.Request.InputStream).ReadToEnd();
                using (var writer = new StreamWriter(context.Response.OutputStream)) writer.Write("stored " + context.Request.Url.AbsolutePath);
                return body;
            });
            Assert.Equal("stored /scans", Camera().sUpLoadImageEx2(file, "127.0.0.1", (short)port, "scans", false, false));
            // WebClient.UploadFile sends multipart form data, so the body holds the text among
            // part headers, hence Contains.
            Assert.Contains("page one", await received);
            server.Stop();
            // With the listener stopped the upload throws, and Invoke returns false.
            Assert.False(Camera().bUpLoadImage(file, "127.0.0.1", (short)port, "scans"));
        }

        [Fact]
        public void Barcode_is_read_from_a_file_and_from_the_frame()
        {
            var file = Path.Combine(dir, "qr.png");
            new ZXing.BarcodeWriter { Format = ZXing.BarcodeFormat.QR_CODE, Options = { Width = 200, Height = 200 } }.Write("DOC-42").Save(file, ImageFormat.Png);
            var camera = Camera(file);
            // sGetBarCode reads the file without preview; sGetBarCodeOnline reads the current
            // frame and needs it.
            Assert.Equal("DOC-42", camera.sGetBarCode(file));
            camera.bStartPlay();
            Assert.Equal("DOC-42", camera.sGetBarCodeOnline());
            // A blank frame holds no code, so the decoder's null result becomes an empty string.
            Assert.Equal("", Playing(Color.White).sGetBarCodeOnline());
        }

        [Fact]
        public void OCR_reads_the_words_in_a_picture()
        {
            var file = Path.Combine(dir, "words.png");
            using (var img = new Bitmap(600, 120))
            {
                using (var g = Graphics.FromImage(img))
                {
                    g.Clear(Color.White);
                    g.DrawString("Camera page", new Font(FontFamily.GenericSansSerif, 40), Brushes.Black, 10, 20);
                }
                img.Save(file, ImageFormat.Png);
            }
            var camera = Camera();
            Assert.Contains("Camera page", camera.sOCRImageToString(file, 0));
            // File type 0 means .txt; tesseract writes it beside a temp file, and bOCRImage copies
            // it to words.txt.
            Assert.True(camera.bOCRImage(file, 0, 0, Path.Combine(dir, "words.txt")));
            Assert.Contains("Camera page", File.ReadAllText(Path.Combine(dir, "words.txt")));
        }

        [Fact]
        public void Recording_writes_an_AVI()
        {
            var camera = Playing(Color.Purple, 64, 48);
            var avi = Path.Combine(dir, "v.avi");
            Assert.True(camera.bStartRec(avi));
            // The feeder pipes a JPEG to ffmpeg about every 200 ms, so this gives roughly five
            // frames.
            Thread.Sleep(1000);
            // bStopRec is true only when ffmpeg exits with 0 after its input is closed.
            Assert.True(camera.bStopRec());
            // The first 12 bytes must be RIFF, four size bytes, then "AVI ".
            Assert.Matches("^RIFF....AVI ", System.Text.Encoding.ASCII.GetString(File.ReadAllBytes(avi), 0, 12));
        }
    }
}
