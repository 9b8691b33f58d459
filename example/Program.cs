// Saves one page from the camera: dotnet run --project example -- FOLDER [PICTURE]
namespace DOCCAMERAOCXLib
{
    using System;

    static class Program
    {
        static void Main(string[] args)
        {
            // A second argument names the picture the camera shows, and without one it shows a
            // blank page. Calls go through the proxy, so a failed capture prints False rather than
            // throwing.
            var camera = (_DDoccameraOcx)new DoccameraOcx(args.Length > 1 ? args[1] : null).GetTransparentProxy();
            Console.WriteLine("bStartPlay: " + camera.bStartPlay());
            // This is set before the capture because saving writes the DPI into the JPEG header.
            camera.vSetDPI(300, 300);
            Console.WriteLine("vSetDPI: 300 x 300");
            Console.WriteLine("bCreateDir: " + camera.bCreateDir(args[0]));
            Console.WriteLine("bSaveJPG: " + camera.bSaveJPG(args[0], "page.jpg"));
            Console.WriteLine("bStopPlay: " + camera.bStopPlay());
        }
    }
}
