/*
 * Implements the product service: adding prints the product to the console, and updating raises
 * its price.
 */
using System;
using System.ServiceModel;

namespace AdventureLib
{
    public class UrunYonetim:IUrunYonetim
    {
       
        public void UrunEkle(Urun urn)
        {
            Console.WriteLine("{0} {1} {2}",urn.Id.ToString(),urn.Ad,urn.Fiyat.ToString("C2"));
            
        }


        public Urun UrunGuncelle(Urun urn)
        {          
                // Changes the received object in place, so a price of 25 is returned as 35.
                urn.Fiyat = urn.Fiyat + 10;
                return urn;           
        }
    }
}
