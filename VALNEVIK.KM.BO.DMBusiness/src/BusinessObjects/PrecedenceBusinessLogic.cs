/*
 * Turns contact profiles, address-type selections and relationship selections into lists of
 * PrecedenceRowInfo, then hands them to the AF-layer PrecedenceBusinessLogic, which renders the
 * XML. The BuildXmlContext overloads all funnel into the three-argument form, and
 * isValidateAssociation defaults to false. BuildXmlAddressRelationships builds address and
 * relationship fragments either from a single id pair or from typed dataset rows. When nothing is
 * selected it substitutes one default row with id 0 and sort 1. The class holds no state, and each
 * call creates its own AF logic instance.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using VALNEVIK.AF.Core.DataObjects;
using VALNEVIK.KM.BO.DMBusiness.TypedDataSet;
using VALNEVIK.KM.MailMerge.Collection;
using AfPrecedenceBusinessLogic = VALNEVIK.AF.Core.BusinessLogic.PrecedenceBusinessLogic;

namespace VALNEVIK.KM.BO.DMBusiness.BusinessObjects
{
    public class PrecedenceBusinessLogic
    {
        /// <summary>
        /// Wraps the single profile in a one-item list so the list-based overload can do the work.
        /// </summary>
        public string BuildXmlContext(ContactProfile contactProfile, string addressRelationshipsXml)
        {
            ContactProfilesList contactProfileList = new ContactProfilesList();
            contactProfileList.Add(contactProfile);
            return BuildXmlContext(contactProfileList, addressRelationshipsXml);
        }

        public string BuildXmlContext(ContactProfilesList contactProfileInfo, string xmlAddressRelationships)
        {
            return BuildXmlContext(contactProfileInfo, xmlAddressRelationships, false);
        }

        public string BuildXmlContext(ContactProfilesList contactProfileList, string xmlAddressRelationships, bool isValidateAssociation)
        {
            // Each profile becomes one row carrying only its ContactId, in list order.
            var contactProfileRowInfoList = GetContactPrecdenceRowInfoList(contactProfileList);
            var preBl = new AfPrecedenceBusinessLogic();
            return preBl.GetContactsAndPrecedenceXml(contactProfileRowInfoList, xmlAddressRelationships, isValidateAssociation);
        }

        /// <summary>
        /// Produces exactly one address row and one relationship row, each with sort 1. Any id of
        /// zero or below becomes 0; for example, addressTypeId -5 gives PrecedenceRowInfo(0, 1).
        /// </summary>
        public string BuildXmlAddressRelationships(int addressTypeId, int relationshipId)
        {
            var addressRowInfoList = new List<PrecedenceRowInfo>();
            var relationshipRowInfoList = new List<PrecedenceRowInfo>();
            if (addressTypeId <= 0)
            {
                var rowInfo = new PrecedenceRowInfo(0, 1);
                addressRowInfoList.Add(rowInfo);
            }
            else
            {
                var rowInfo = new PrecedenceRowInfo(addressTypeId, 1);
                addressRowInfoList.Add(rowInfo);
            }

            // The third argument is the value the dataset path fills from each row's Reverse
            // column. It is 0 for the default relationship and 1 when a real relationship id is
            // given.
            if (relationshipId <= 0)
            {
                var rowInfo = new PrecedenceRowInfo(0, 1, 0);
                relationshipRowInfoList.Add(rowInfo);
            }
            else
            {
                var rowInfo = new PrecedenceRowInfo(relationshipId, 1, 1);
                relationshipRowInfoList.Add(rowInfo);
            }
            return GetAddressRelationshipsXml(addressRowInfoList, relationshipRowInfoList);
        }

        /// <summary>
        /// Same output shape as the id-based overload, but it can carry many rows with their own
        /// sort values.
        /// </summary>
        public string BuildXmlAddressRelationships(CentralAddressTypesTDSet dsSelectedAddressTypes, CentralRelationshipsTDSet dsSelectedRelationships)
        {
            var addressPrecedenceRowInfoList = GetAddressPrecdenceRowInfoList(dsSelectedAddressTypes);
            var relationshipPrecedenceRowInfoList = GetRelationshipPrecdenceRowInfoList(dsSelectedRelationships);
            return GetAddressRelationshipsXml(addressPrecedenceRowInfoList, relationshipPrecedenceRowInfoList);
        }

        private static List<PrecedenceRowInfo> GetAddressPrecdenceRowInfoList(CentralAddressTypesTDSet dsSelectedAddressTypes)
        {
            var addressPrecedenceRowInfoList = new List<PrecedenceRowInfo>();
            // Use address type default code if none address type is selected.
            if (dsSelectedAddressTypes.AddressTypes.Rows.Count <= 0)
            {
                var addressPrecedenceRowInfo = new PrecedenceRowInfo(0, 1);
                addressPrecedenceRowInfoList.Add(addressPrecedenceRowInfo);
            }
            else
            {
                // Copies each selected row's AddressTypeID and Sort in the table's row order.
                addressPrecedenceRowInfoList.AddRange(dsSelectedAddressTypes.AddressTypes.Rows.Cast<CentralAddressTypesTDSet.AddressTypesRow>().Select(row => new PrecedenceRowInfo(row.AddressTypeID, row.Sort)));
            }

            return addressPrecedenceRowInfoList;
        }

        private static List<PrecedenceRowInfo> GetRelationshipPrecdenceRowInfoList(CentralRelationshipsTDSet dsSelectedRelationships)
        {
            var relationshipPrecedenceRowInfoList = new List<PrecedenceRowInfo>();
            // Use unknown relationship if no relationship is selected.
            if (dsSelectedRelationships.DisplayRelationships.Rows.Count <= 0)
            {
                var relationshipPrecedenceRowInfo = new PrecedenceRowInfo(0, 1, 0);
                relationshipPrecedenceRowInfoList.Add(relationshipPrecedenceRowInfo);
            }
            else
            {
                // Each selected row contributes its RelationshipId, Sort and Reverse values.
                relationshipPrecedenceRowInfoList.AddRange(dsSelectedRelationships.DisplayRelationships.Rows.Cast<CentralRelationshipsTDSet.DisplayRelationshipsRow>().Select(row => new PrecedenceRowInfo(row.RelationshipId, row.Sort, row.Reverse)));
            }

            return relationshipPrecedenceRowInfoList;
        }

        private static List<PrecedenceRowInfo> GetContactPrecdenceRowInfoList(ContactProfilesList contactProfileList)
        {
            var contactProfileRowInfoList = contactProfileList.Cast<ContactProfile>().Select(profile => new PrecedenceRowInfo(profile.ContactId)).ToList();
            return contactProfileRowInfoList;
        }

        /// <summary>
        /// Both fragments come from one AF instance's element definitions and are concatenated with
        /// the address element first and no wrapping root element.
        /// </summary>
        private static string GetAddressRelationshipsXml(List<PrecedenceRowInfo> addressPrecedenceList, List<PrecedenceRowInfo> relationPrecedenceList)
        {
            var preBl = new AfPrecedenceBusinessLogic();
            var addressXml = preBl.GetElementWithRows(preBl.AddressElement, addressPrecedenceList);
            var relationXml = preBl.GetElementWithRows(preBl.RelationElement, relationPrecedenceList);
            return addressXml + relationXml;
        }
    }
}
