/*
 * Loads one contact's records from the database when constructed and exposes them as read-only
 * properties and derived DataTables. The constructor sets the contact key and calls LoadContact,
 * which fills three cached DataSets (main details, addresses and phone numbers, relationships) and
 * looks up the client and employee keys for that contact. The scalar properties read from the
 * first row of the main-details DataSet. The table properties build fresh DataTables from the
 * cached DataSets on every get. The relationship and addressee tables construct a further
 * CentralContact for each row, so each row triggers its own full set of database calls. The static
 * helpers run single lookups without needing an instance.
 */
using System;
using System.Data;
using VALNEVIK.KM.Lib.Core;
using VALNEVIK.KM.Lib.Core.Data;
using System.Data.SqlClient;

namespace VALNEVIK.KM.BO.DMBusiness.BusinessObjects
{
	/// <summary>
	/// Central Contact
	/// </summary>
    public class CentralContact
    {

        // Main Table
        public const string COL_Relationship = "Relationship";
        /// <summary>
        /// These constants are column names used as DataRow and DataTable indexers, so each value
        /// must match a column returned by the stored procedures exactly, or reads throw
        /// ArgumentException.
        /// </summary>
        public const string COL_RelatedContact = "RelatedContact";
        public const string COL_RelatedContactName = "RelatedContactName";
        public const string COL_Email = "Email";
        public const string COL_ContactContactId = "ContactContactId";
        public const string COL_Salutation = "Salutation";
        public const string COL_Addressee = "Addressee";
        public const string COL_RelationshipId = "RelationshipId";
        public const string COL_IsIndividual = "IsIndividual";
        public const string COL_Title = "Title";
        public const string COL_FName = "FName";
        public const string COL_LName = "LName";
        public const string COL_Pref = "Pref";
        // Address Table
        public const string COL_AddressId = "AddressId";
        public const string COL_AddressTypeId = "AddressTypeId";
        public const string COL_FullAddress = "FullAddress";
        public const string COL_AddressTypeDesc = "AddressTypeDesc";
        public const string COL_DisplayAddress = "DisplayAddress";
        public const string COL_PrimaryAddressType = "PrimaryAddressType";
        public const string COL_MailingName = "MailingName";
        /// <summary>
        /// The address line constants map to the short column names Line1 to Line3, and the
        /// FullAddress expression in AddressTable names these columns literally, so changing a
        /// value here does not update that expression.
        /// </summary>
        public const string COL_AddressLine1 = "Line1";
        public const string COL_AddressLine2 = "Line2";
        public const string COL_AddressLine3 = "Line3";
        public const string COL_Town = "Town";
        public const string COL_County = "County";
        public const string COL_PostCode = "PostCode";
        public const string COL_Country = "Country";
        // Phone Tables
        public const string COL_PhoneNumDesc = "PhoneNumDesc";
        /// <summary>
        /// In the phone-number rows, Description holds the number or address text itself, and
        /// EmailAddressTable copies it into the Email column.
        /// </summary>
        public const string COL_Description = "Description";
        public const string COL_NumType = "NumType";
        public const string COL_Primary = "Primary";
        // Email Table
        public const string COL_EmailDesc = "EmailDesc";
        // Property Grid Columns
        public const string COL_ContactFieldName = "ContactFieldName";
        /// <summary>
        /// Together with COL_ContactFieldName, this names the two-column name/value table that
        /// MainTable builds from the main-details row.
        /// </summary>
        public const string COL_ContactFieldValue = "ContactFieldValue";
        /// <summary>
        /// IsIndividual compares the numeric ContactType column of the main-details row against
        /// this value.
        /// </summary>
        public const int CONTACT_INDIVIDUAL_ID = 1;
        public const int CONTACT_ORGANISATION_ID = 2;
        /// <summary>
        /// This is filled by LoadContactMainData. It is null until the first successful load, and
        /// it keeps its previous value if a load fails. Every main-data accessor reads row 0 of
        /// table 0.
        /// </summary>
        private DataSet _dsMainData;
        /// <summary>
        /// This holds the address and phone result. AddressTable copies table 0, and
        /// EmailAddressTable reads table 2.
        /// </summary>
        private DataSet _dsAddressAndPhoneData;
        /// <summary>
        /// This holds the relationship result. RelationshipTable reads the table at index 3 and
        /// AddresseesTable reads the table at index 5.
        /// </summary>
        private DataSet _dsRelationshipData;
        /// <summary>
        /// The three keys start as NULL_PRIMARY_KEY. The employee and client keys change only when
        /// their lookups find a row with an integer id, which is what IsEmployee and IsClient test.
        /// </summary>
        protected BePrimaryKey _contactID = BePrimaryKey.NULL_PRIMARY_KEY;
        protected BePrimaryKey _employeeID = BePrimaryKey.NULL_PRIMARY_KEY;
        protected BePrimaryKey _clientID = BePrimaryKey.NULL_PRIMARY_KEY;

