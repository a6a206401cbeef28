/*
 * Defines the product data contract that both JSON files use. The four properties marked
 * DataMember are what the serializer writes and reads, and each is backed by a private field.
 */
using System;
using System.Runtime.Serialization;

namespace Formatters
{
    [DataContract(Namespace="http://www.product-samples.example/Urun")]
    class Urun
    {
        private int _id;
        private string _ad;
        private double _listeFiyati;
        private DateTime _stokTarihi;

        /// <summary>
        /// Deserialization does not run this constructor, so logic added here won't apply to
        /// objects that are read back.
        /// </summary>
        public Urun(int id,string ad, double listeFiyati, DateTime stokTarihi)
        {
            this.Id = id;
            this.Ad = ad;
            this.ListeFiyati = listeFiyati;
            this.StokTarihi = stokTarihi;
        }

        /// <summary>
        /// Without an Order setting, members are written in alphabetical order, so Ad comes first
        /// in the JSON.
        /// </summary>
        [DataMember]
        public DateTime StokTarihi
        {
            get { return _stokTarihi; }
            set { _stokTarihi = value; }
        }
        [DataMember]
        public double ListeFiyati
        {
            get { return _listeFiyati; }
            set { _listeFiyati = value; }
        }

        [DataMember]
        public string Ad
        {
            get { return _ad; }
            set { _ad = value; }
        }

        [DataMember]
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }
    }
}
