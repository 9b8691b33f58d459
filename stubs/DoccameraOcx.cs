// Stand-in for the document camera's ActiveX control and for COM, neither of which Linux has.
// GetTransparentProxy() gives a _DDoccameraOcx; each call through it runs the member below that
// carries the same DispId, as IDispatch::Invoke would. The camera is a still picture (the image
// file given to the constructor, or a blank white page of 1600 x 1200); nothing is painted.
namespace DOCCAMERAOCXLib
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Drawing;
    using System.Drawing.Imaging;
    using System.IO;
    using System.Linq;
    using System.Net;
    using System.Reflection;
    using System.Runtime.InteropServices;
    using System.Runtime.Remoting.Messaging;
    using System.Runtime.Remoting.Proxies;
    using System.Threading;
    using System.Threading.Tasks;
    using BitMiracle.LibTiff.Classic;
    using PdfSharp.Drawing;
    using PdfSharp.Pdf;
    using ZXing;

    public class DoccameraOcx : RealProxy
    {
        static readonly Dictionary<int, MethodInfo> Members = typeof(DoccameraOcx)
            .GetMethods(BindingFlags.Instance | BindingFlags.NonPublic)
            .Where(m => m.IsDefined(typeof(DispIdAttribute)))
            .ToDictionary(m => m.GetCustomAttribute<DispIdAttribute>().Value);
        static readonly ImageCodecInfo Jpeg = ImageCodecInfo.GetImageEncoders().First(c => c.FormatID == ImageFormat.Jpeg.Guid);

        readonly string picture;
        bool playing, skew, delHB;
        short rotate, x1, y1, x2, y2, quality = 80, waterFlag, waterTime, waterSize = 20, waterX, waterY;
        int dpiX = 200, dpiY = 200, waterColor;
        float zoom = 1, fR = 0.299f, fG = 0.587f, fB = 0.114f, fWB = 128;
        string waterText, pdfFile;
        PdfDocument pdf;
        Process rec;
        Task feeding;

        public DoccameraOcx(string picture = null) : base(typeof(_DDoccameraOcx)) { this.picture = picture; }

        public override IMessage Invoke(IMessage msg)
        {
            var call = (IMethodCallMessage)msg;
            if (!Members.TryGetValue(call.MethodBase.GetCustomAttribute<DispIdAttribute>().Value, out var member))
                return new ReturnMessage(new COMException("Member not found", unchecked((int)0x80020003)), call);
            var args = call.Args;
            object ret;
            try { ret = member.Invoke(this, args); }
            catch (TargetInvocationException e)
            {
                var type = member.ReturnType;
                if (type == typeof(void)) return new ReturnMessage(e.InnerException, call);
                ret = type == typeof(bool) ? false : type == typeof(string) ? "" : (object)(short)-1;
            }
            return new ReturnMessage(ret, args, args.Length, call.LogicalCallContext, call);
        }

        // The current frame: the picture turned, cut to the image area, zoomed, watermarked, at the DPI.
        Bitmap Frame()
        {
            if (!playing) throw new InvalidOperationException("Preview is not running.");
            using (var img = picture == null ? new Bitmap(1600, 1200) : new Bitmap(picture))
            {
                img.RotateFlip((RotateFlipType)rotate);
                var area = x2 > x1 ? Rectangle.FromLTRB(x1, y1, x2, y2) : new Rectangle(Point.Empty, img.Size);
                var frame = new Bitmap((int)(area.Width * zoom), (int)(area.Height * zoom));
                using (var g = Graphics.FromImage(frame))
                {
                    g.Clear(Color.White);
                    g.DrawImage(img, new Rectangle(Point.Empty, frame.Size), area, GraphicsUnit.Pixel);
                    if (waterFlag != 0)
                        using (var font = new Font(FontFamily.GenericSansSerif, waterSize))
                        using (var brush = new SolidBrush(ColorTranslator.FromWin32(waterColor)))
                            g.DrawString(waterText + (waterTime != 0 ? " " + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") : ""), font, brush, waterX, waterY);
                }
                frame.SetResolution(dpiX, dpiY);
                return frame;
            }
        }

        static int[] Pixels(Bitmap img, int[] px = null)
        {
            var data = img.LockBits(new Rectangle(Point.Empty, img.Size), ImageLockMode.ReadWrite, PixelFormat.Format32bppArgb);
            if (px == null) Marshal.Copy(data.Scan0, px = new int[img.Width * img.Height], 0, px.Length);
            else Marshal.Copy(px, 0, data.Scan0, px.Length);
            img.UnlockBits(data);
            return px;
        }

        // Gray levels, or with bw black and white: white where R*fR + G*fG + B*fB >= fWB.
        Bitmap Levels(Bitmap img, bool bw)
        {
            var px = Pixels(img);
            for (var i = 0; i < px.Length; i++)
            {
                int r = px[i] >> 16 & 255, g = px[i] >> 8 & 255, b = px[i] & 255;
                var level = bw ? (r * fR + g * fG + b * fB >= fWB ? 255 : 0) : (int)(r * 0.299f + g * 0.587f + b * 0.114f);
                px[i] = unchecked((int)0xFF000000) | level * 0x10101;
            }
            Pixels(img, px);
            return img;
        }

        // The image in the format of ext (.bmp, .png, .tif, else JPEG at the image quality), with the
        // DPI put into the BMP, PNG or JPEG header, where libgdiplus writes its own.
        byte[] Encode(Bitmap img, string ext)
        {
            var stream = new MemoryStream();
            using (img)
                if (ext == ".bmp") img.Save(stream, ImageFormat.Bmp);
                else if (ext == ".png") img.Save(stream, ImageFormat.Png);
                else if (ext == ".tif") img.Save(stream, ImageFormat.Tiff);
                else
                {
                    var para = new EncoderParameters();
                    para.Param[0] = new EncoderParameter(System.Drawing.Imaging.Encoder.Quality, (long)quality);
                    img.Save(stream, Jpeg, para);
                }
            var data = stream.ToArray();
            int ppmX = (int)Math.Round(dpiX / 0.0254), ppmY = (int)Math.Round(dpiY / 0.0254);
            if (data[0] == 0xFF)
            {
                data[13] = 1;
                Put(data, 14, dpiX, 2);
                Put(data, 16, dpiY, 2);
            }
            else if (data[0] == 'B')
            {
                BitConverter.GetBytes(ppmX).CopyTo(data, 38);
                BitConverter.GetBytes(ppmY).CopyTo(data, 42);
            }
            else if (data[0] == 0x89)
            {
                var chunk = new byte[21];
                Put(chunk, 0, 9, 4);
                Put(chunk, 4, 0x70485973, 4);
                Put(chunk, 8, ppmX, 4);
                Put(chunk, 12, ppmY, 4);
                chunk[16] = 1;
                var crc = ~0u;
                for (var i = 4; i < 17; i++)
                {
                    crc ^= chunk[i];
                    for (var k = 0; k < 8; k++) crc = (crc & 1) != 0 ? crc >> 1 ^ 0xEDB88320 : crc >> 1;
                }
                Put(chunk, 17, ~crc, 4);
                data = data.Take(33).Concat(chunk).Concat(data.Skip(33)).ToArray();
            }
            return data;
        }

        static void Put(byte[] data, int at, long value, int bytes)
        {
            for (var i = 0; i < bytes; i++) data[at + i] = (byte)(value >> 8 * (bytes - 1 - i));
        }

        bool Save(Bitmap img, string file, string ext)
        {
            File.WriteAllBytes(file, Encode(img, ext));
            return true;
        }

        // A black-and-white page of the frame, the file's only one, or appended to it.
        bool Tif(string file, bool append)
        {
            using (var img = Levels(Frame(), true))
            using (var tif = Tiff.Open(file, append ? "a" : "w"))
            {
                int w = img.Width, h = img.Height;
                var px = Pixels(img);
                tif.SetField(TiffTag.IMAGEWIDTH, w);
                tif.SetField(TiffTag.IMAGELENGTH, h);
                tif.SetField(TiffTag.BITSPERSAMPLE, 1);
                tif.SetField(TiffTag.SAMPLESPERPIXEL, 1);
                tif.SetField(TiffTag.PHOTOMETRIC, Photometric.MINISWHITE);
                tif.SetField(TiffTag.COMPRESSION, Compression.CCITTFAX4);
                tif.SetField(TiffTag.ROWSPERSTRIP, h);
                tif.SetField(TiffTag.XRESOLUTION, (float)dpiX);
                tif.SetField(TiffTag.YRESOLUTION, (float)dpiY);
                tif.SetField(TiffTag.RESOLUTIONUNIT, ResUnit.INCH);
                for (var y = 0; y < h; y++)
                {
                    var row = new byte[(w + 7) / 8];
                    for (var x = 0; x < w; x++)
                        if ((px[y * w + x] & 1) == 0) row[x >> 3] |= (byte)(0x80 >> (x & 7));
                    tif.WriteScanline(row, y);
                }
            }
            return true;
        }

        // One capture of type 0 BMP, 1 JPG, 2 PNG, 3 black-and-white TIF.
        bool Scan(short type, string file) => type == 3 ? Tif(file, false) : Save(Frame(), file, new[] { ".bmp", ".jpg", ".png" }[type]);

        bool Page(Bitmap img)
        {
            var image = XImage.FromStream(new MemoryStream(Encode(img, ".png")));
            var page = pdf.AddPage();
            page.Width = XUnit.FromPoint(image.PointWidth);
            page.Height = XUnit.FromPoint(image.PointHeight);
            using (var g = XGraphics.FromPdfPage(page)) g.DrawImage(image, 0, 0);
            return true;
        }

        static string Run(string exe, string args)
        {
            using (var p = Process.Start(new ProcessStartInfo(exe, args) { UseShellExecute = false, RedirectStandardOutput = true }))
            {
                var output = p.StandardOutput.ReadToEnd();
                p.WaitForExit();
                if (p.ExitCode != 0) throw new IOException(exe + " exited with " + p.ExitCode);
                return output;
            }
        }

        static string Ocr(string image, short language, string output, string config) =>
            Run("tesseract", $"\"{image}\" {output} -l {new[] { "eng", "chi_sim" }[language]} {config}");

        static byte[] Upload(string fileName, string serverName, short usPort, string objectName) =>
            new WebClient().UploadFile($"http://{serverName}:{(ushort)usPort}/{objectName}", fileName);

        [DispId(1)] bool bStopPlay() { var was = playing; playing = false; return was; }
        [DispId(2)] bool bStartPlay() => playing = true;
        [DispId(3)] bool bPausePlay() => playing;
        [DispId(0x16)] bool bStartPlayEx(int hwnd) => bStartPlay();
        [DispId(0x1c)] bool bStartPlay2(short sRotate) { rotate = sRotate; return bStartPlay(); }
        [DispId(0x1d)] bool bStartPlay2Ex(int hwnd, short sRotate) => bStartPlay2(sRotate);
        [DispId(0x2d)] bool bStartPlayRotate(short Rotate) => bStartPlay2(Rotate);

        [DispId(4)] bool bSaveBMP(string filePath, string fileName) => Scan(0, Path.Combine(filePath, fileName));
        [DispId(5)] bool bSaveJPG(string filePath, string fileName) => Scan(1, Path.Combine(filePath, fileName));
        [DispId(6)] bool bSavePNG(string filePath, string fileName) => Scan(2, Path.Combine(filePath, fileName));
        [DispId(0x1f)] bool bSaveGray(string grayPath, string grayName) => bSaveGrayEx(grayPath, grayName, 8);
        [DispId(0x42)]
        bool bSaveGrayEx(string grayPath, string grayName, short iGrayBpp) =>
            Save(Levels(Frame(), iGrayBpp == 1), Path.Combine(grayPath, grayName), Path.GetExtension(grayName).ToLowerInvariant());
        [DispId(9)] void vSetDPI(int DPI_X, int DPI_Y) { dpiX = DPI_X; dpiY = DPI_Y; }
        [DispId(11)] void vGetDPI(ref int DPI_X, ref int DPI_Y) { DPI_X = dpiX; DPI_Y = dpiY; }
        [DispId(13)] void vSetRotate(short Rotate) => rotate = Rotate;
        [DispId(14)] short iGetRotate() => rotate;
        [DispId(0x12)]
        bool bSetImageArea(short iX1, short iY1, short iX2, short iY2)
        {
            if ((iX2 <= iX1 || iY2 <= iY1) && (iX1 != 0 || iY1 != 0 || iX2 != 0 || iY2 != 0)) return false;
            x1 = iX1; y1 = iY1; x2 = iX2; y2 = iY2;
            return true;
        }
        [DispId(0x13)]
        bool bSetIamgeXYZoom(float fImageXYZoom)
        {
            if (fImageXYZoom <= 0) return false;
            zoom = fImageXYZoom;
            return true;
        }
        [DispId(20)] void vSetImageQuality(short sImageQuality) => quality = sImageQuality;
        [DispId(0x15)] short sGetImageQuality() => quality;

        [DispId(10)] void vSetTIFPara(float fRPara, float fGPara, float fBPara, float fWBPara) { fR = fRPara; fG = fGPara; fB = fBPara; fWB = fWBPara; }
        [DispId(12)] void vGetTIFPara(ref float fRPara, ref float fGPara, ref float fBPara, ref float fWBPara) { fRPara = fR; fGPara = fG; fBPara = fB; fWBPara = fWB; }
        [DispId(7)] bool bSaveTIF(string filePath, string fileName) => Scan(3, Path.Combine(filePath, fileName));
        [DispId(0x10)] bool bSaveTifToOCR(string tifPath, string tifName) => bSaveTIF(tifPath, tifName);
        [DispId(0x17)]
        bool bSaveTIFEx(string filePath, string fileName, short iMulPageFlag) =>
            Tif(Path.Combine(filePath, fileName), iMulPageFlag != 0 && File.Exists(Path.Combine(filePath, fileName)));
        [DispId(15)]
        bool bSaveGrayAndTIF(string grayPath, string grayName, string tifPath, string tifName) =>
            bSaveGray(grayPath, grayName) && bSaveTIF(tifPath, tifName);
        [DispId(0x20)]
        bool bSaveTifJPG(string filePath, string fileName) =>
            bSaveTIF(filePath, Path.ChangeExtension(fileName, ".tif")) && bSaveJPG(filePath, Path.ChangeExtension(fileName, ".jpg"));
        [DispId(0x34)] void AutoScan(short sImageType, string filePath, string fileName) => Scan(sImageType, Path.Combine(filePath, fileName));

        [DispId(0x2a)] string sGetBase64() => sGetImageBase64(1);
        [DispId(0x2e)]
        string sGetImageBase64(short imageType)
        {
            var file = Path.GetTempFileName();
            try { Scan(imageType, file); return Convert.ToBase64String(File.ReadAllBytes(file)); }
            finally { File.Delete(file); }
        }

        [DispId(0x2f)] bool bSavePDFStart(string filePath, string fileName) { pdf = new PdfDocument(); pdfFile = Path.Combine(filePath, fileName); return true; }
        [DispId(0x30)] bool bSavePDFColorPage() => Page(Frame());
        [DispId(0x31)] bool bSavePDFBWPage() => Page(Levels(Frame(), true));
        [DispId(50)] bool bSavePDFEnd() { pdf.Save(pdfFile); pdf = null; return true; }

        [DispId(0x39)] void vSetWaterPrint(short iWaterPrintFlag, string sWaterPrintInfo, short iAddTimeFlag) { waterFlag = iWaterPrintFlag; waterText = sWaterPrintInfo; waterTime = iAddTimeFlag; }
        [DispId(0x3d)] void vSetWaterPrintFontSize(short fontSize) => waterSize = fontSize;
        [DispId(0x3e)] void vSetWaterPrintFontColor(int rgb) => waterColor = rgb;
        [DispId(0x3f)] void vSetWaterPrintPos(short x, short y) { waterX = x; waterY = y; }

        [DispId(0x23)] bool bCopyFile(string toPath, string fromPath) { File.Copy(fromPath, toPath, true); return true; }
        [DispId(0x24)] bool bMoveFile(string toPath, string fromPath) { File.Move(fromPath, toPath); return true; }
        [DispId(0x25)] bool bReNameFile(string toPath, string fromPath) => bMoveFile(toPath, fromPath);
        [DispId(0x22)] bool bDeleteFile(string pathName) { File.Delete(pathName); return true; }
        [DispId(0x36)] bool bDeleteFileForever(string pathName) => bDeleteFile(pathName);
        [DispId(0x35)] bool bCreateDir(string dirPath) => Directory.CreateDirectory(dirPath).Exists;
        [DispId(0x21)]
        bool bRotateJpgImage(string pathName, short Rotate)
        {
            var img = new Bitmap(new MemoryStream(File.ReadAllBytes(pathName)));
            img.RotateFlip((RotateFlipType)Rotate);
            return Save(img, pathName, ".jpg");
        }
        [DispId(0x27)] bool bDispPath(string path) => Directory.Exists(path);

        [DispId(0x26)] bool bUpLoadImage(string fileName, string serverName, short usPort, string objectName) => Upload(fileName, serverName, usPort, objectName) != null;
        [DispId(0x2b)]
        bool bUpLoadImageEx(string fileName, string serverName, short usPort, string objectName, bool bWaitUI, bool bRetUI) =>
            bUpLoadImage(fileName, serverName, usPort, objectName);
        [DispId(0x2c)]
        string sUpLoadImageEx2(string fileName, string serverName, short usPort, string objectName, bool bWaitUI, bool bRetUI) =>
            System.Text.Encoding.UTF8.GetString(Upload(fileName, serverName, usPort, objectName));
        [DispId(60)]
        short iUploadFileToFtp(string host, string port, string userName, string password, string filePath, string ftpPath, string fileName)
        {
            var request = (FtpWebRequest)WebRequest.Create($"ftp://{host}:{port}/{ftpPath.Trim('/')}/{fileName}");
            request.Method = WebRequestMethods.Ftp.UploadFile;
            request.Credentials = new NetworkCredential(userName, password);
            var data = File.ReadAllBytes(Path.Combine(filePath, fileName));
            using (var stream = request.GetRequestStream()) stream.Write(data, 0, data.Length);
            request.GetResponse().Close();
            return 0;
        }

        static string Decode(Bitmap img) { using (img) return new BarcodeReader().Decode(img)?.Text ?? ""; }
        [DispId(40)] string sGetBarCode(string imagePath) => Decode(new Bitmap(imagePath));
        [DispId(0x37)] string sGetBarCodeOnline() => Decode(Frame());

        [DispId(0x3b)] string sOCRImageToString(string ImagePathName, short iLanguageType) => Ocr(ImagePathName, iLanguageType, "stdout", "");
        [DispId(0x38)]
        bool bOCRImage(string ImagePathName, short iLanguageType, short iFileType, string filePathName)
        {
            var output = Path.GetTempFileName();
            var ext = new[] { ".txt", ".pdf" }[iFileType];
            Ocr(ImagePathName, iLanguageType, $"\"{output}\"", ext.Substring(1));
            File.Copy(output + ext, filePathName, true);
            File.Delete(output + ext);
            File.Delete(output);
            return true;
        }

        [DispId(0x40)]
        bool bStartRec(string aviPath)
        {
            if (!playing || rec != null) return false;
            var p = rec = Process.Start(new ProcessStartInfo("ffmpeg", $"-y -loglevel error -f image2pipe -c:v mjpeg -framerate 5 -i - \"{aviPath}\"") { UseShellExecute = false, RedirectStandardInput = true });
            feeding = Task.Run(() =>
            {
                for (; rec == p && playing; Thread.Sleep(200))
                    using (var frame = Frame()) frame.Save(p.StandardInput.BaseStream, ImageFormat.Jpeg);
            });
            return true;
        }
        [DispId(0x41)]
        bool bStopRec()
        {
            var p = rec;
            rec = null;
            feeding.Wait();
            p.StandardInput.Close();
            p.WaitForExit();
            return p.ExitCode == 0;
        }

        [DispId(70)] string sGetDevicesId() => picture == null ? "blank" : Path.GetFileName(picture);
        /// <summary>
        /// An ActiveX control's AboutBox (DispId -552) shows a dialog box; this stub only writes
        /// one line to the console.
        /// </summary>
        [DispId(-552)] void AboutBox() => Console.WriteLine("DoccameraOcx: stand-in for the document camera's ActiveX control");
        [DispId(8)] void displayVideoPara() { }
        [DispId(0x11)] bool bSetMode(short iMode) => true;
        [DispId(0x29)] void vSetResolution(short resolutionType) { }
        [DispId(0x3a)] void vSetExposure(short iExposure) { }
        [DispId(0x43)] void vSetBrightness(short iBrightness) { }
        [DispId(0x44)] void vSetContrast(short iContrast) { }
        [DispId(30)] void vSetCapturePin() { }
        [DispId(0x33)] void vSetVideoCompressType(short compressType) { }
        [DispId(0x45)] void vSetA3To2A4Flag(bool flag) { }
        [DispId(0x19)] void vSetSkewFlag(bool flag) => skew = flag;
        [DispId(0x18)] bool bGetSkewFlag() => skew;
        [DispId(0x1b)] void vSetDelHBFlag(bool bFlag) => delHB = bFlag;
        [DispId(0x1a)] bool bGetDelHBFlag() => delHB;
    }
}