        /// <summary>
        /// All loading runs synchronously inside the constructor, so creating an instance costs
        /// several database round trips. A DACException from any load is logged rather than thrown,
        /// which leaves the matching cache unset.
        /// </summary>
        public CentralContact(BePrimaryKey contactID)
        {
            _contactID = contactID;
            LoadContact();
        }

        /// <summary>
        /// Contact Id Accessor
        /// </summary>
        public BePrimaryKey ContactID
        {
            get { return _contactID; }
        }

        public BePrimaryKey EmployeeID
        {
            get { return _employeeID; }
        }

        public BePrimaryKey ClientID
        {
            get { return _clientID; }
        }

        /// <summary>
        /// Returns whether the contact is an employee
        /// </summary>
        public bool IsEmployee
        {
            // This is true only after LoadEmployeeID has found an Employee row for this contact.
            // IsClient below follows the same rule using LoadClientID.
            get { return !EmployeeID.IsNull(); }
        }
        public bool IsClient
        {
            get { return !ClientID.IsNull(); }
        }

        /// <summary>
        /// Loads the Contact
        /// This loads Contact data, and also AddressAndPhone Numbers and Relationship Data
        /// </summary>
        public void LoadContact()
        {
            // Each of the five loads depends only on _contactID, plus the login employee id in the
            // relationship load. A repeated call refreshes the three DataSets, but a client or
            // employee key found earlier stays set if the new lookup finds no row.
            LoadContactMainData();
            LoadContactAddressAndPhoneData();
            LoadContactRelationshipsData();
            LoadClientID();
            LoadEmployeeID();
        }

        /// <summary>
        /// Loads up contact data for Contact specified
        /// </summary>
        public void LoadContactMainData()
        {
            // Only DACException is caught and logged here; other exception types propagate to the
            // caller. On failure _dsMainData keeps its old value, so the accessors return empty
            // strings when no data was ever loaded.
            try
            {
                string SP_COMMAND = "CL_ContactMainDetails";
                SqlParameter[] spParams =
                    DAC.GetSpParameterSet(BoInit.DMConnectionString, SP_COMMAND);
                // Parameters are set by position, so this relies on the order that
                // GetSpParameterSet returns for the procedure. The first slot takes the contact id
                // as an int.
                spParams[0].Value = _contactID.ToInt();
                // The second procedure parameter is always passed as 0 from this class.
                spParams[1].Value = 0;

                // The returned DataSet replaces the cached one whole; nothing is merged.
                _dsMainData = DAC.ExecSP(BoInit.DMConnectionString, SP_COMMAND, spParams);
            }
            catch (DACException ex)
            {
                ValnevikLog.Error("CentralContact.LoadContactMainData. Error = " + ex.Message);
            }
        }

        /// <summary>
        /// Loads up contact's Address And Phone Numbers
        /// </summary>
        public void LoadContactAddressAndPhoneData()
        {
            try
            {
                string SP_COMMAND = "CL_ContactAddressAndPhone";
                SqlParameter[] spParams =
                    DAC.GetSpParameterSet(BoInit.DMConnectionString, SP_COMMAND);
                // The address-and-phone procedure takes only the contact id, in parameter position
                // 0.
                spParams[0].Value = _contactID.ToInt();

                // Table 0 of this result feeds AddressTable, and table 2 feeds EmailAddressTable.
                _dsAddressAndPhoneData = DAC.ExecSP(BoInit.DMConnectionString, SP_COMMAND, spParams);
            }
            catch (DACException ex)
            {
                ValnevikLog.Error("CentralContact.LoadContactAddressAndPhoneData. Error = " + ex.Message);
            }
        }

        /// <summary>
        /// Loads up contacts relationships
        /// </summary>
        public void LoadContactRelationshipsData()
        {
            try
            {
                string SP_COMMAND = "CL_RetrieveRelationships";
                SqlParameter[] spParams =
                    DAC.GetSpParameterSet(BoInit.DMConnectionString, SP_COMMAND);
                spParams[0].Value = _contactID.ToInt();
                // The second parameter is the logged-in employee's id, so the relationship rows
                // returned can differ depending on who is logged in.
                spParams[1].Value = Central.Instance.LoginEmpId;

                // The result must contain at least six tables for AddresseesTable, which indexes
                // table 5.
                _dsRelationshipData = DAC.ExecSP(BoInit.DMConnectionString, SP_COMMAND, spParams);
            }
            catch (DACException ex)
            {
                ValnevikLog.Error("CentralContact.LoadContactRelationshipsData. Error = " + ex.Message);
            }
        }

