/*
 * Defines the product type that WCF serializes; through IExtensibleDataObject, members it does not
 * know are kept in ExtensionData and sent on again.
 */
using System.Runtime.Serialization;

namespace AdventureLib
{
    [DataContract]
    public class Urun : IExtensibleDataObject
    {
        [DataMember]
        public int Id { get; set; }
        [DataMember]
        public string Ad { get; set; }

        /// <summary>
        /// IsRequired makes deserialization fail when the price element is missing.
        /// </summary>
        [DataMember(IsRequired=true)]
        public double Fiyat { get; set; }

        public System.Runtime.Serialization.ExtensionDataObject ExtensionData
        {
            get
            {
                return extensionData;
            }
            set
            {
                extensionData = value;
            }
        }
        private System.Runtime.Serialization.ExtensionDataObject extensionData;
    }
}
