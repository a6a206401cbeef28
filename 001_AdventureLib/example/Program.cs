using System;
using System.ServiceModel;

namespace AdventureLib.Example
{
    /// <summary>
    /// The shortest host for UrunYonetim: one BasicHttpBinding endpoint at the given base address.
    /// </summary>
    class Program
    {
        static void Main(string[] args)
        {
            Uri adres = new Uri(args.Length > 0 ? args[0] : "http://localhost:8733/AdventureLib/");
            ServiceHost host = new ServiceHost(typeof(UrunYonetim), adres);
            host.AddServiceEndpoint(typeof(IUrunYonetim), new BasicHttpBinding(), "");
            host.Open();
            Console.WriteLine("UrunYonetim dinliyor: {0}", adres);
            Console.WriteLine("Kapatmak için Enter'a basın.");
            Console.ReadLine();
            host.Close();
        }
    }
}