        public void LoadEmployeeID()
        {

            try
            {
                // The contact key is formatted as an integer, so the value inserted into the query
                // text is only digits and an optional sign.
                string query = "select EmployeeId from Employee where contactId = {0}";
                string fullQuery = String.Format(query, _contactID.ToInt());
                DataSet ds = DAC.ExecSQL(BoInit.DMConnectionString, fullQuery);
                // Only the first returned row is used. With no rows, _employeeID keeps its current
                // value.
                if (ds.Tables[0].Rows.Count > 0)
                {
                    DataRow row = ds.Tables[0].Rows[0];

                    try
                    {
                        // The unboxing cast succeeds only if the column is a non-null Int32.
                        // Otherwise the exception is caught, and the key is left unchanged.
                        int eid = (int) row[0];
                        _employeeID = new BePrimaryKey(eid);
                    }
                    catch (Exception eOuter)
                    {

                    }
                }
            }
            catch (DACException ex)
            {
                ValnevikLog.Error("CentralClient.LoadEmployeeId. Error = " + ex.Message);
            }
        }

        public void LoadClientID()
        {

            try
            {
                // This mirrors LoadEmployeeID, but queries the Client table and sets _clientID.
                string query = "select ClientId from Client where contactId = {0}";
                string fullQuery = String.Format(query, _contactID.ToInt());
                DataSet ds = DAC.ExecSQL(BoInit.DMConnectionString, fullQuery);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    DataRow row = ds.Tables[0].Rows[0];

                    try
                    {
                        // A DBNull or non-Int32 value makes this cast throw. The exception is
                        // swallowed, so _clientID stays as it was.
                        int cid = (int)row[0];
                        _clientID = new BePrimaryKey(cid);
                    }
                    catch (Exception eOuter)
                    {

                    }
                }
            }
            catch (DACException ex)
            {
                ValnevikLog.Error("CentralClient.LoadClientID. Error = " + ex.Message);
            }
        }

        #region Main Data Accessors
        /// <summary>
        /// Retrieves the display Name of the contact 
        /// </summary>
        public string DisplayName
        {
            get
            {
                // All the main-data accessors share this pattern: they return an empty string when
                // nothing is loaded or the table has no rows. Because they use "as string", a
                // DBNull column value comes back as null rather than empty.
                string retName = string.Empty;
                if ((_dsMainData != null) &&
                   (_dsMainData.Tables.Count > 0) &&
                   (_dsMainData.Tables[0].Rows.Count > 0))
                {
                    // The full name is read from a column named FullName, given as a literal
                    // rather than one of the column constants. A missing column makes the row
                    // indexer throw ArgumentException.
                    retName = _dsMainData.Tables[0].Rows[0]["FullName"] as string;
                }
                return retName;

            }
        }
        public string Email
        {
            get
            {
                string retEmail = string.Empty;
                if ((_dsMainData != null) &&
                   (_dsMainData.Tables.Count > 0) &&
                   (_dsMainData.Tables[0].Rows.Count > 0))
                {
                    // This is the single Email column of the main-details row. EmailAddressTable,
                    // by contrast, lists every email entry from the phone data.
                    retEmail = _dsMainData.Tables[0].Rows[0][COL_Email] as string;
                }
                return retEmail;

            }
        }
        /// <summary>
        /// Retrieves the salutation of the contact
        /// </summary>
        public string Salutation
        {
            get
            {
                string retSalutation = string.Empty;
                if ((_dsMainData != null) &&
                   (_dsMainData.Tables.Count > 0) &&
                   (_dsMainData.Tables[0].Rows.Count > 0))
                {
                    retSalutation = _dsMainData.Tables[0].Rows[0][COL_Salutation] as string;
                }
                return retSalutation;

            }
        }

        /// <summary>
        /// Retrieves the addressee of the contact
        /// </summary>
        public string Addressee
        {
            get
            {
                string retAddressee = string.Empty;
                if ((_dsMainData != null) &&
                   (_dsMainData.Tables.Count > 0) &&
                   (_dsMainData.Tables[0].Rows.Count > 0))
                {
                    retAddressee = _dsMainData.Tables[0].Rows[0][COL_Addressee] as string;
                }
                return retAddressee;

            }
        }

        /// <summary>
        /// Retrieves the preferred title of the contact
        /// </summary>
        public string Pref
        {
            get
            {
                string retPref = string.Empty;
                if ((_dsMainData != null) &&
                   (_dsMainData.Tables.Count > 0) &&
                   (_dsMainData.Tables[0].Rows.Count > 0))
                {
                    retPref = _dsMainData.Tables[0].Rows[0][COL_Pref] as string;
                }
                return retPref;
            }
        }

