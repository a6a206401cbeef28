/*
 * Hosts UrunYonetim over BasicHttpBinding on a free loopback port and calls it through channels
 * built from either the service's own contract or a caller-side copy of it. xUnit builds a new
 * instance for each test, so every test gets its own host, opened in the constructor and closed in
 * Dispose.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Runtime.Serialization;
using System.ServiceModel;
using AdventureLib;
using Xunit;

namespace Tests
{
    /// <summary>
    /// A caller's own copy of Urun: Renk is unknown to the service, and a null Fiyat is left out.
    /// </summary>
    [DataContract(Name = "Urun", Namespace = "http://schemas.datacontract.org/2004/07/AdventureLib")]
    public class IstemciUrun
    {
        [DataMember]
        public int Id { get; set; }
        [DataMember]
        public string Ad { get; set; }
        /// <summary>
        /// When Fiyat is null, the member is left out of the message, which is how the last test
        /// sends a product with no price.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public double? Fiyat { get; set; }
        [DataMember]
        public string Renk { get; set; }
    }

    /// <summary>
    /// WCF matches operations by an action built from the contract name and namespace, so these
    /// must equal the service contract's for UrunGuncelle to reach it.
    /// </summary>
    [ServiceContract(Name = "Adventure Product Service", Namespace = "http://www.products.example/AdventureProductService")]
    public interface IIstemciUrunYonetim
    {
        [OperationContract]
        IstemciUrun UrunGuncelle(IstemciUrun urn);
    }

    public class UrunYonetimTests : IDisposable
    {
        private readonly Uri adres;
        private readonly ServiceHost host;

        public UrunYonetimTests()
        {
            // Port 0 lets the OS pick a free port, and stopping the listener frees that number for
            // the host to bind.
            TcpListener bosPort = new TcpListener(IPAddress.Loopback, 0);
            bosPort.Start();
            adres = new Uri("http://localhost:" + ((IPEndPoint)bosPort.LocalEndpoint).Port + "/AdventureLib/");
            bosPort.Stop();
            host = new ServiceHost(typeof(UrunYonetim), adres);
            host.AddServiceEndpoint(typeof(IUrunYonetim), new BasicHttpBinding(), "");
            host.Open();
        }

        public void Dispose()
        {
            host.Close();
        }

        private T Istemci<T>()
        {
            return new ChannelFactory<T>(new BasicHttpBinding(), new EndpointAddress(adres)).CreateChannel();
        }

        [Fact]
        public void UrunEkleUrununSatiriniServisinKonsolunaYazar()
        {
            TextWriter eskiCikti = Console.Out;
            StringWriter cikti = new StringWriter();
            Console.SetOut(cikti);
            try
            {
                // The service runs in this process, so whatever it writes to Console goes into
                // cikti.
                Istemci<IUrunYonetim>().UrunEkle(new Urun { Id = 7, Ad = "Mx Mouse", Fiyat = 12.5 });
            }
            finally
            {
                Console.SetOut(eskiCikti);
            }
            Assert.StartsWith("7 Mx Mouse ", cikti.ToString());
        }

        [Fact]
        public void UrunGuncelleFiyatiOnArttirirVeBilinmeyenUyeyiKorur()
        {
            IstemciUrun cevap = Istemci<IIstemciUrunYonetim>().UrunGuncelle(
                new IstemciUrun { Id = 1, Ad = "Mx Mouse", Fiyat = 5, Renk = "Siyah" });

            // Fiyat goes in as 5 and is expected back as 15, and Renk must come back even though
            // the service's Urun has no such member.
            Assert.Equal(15, cevap.Fiyat);
            Assert.Equal("Siyah", cevap.Renk);
            Assert.Equal(1, cevap.Id);
        }

        [Fact]
        public void FiyatsizUrunHataylaReddedilir()
        {
            // Assert.Throws requires the exact type, so a generic FaultException<T> would not
            // satisfy it.
            Assert.Throws<FaultException>(() => Istemci<IIstemciUrunYonetim>().UrunGuncelle(
                new IstemciUrun { Id = 1, Ad = "Mx Mouse" }));
        }
    }
}
