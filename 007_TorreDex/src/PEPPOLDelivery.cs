/*
 * Holds delivery details as public string fields. The date is a string too, so its format is
 * whatever the code filling it writes. The DeliveryLocation fields group the location's identifier
 * and address.
 */
namespace TorreDex
{
    public class PEPPOLDelivery
    {
        public string ActualDeliveryDate;
        public string DeliveryLocation_ID;
        public string DeliveryLocation_ID_SchemeID;
        public string DeliveryLocation_Address_StreetName;
        public string DeliveryLocation_Address_AdditionalStreetName;
        public string DeliveryLocation_Address_CityName;
        public string DeliveryLocation_Address_PostalZone;
        public string DeliveryLocation_Address_Country_IdentificationCode;
        public string DeliveryParty_PartyName_Name;
    }
}