        /// <summary>
        /// Retrieves the firstname of the contact
        /// </summary>
        public string FName
        {
            get
            {
                string fName = string.Empty;
                if ((_dsMainData != null) &&
                   (_dsMainData.Tables.Count > 0) &&
                   (_dsMainData.Tables[0].Rows.Count > 0))
                {
                    fName = _dsMainData.Tables[0].Rows[0][COL_FName] as string;
                }
                return fName;
            }
        }

        /// <summary>
        /// Retrieves the lastname of the contact
        /// </summary>
        public string LName
        {
            get
            {
                string lName = string.Empty;
                if ((_dsMainData != null) &&
                   (_dsMainData.Tables.Count > 0) &&
                   (_dsMainData.Tables[0].Rows.Count > 0))
                {
                    lName = _dsMainData.Tables[0].Rows[0][COL_LName] as string;
                }
                return lName;
            }
        }

        /// <summary>
        /// Retrieves the mailing name of the contact
        /// </summary>
        public string MailingName
        {
            get
            {
                string mailingName = string.Empty;
                if ((_dsMainData != null) &&
                   (_dsMainData.Tables.Count > 0) &&
                   (_dsMainData.Tables[0].Rows.Count > 0))
                {
                    mailingName = _dsMainData.Tables[0].Rows[0][COL_MailingName] as string;
                }
                return mailingName;
            }
        }

        /// <summary>
        /// Returns whether the contact is an individual
        /// </summary>
        public bool IsIndividual
        {
            get
            {
                // The getter defaults to false when no main data is loaded.
                int contactType = 0;
                bool isIndividual = false;

                if ((_dsMainData != null) &&
                   (_dsMainData.Tables.Count > 0) &&
                   (_dsMainData.Tables[0].Rows.Count > 0))
                {
                    // ContactType is converted through its string form. For example, "1" gives 1,
                    // which equals CONTACT_INDIVIDUAL_ID and so yields true, while "2" yields
                    // false. An empty or non-numeric value, including DBNull's empty string, makes
                    // Convert.ToInt16 throw FormatException out of the getter.
                    contactType =
                    System.Convert.ToInt16(_dsMainData.Tables[0].Rows[0]["ContactType"].ToString());
                    isIndividual = (contactType == CONTACT_INDIVIDUAL_ID);
                }
                return isIndividual;
            }
        }

        /// <summary>
        /// Retrieves the primary address line1 of the contact
        /// </summary>
        public string PrimaryAddressLine1
        {
            get
            {
                string addressLine = string.Empty;
                if ((_dsMainData != null) &&
                   (_dsMainData.Tables.Count > 0) &&
                   (_dsMainData.Tables[0].Rows.Count > 0))
                {
                    // The primary address fields are read from the main-details row, not from the
                    // address table, so the main procedure must return the Line1 to Country
                    // columns.
                    addressLine = _dsMainData.Tables[0].Rows[0][COL_AddressLine1] as string;
                }
                return addressLine;
            }
        }
        /// <summary>
        /// Retrieves the primary address line2 of the contact
        /// </summary>
        public string PrimaryAddressLine2
        {
            get
            {
                string addressLine = string.Empty;
                if ((_dsMainData != null) &&
                   (_dsMainData.Tables.Count > 0) &&
                   (_dsMainData.Tables[0].Rows.Count > 0))
                {
                    addressLine = _dsMainData.Tables[0].Rows[0][COL_AddressLine2] as string;
                }
                return addressLine;
            }
        }
        /// <summary>
        /// Retrieves the primary address line3 of the contact
        /// </summary>
        public string PrimaryAddressLine3
        {
            get
            {
                string addressLine = string.Empty;
                if ((_dsMainData != null) &&
                   (_dsMainData.Tables.Count > 0) &&
                   (_dsMainData.Tables[0].Rows.Count > 0))
                {
                    addressLine = _dsMainData.Tables[0].Rows[0][COL_AddressLine3] as string;
                }
                return addressLine;
            }
        }
        /// <summary>
        /// Retrieves the primary address town of the contact
        /// </summary>
        public string PrimaryAddressTown
        {
            get
            {
                string town = string.Empty;
                if ((_dsMainData != null) &&
                   (_dsMainData.Tables.Count > 0) &&
                   (_dsMainData.Tables[0].Rows.Count > 0))
                {
                    town = _dsMainData.Tables[0].Rows[0][COL_Town] as string;
                }
                return town;
            }
        }
        /// <summary>
        /// Retrieves the primary address county of the contact
        /// </summary>
        public string PrimaryAddressCounty
        {
            get
            {
                string county = string.Empty;
                if ((_dsMainData != null) &&
                   (_dsMainData.Tables.Count > 0) &&
                   (_dsMainData.Tables[0].Rows.Count > 0))
                {
                    county = _dsMainData.Tables[0].Rows[0][COL_County] as string;
                }
                return county;
            }
        }
        /// <summary>
        /// Retrieves the primary address post code of the contact
        /// </summary>
        public string PrimaryAddressPostCode
        {
            get
            {
                string postCode = string.Empty;
                if ((_dsMainData != null) &&
                   (_dsMainData.Tables.Count > 0) &&
                   (_dsMainData.Tables[0].Rows.Count > 0))
                {
                    postCode = _dsMainData.Tables[0].Rows[0][COL_PostCode] as string;
                }
                return postCode;
            }
        }
        /// <summary>
        /// Retrieves the primary address country of the contact
        /// </summary>
        public string PrimaryAddressCountry
        {
            get
            {
                string country = string.Empty;
                if ((_dsMainData != null) &&
                   (_dsMainData.Tables.Count > 0) &&
                   (_dsMainData.Tables[0].Rows.Count > 0))
                {
                    country = _dsMainData.Tables[0].Rows[0][COL_Country] as string;
                }
                return country;
            }
        }
        #endregion

