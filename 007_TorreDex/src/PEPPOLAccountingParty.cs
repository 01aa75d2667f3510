/*
 * Holds the details of one trading party as plain public string fields, with no behaviour or
 * validation, and every field starts as null. Fields sharing a prefix belong together, such as the
 * PostalAddress ones, and a field ending in _SchemeID pairs with the field of the same stem.
 */
namespace TorreDex
{
    public class PEPPOLAccountingParty
    {
        public string EndpointID;
        public string EndpointID_SchemeID;
        public string PartyIdentification_ID;
        public string PartyIdentification_ID_SchemeID;
        public string PartyName_Name;
        public string PostalAddress_StreetName;
        public string PostalAddress_AdditionalStreetName;
        public string PostalAddress_CityName;
        public string PostalAddress_PostalZone;
        public string PostalAddress_Country_IdentificationCode;
        public string PartyTaxScheme_CompanyID;
        public string PartyTaxScheme_TaxScheme_ID;
        public string PartyLegalEntity_RegistrationName;
        public string PartyLegalEntity_CompanyID;
        public string PartyLegalEntity_CompanyID_SchemeID;
        public string Contact_Name;
        public string Contact_Telephone;
        public string Contact_ElectronicMail;
    }
}
