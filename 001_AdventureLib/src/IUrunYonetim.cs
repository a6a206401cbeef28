/*
 * Declares the WCF service contract for products, with one operation that adds a product and one
 * that returns an updated product.
 */
using System.ServiceModel;

namespace AdventureLib
{
    [ServiceContract(Name="Adventure Product Service", Namespace="http://www.products.example/AdventureProductService")]
    public interface IUrunYonetim
    {
        [OperationContract]
        void UrunEkle(Urun urn);

        [OperationContract]
        Urun UrunGuncelle(Urun urn);
    }
}