        #region Main Table Data
        /// <summary>
        /// Retrieves the main table for contact
        /// </summary>
        public DataTable MainTable
        {
            get
            {
                // This builds a fresh two-column string table on every get, pivoting the single
                // main row into one output row per source column.
                DataTable mainDT = new DataTable();
                mainDT.Columns.Add(COL_ContactFieldName, System.Type.GetType("System.String"));
                mainDT.Columns.Add(COL_ContactFieldValue, System.Type.GetType("System.String"));

                if ((_dsMainData != null) &&
                    (_dsMainData.Tables.Count > 0) &&
                    (_dsMainData.Tables[0].Rows.Count > 0))
                {
                    DataRow row = _dsMainData.Tables[0].Rows[0];
                    DataRow insertRow;
                    string fieldValue;
                    // For example, a main row with columns FName = "A" and LName = "B" produces
                    // two rows: ("FName", "A") and ("LName", "B"), in the source column order.
                    foreach (DataColumn col in _dsMainData.Tables[0].Columns)
                    {
                        insertRow = mainDT.NewRow();
                        insertRow[COL_ContactFieldName] = col.ColumnName;
                        // ToString turns DBNull into an empty string, so the value column never
                        // holds DBNull.
                        fieldValue = row[col.ColumnName].ToString();
                        insertRow[COL_ContactFieldValue] = fieldValue;
                        mainDT.Rows.Add(insertRow);
                    }
                    // AcceptChanges marks the added rows as Unchanged, so a consumer calling
                    // GetChanges sees only its own later edits.
                    mainDT.AcceptChanges();
                }
                return mainDT;
            }
        }

        /// <summary>
        /// Retrieves the address table for contact
        /// </summary>
        public DataTable AddressTable
        {
            get
            {
                DataTable addressDT = new DataTable();
                if ((_dsAddressAndPhoneData != null) &&
                    (_dsAddressAndPhoneData.Tables.Count > 0))
                {
                    // Copy detaches the result from the cached DataSet. The expression columns
                    // added next therefore do not alter _dsAddressAndPhoneData, and each get
                    // starts from the original schema.
                    addressDT = _dsAddressAndPhoneData.Tables[0].Copy();
                    // This is a computed column evaluated by the DataTable itself. It refers to
                    // Line1, Line2, Line3, Town, County and Country by literal name, so the copied
                    // table must contain all of them. The separating spaces are kept even when a
                    // part is empty.
                    addressDT.Columns.Add(COL_FullAddress, System.Type.GetType("System.String"), "Line1 + ' ' + Line2 + ' ' + Line3 + ' ' + Town + ' ' + County + ' ' + Country");
                    // This expression depends on FullAddress, so it must be added after that
                    // column. For an address type "Home", it yields "Home:" followed by the full
                    // address, with no space after the colon.
                    addressDT.Columns.Add(COL_DisplayAddress, System.Type.GetType("System.String"), "AddressTypeDesc + ':' + FullAddress");
                }
                return addressDT;
            }
        }

