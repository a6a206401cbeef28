/*
 * Runs the Formatters program in-process inside a fresh temporary folder with its console output
 * captured, then checks the two JSON files it is expected to leave there and the lines it prints.
 * The current folder and Console.Out are swapped only for the run and restored in a finally block,
 * so the checks afterwards read the files by full path.
 */
using System;
using System.IO;
using System.Reflection;
using Xunit;

// Tests swap Console.Out and the current folder, so they must not run side by side.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    public class FormattersTests
    {
        [Fact]
        public void MainUrunleriJsonYazarVeGeriOkur()
        {
            string klasor = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            Directory.CreateDirectory(klasor);
            string eskiKlasor = Environment.CurrentDirectory;
            TextWriter eskiCikti = Console.Out;
            StringWriter cikti = new StringWriter();
            try
            {
                // Relative file names resolve against this folder, so both the pre-written file
                // and the program's outputs land in klasor.
                Environment.CurrentDirectory = klasor;
                // A longer file from an earlier run must be overwritten, not left with a tail.
                File.WriteAllText("UrunJson.xml", new string('x', 500));
                Console.SetOut(cikti);
                // EntryPoint is the static Main, so the target is null and the empty string array
                // is passed as Main's single argument.
                Assembly.Load("Formatters").EntryPoint.Invoke(null, new object[] { new string[0] });
            }
            finally
            {
                Console.SetOut(eskiCikti);
                Environment.CurrentDirectory = eskiKlasor;
            }

            string urunJson = File.ReadAllText(Path.Combine(klasor, "UrunJson.xml"));
            Assert.StartsWith("{\"Ad\":\"Mx Mouse Optic\",\"Id\":1,\"ListeFiyati\":10,", urunJson);
            // Ending at the closing brace shows that the 500-character filler left no tail behind.
            Assert.EndsWith("}", urunJson);
            string urunlerJson = File.ReadAllText(Path.Combine(klasor, "UrunlerJson.xml"));
            Assert.StartsWith("[{\"Ad\":\"A Mouse Optic\",\"Id\":2,", urunlerJson);
            Assert.Contains("},{\"Ad\":\"Y Mouse Optic, Kablolu\",\"Id\":3,", urunlerJson);
            Assert.Contains("},{\"Ad\":\"Z Mouse\",\"Id\":5,", urunlerJson);
            Assert.EndsWith("}]", urunlerJson);

            string satirlar = cikti.ToString();
            Assert.Contains("Id :1 Ad:Mx Mouse Optic Fiyat:", satirlar);
            Assert.Contains("JSON Ürünler", satirlar);
            Assert.Contains("Id :2 Ad:A Mouse Optic Fiyat:", satirlar);
            Assert.Contains("Id :3 Ad:Y Mouse Optic, Kablolu Fiyat:", satirlar);
            Assert.Contains("Id :5 Ad:Z Mouse Fiyat:", satirlar);
        }
    }
}
