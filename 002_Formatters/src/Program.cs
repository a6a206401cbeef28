/*
 * Round-trips product records through JSON files. One product is serialized with
 * DataContractJsonSerializer into a file, read back and printed, and then an array of three
 * products goes through the same write, read and print cycle in a second file. Each write closes
 * its stream before the matching read opens the same path, so the read sees the complete output.
 * The .xml extension is only a file name; the content is JSON.
 */
using System;
using System.Runtime.Serialization.Json;

using System.IO;

namespace Formatters
{
    class Program
    {
        static void Main(string[] args)
        {
            Urun urun = new Urun(1, "Mx Mouse Optic", 10, new DateTime(2004, 1, 1));

            // A serializer only handles the type it is built for, so the single object and the
            // array below each get their own serializer.
            DataContractJsonSerializer cs = new DataContractJsonSerializer(typeof(Urun));
            // FileMode.Create overwrites any file left from an earlier run.
            FileStream fs = new FileStream("UrunJson.xml", FileMode.Create, FileAccess.Write);
            cs.WriteObject(fs, urun);
            fs.Close();

            if (File.Exists("UrunJson.xml"))
            {
                DataContractJsonSerializer cs1 = new DataContractJsonSerializer(typeof(Urun));
                FileStream fs1 = new FileStream("UrunJson.xml", FileMode.Open, FileAccess.Read);
                Urun okunanUrun = (Urun)cs1.ReadObject(fs1);
                // C2 formats the price as currency with two decimals in the current culture, so 10
                // prints as 10.00 with the local currency symbol.
                Console.WriteLine("Id :{0} Ad:{1} Fiyat:{2} Stok Tarihi:{3}", okunanUrun.Id.ToString(), okunanUrun.Ad, okunanUrun.ListeFiyati.ToString("C2"), okunanUrun.StokTarihi.ToString());
                fs1.Close();

            }
            Urun[] urunler = new Urun[]{ 
                                        new Urun(2, "A Mouse Optic", 11.20, DateTime.Now),
                                        new Urun(3, "Y Mouse Optic, Kablolu", 9.49, DateTime.Now),
                                        new Urun(5, "Z Mouse", 3.45, new DateTime(2008,2,3))
                                };
            // Because it is typed as Urun[], the file holds a JSON array, and the array reads back
            // in the same order.
            DataContractJsonSerializer cs2 = new DataContractJsonSerializer(typeof(Urun[]));
            FileStream fs2 = new FileStream("UrunlerJson.xml", FileMode.Create, FileAccess.Write);
            cs2.WriteObject(fs2, urunler);
            fs2.Close();

            if (File.Exists("UrunlerJson.xml"))
            {
                DataContractJsonSerializer cs1 = new DataContractJsonSerializer(typeof(Urun[]));
                FileStream fs1 = new FileStream("UrunlerJson.xml", FileMode.Open, FileAccess.Read);
                Urun[] okunanUrunler = (Urun[])cs1.ReadObject(fs1);
                Console.WriteLine("JSON Ürünler");
                foreach (Urun okunan in okunanUrunler)
                {
                    Console.WriteLine("Id :{0} Ad:{1} Fiyat:{2} Stok Tarihi:{3}", okunan.Id.ToString(), okunan.Ad, okunan.ListeFiyati.ToString("C2"), okunan.StokTarihi.ToString());
                }
                fs1.Close();


            }
        }
    }
}