        /// <summary>
        /// Retrieves the relationship table for contact
        /// </summary>
        public DataTable RelationshipTable
        {
            get
            {
                // An empty table with no columns is returned when no relationship data is loaded.
                DataTable relationshipDT = new DataTable();

                if ((_dsRelationshipData != null) &&
                    (_dsRelationshipData.Tables.Count > 0))
                {
                    // The rows come from a copy of the table at index 3 of the relationship
                    // result, which keeps the cached DataSet unchanged.
                    relationshipDT = _dsRelationshipData.Tables[3].Copy();
                    // An empty expression string gives an ordinary writable column rather than a
                    // computed one, which the loop below needs in order to assign values.
                    relationshipDT.Columns.Add(COL_RelatedContactName, System.Type.GetType("System.String"), String.Empty);

                    relationshipDT.Columns.Add(COL_Salutation, System.Type.GetType("System.String"), String.Empty);
                    relationshipDT.Columns.Add(COL_Addressee, System.Type.GetType("System.String"), String.Empty);
                    relationshipDT.Columns.Add(COL_Pref, System.Type.GetType("System.String"), String.Empty);
                    relationshipDT.Columns.Add(COL_FName, System.Type.GetType("System.String"), String.Empty);
                    relationshipDT.Columns.Add(COL_LName, System.Type.GetType("System.String"), String.Empty);
                    relationshipDT.Columns.Add(COL_MailingName, System.Type.GetType("System.String"), String.Empty);
                    relationshipDT.Columns.Add(COL_AddressLine1, System.Type.GetType("System.String"), String.Empty);
                    relationshipDT.Columns.Add(COL_AddressLine2, System.Type.GetType("System.String"), String.Empty);
                    relationshipDT.Columns.Add(COL_AddressLine3, System.Type.GetType("System.String"), String.Empty);
                    relationshipDT.Columns.Add(COL_Town, System.Type.GetType("System.String"), String.Empty);
                    relationshipDT.Columns.Add(COL_County, System.Type.GetType("System.String"), String.Empty);
                    relationshipDT.Columns.Add(COL_PostCode, System.Type.GetType("System.String"), String.Empty);
                    relationshipDT.Columns.Add(COL_Country, System.Type.GetType("System.String"), String.Empty);
                    for (int i = 0; i < relationshipDT.Rows.Count; i++)
                    {
                        // The value stays -1 when RelatedContact cannot be parsed as an integer.
                        // The row is then filled from whatever the procedures return for key -1.
                        int relatedID = -1;

                        try
                        {
                            relatedID = Int32.Parse(relationshipDT.Rows[i][COL_RelatedContact].ToString());
                        } catch (Exception exp)
                        {
                            
                        }
                       
                        
                        // The constructor already runs LoadContact in full, so the following
                        // LoadContactMainData repeats the main-details query. Each row therefore
                        // costs several database calls.
                        CentralContact cc = new CentralContact(new BePrimaryKey(relatedID));
                        cc.LoadContactMainData();

                        // The related contact's values are copied into this row. Null values from
                        // the "as string" accessors are stored as DBNull by the DataRow.
                        relationshipDT.Rows[i][COL_RelatedContactName] = cc.DisplayName;

                        relationshipDT.Rows[i][COL_Salutation] = cc.Salutation;
                        relationshipDT.Rows[i][COL_Addressee] = cc.Addressee;
                        relationshipDT.Rows[i][COL_Pref] = cc.Pref;
                        relationshipDT.Rows[i][COL_FName] = cc.FName;
                        relationshipDT.Rows[i][COL_LName] = cc.LName;
                        relationshipDT.Rows[i][COL_MailingName] = cc.MailingName;
                        relationshipDT.Rows[i][COL_AddressLine1] = cc.PrimaryAddressLine1;
                        relationshipDT.Rows[i][COL_AddressLine2] = cc.PrimaryAddressLine2;
                        relationshipDT.Rows[i][COL_AddressLine3] = cc.PrimaryAddressLine3;
                        relationshipDT.Rows[i][COL_Town] = cc.PrimaryAddressTown;
                        relationshipDT.Rows[i][COL_County] = cc.PrimaryAddressCounty;
                        relationshipDT.Rows[i][COL_PostCode] = cc.PrimaryAddressPostCode;
                        relationshipDT.Rows[i][COL_Country] = cc.PrimaryAddressCountry;
                    }
                    // AcceptChanges clears the modified state produced by the assignments above,
                    // so the returned table reports no pending changes.
                    relationshipDT.AcceptChanges();
                }

                return relationshipDT;
            }
        }

        /// <summary>
        /// Retrieves the addressees table for contact
        /// </summary>
        public DataTable AddresseesTable
        {

            // This produces the same columns and per-row lookup as RelationshipTable, but its rows
            // come from the table at index 5 of the relationship result.
            get
            {
                DataTable relationshipDT = new DataTable();

                if ((_dsRelationshipData != null) &&
                    (_dsRelationshipData.Tables.Count > 0))
                {
                    // Copy keeps the cached relationship DataSet free of the added columns and
                    // values.
                    relationshipDT = _dsRelationshipData.Tables[5].Copy();
                    relationshipDT.Columns.Add(COL_RelatedContactName, System.Type.GetType("System.String"), String.Empty);

                    relationshipDT.Columns.Add(COL_Salutation, System.Type.GetType("System.String"), String.Empty);
                    relationshipDT.Columns.Add(COL_Addressee, System.Type.GetType("System.String"), String.Empty);
                    relationshipDT.Columns.Add(COL_Pref, System.Type.GetType("System.String"), String.Empty);
                    relationshipDT.Columns.Add(COL_FName, System.Type.GetType("System.String"), String.Empty);
                    relationshipDT.Columns.Add(COL_LName, System.Type.GetType("System.String"), String.Empty);
                    relationshipDT.Columns.Add(COL_MailingName, System.Type.GetType("System.String"), String.Empty);
                    relationshipDT.Columns.Add(COL_AddressLine1, System.Type.GetType("System.String"), String.Empty);
                    relationshipDT.Columns.Add(COL_AddressLine2, System.Type.GetType("System.String"), String.Empty);
                    relationshipDT.Columns.Add(COL_AddressLine3, System.Type.GetType("System.String"), String.Empty);
                    relationshipDT.Columns.Add(COL_Town, System.Type.GetType("System.String"), String.Empty);
                    relationshipDT.Columns.Add(COL_County, System.Type.GetType("System.String"), String.Empty);
                    relationshipDT.Columns.Add(COL_PostCode, System.Type.GetType("System.String"), String.Empty);
                    relationshipDT.Columns.Add(COL_Country, System.Type.GetType("System.String"), String.Empty);

                    for (int i = 0; i < relationshipDT.Rows.Count; i++)
                    {
                        int relatedID = -1;

                        try
                        {
                            relatedID = Int32.Parse(relationshipDT.Rows[i][COL_RelatedContact].ToString());
                        }
                        catch (Exception exp)
                        {


                        }


                        // As in RelationshipTable, this constructs a full contact and then reloads
                        // its main details, once for each addressee row.
                        CentralContact cc = new CentralContact(new BePrimaryKey(relatedID));
                        cc.LoadContactMainData();

                        relationshipDT.Rows[i][COL_RelatedContactName] = cc.DisplayName;

                        relationshipDT.Rows[i][COL_Salutation] = cc.Salutation;
                        relationshipDT.Rows[i][COL_Addressee] = cc.Addressee;
                        relationshipDT.Rows[i][COL_Pref] = cc.Pref;
                        relationshipDT.Rows[i][COL_FName] = cc.FName;
                        relationshipDT.Rows[i][COL_LName] = cc.LName;
                        relationshipDT.Rows[i][COL_MailingName] = cc.MailingName;
                        relationshipDT.Rows[i][COL_AddressLine1] = cc.PrimaryAddressLine1;
                        relationshipDT.Rows[i][COL_AddressLine2] = cc.PrimaryAddressLine2;
                        relationshipDT.Rows[i][COL_AddressLine3] = cc.PrimaryAddressLine3;
                        relationshipDT.Rows[i][COL_Town] = cc.PrimaryAddressTown;
                        relationshipDT.Rows[i][COL_County] = cc.PrimaryAddressCounty;
                        relationshipDT.Rows[i][COL_PostCode] = cc.PrimaryAddressPostCode;
                        relationshipDT.Rows[i][COL_Country] = cc.PrimaryAddressCountry;
                    }
                    relationshipDT.AcceptChanges();
                }

                return relationshipDT;
            }
        }

        /// <summary>
        /// Retrieves the email table for contact
        /// </summary>
        public DataTable EmailAddressTable
        {
            get
            {
                // The three-column schema is created up front, so callers get the same columns
                // even when there is no data.
                DataTable emailAddressDT = new DataTable();
                emailAddressDT.Columns.Add(COL_EmailDesc, System.Type.GetType("System.String"));
                emailAddressDT.Columns.Add(COL_Email, System.Type.GetType("System.String"));
                emailAddressDT.Columns.Add(COL_Primary, System.Type.GetType("System.Boolean"));

                // The phone and email rows are in table 2, so at least three tables are required.
                // Otherwise the empty table is returned.
                if ((_dsAddressAndPhoneData != null) &&
                    (_dsAddressAndPhoneData.Tables.Count > 2))
                {
                    DataTable dt = _dsAddressAndPhoneData.Tables[2];
                    DataRow newRow;
                    foreach (DataRow row in dt.Rows)
                    {
                        // The comparison is made on the string form, so a NumType column stored as
                        // an integer or as text both match. Rows with any other value are skipped.
                        if (row[COL_NumType].ToString() == "1") //Email
                        {
                            newRow = emailAddressDT.NewRow();
                            // The phone-row columns are renamed on the way across: PhoneNumDesc
                            // becomes EmailDesc, Description becomes Email, and Primary is copied
                            // as is.
                            newRow[COL_EmailDesc] = row[COL_PhoneNumDesc];
                            newRow[COL_Email] = row[COL_Description];
                            newRow[COL_Primary] = row[COL_Primary];
                            emailAddressDT.Rows.Add(newRow);
                        }
                    }
                    emailAddressDT.AcceptChanges();
                }
                return emailAddressDT;
            }
        }

        /// <summary>
        /// This returns the code as a string, or an empty string when the procedure leaves the
        /// second parameter as DBNull or a DACException is logged. The DataSet returned by ExecSP
        /// is ignored, and only the parameter value is read.
        /// </summary>
        public static string GetCentralCodeForContact(BePrimaryKey contactId)
        {
            string retCentralCode = string.Empty;
            try
            {
                SqlParameter[] spParams =
                    DAC.GetSpParameterSet(BoInit.DMConnectionString, "DM_pGetCentralContactCode");

                spParams[0].Value = contactId.ToInt();
                // The second parameter starts as DBNull, so the check after execution can tell
                // whether the procedure assigned it a value.
                spParams[1].Value = System.DBNull.Value;

                DAC.ExecSP(BoInit.DMConnectionString, "DM_pGetCentralContactCode", spParams);
                // The code is read back through the same parameter objects after execution, so
                // this relies on ExecSP executing with these instances.
                if (spParams[1].Value != System.DBNull.Value)
                {
                    retCentralCode = spParams[1].Value.ToString();
                }

            }
            catch (DACException ex)
            {
                ValnevikLog.Error("CentralContact.GetCentralCodeForContact. Error = " + ex.Message);
            }

            return retCentralCode;
        }

        #endregion

        #region Functions
        /// <summary>
        /// Retrieves the contact name with enclosed contact code
        /// (only if contact code is non-blank)
        /// </summary>
        public static string GetContactNameWithCode(BePrimaryKey contactId, string sContactName)
        {
            // Trimming makes a whitespace-only code count as blank. For example, code "AB1" with
            // the name "X Ltd" gives "AB1: X Ltd", while a blank code returns the name unchanged.
            string sCode = GetCentralCodeForContact(contactId).Trim();
            if (sCode != String.Empty)
            {
                return String.Format("{0}: {1}", sCode, sContactName);

            }
            return sContactName;
        }

        /// <summary>
        /// Retrieves the display name with enclosed contact code for the contact with the ContactId
        /// </summary>
        public static string GetContactNameWithCode(BePrimaryKey contactId)
        {
            // This constructs a full contact, with all its loads, only to read DisplayName. The
            // code lookup then runs as a separate database call.
            CentralContact cc = new CentralContact(contactId);
            return GetContactNameWithCode(contactId, cc.DisplayName);
        }

        /// <summary>
        /// Retrieves the ContactId where the lastname is matched
        /// Note that an empty BePrimaryKey will be returned if no record is found
        /// </summary>
        public static BePrimaryKey GetContactIdByLastName(string lastName)
        {
            // The result stays NULL_PRIMARY_KEY when no row matches, the value is not an Int32, or
            // a DACException is logged.
            BePrimaryKey val = BePrimaryKey.NULL_PRIMARY_KEY;

            try
            {
                string query = "select ContactId from Contact where LName = '{0}'";
                // A null last name becomes an empty string, and single quotes are doubled so they
                // stay inside the SQL literal. For example, O'Neil becomes O''Neil.
                string fullQuery = String.Format(query, (lastName ?? string.Empty).Replace("'", "''"));
                DataSet ds = DAC.ExecSQL(BoInit.DMConnectionString, fullQuery);
                // When several contacts share a last name, only the first row returned is used.
                // The query imposes no ordering on which one that is.
                if (ds.Tables[0].Rows.Count > 0)
                {
                    DataRow row = ds.Tables[0].Rows[0];

                    try
                    {
                        // The unboxing cast requires an Int32. Any other type or DBNull throws,
                        // the exception is caught, and the NULL key is returned.
                        int cID = (Int32)row[0];
                        val = new BePrimaryKey(cID);
                    }
                    catch (Exception innerEx)
                    {

                    }
                }

            }
            catch (DACException ex)
            {
                ValnevikLog.Error("CentralContact.GetContactIdByLastName. Error = " + ex.Message);
            }

            return val;
        }
        #endregion

    }
}
