// Reads the database back and creates the Central rows a test needs, with parameterised SQL (@p0, @p1, ...).
using System;
using System.IO;
using Npgsql;

namespace VALNEVIK.KM.DM.Tests.Support
{
    /// <summary>
    /// Each call opens a connection of its own from DmFixture.ConnectionString, so the collection
    /// fixture must have run first; no transaction spans calls, and the rows stay after a test,
    /// which is why names carry Unique().
    /// </summary>
    internal static class Db
    {
        public static object Scalar(string sql, params object[] args)
        {
            using (var conn = new NpgsqlConnection(DmFixture.ConnectionString))
            using (var cmd = new NpgsqlCommand(sql, conn))
            {
                for (int i = 0; i < args.Length; i++)
                {
                    // A C# null is sent as DBNull.Value so the parameter carries SQL NULL.
                    cmd.Parameters.AddWithValue("p" + i, args[i] ?? DBNull.Value);
                }
                conn.Open();
                return cmd.ExecuteScalar();
            }
        }

        public static T Scalar<T>(string sql, params object[] args)
        {
            // An unboxing cast: T must be the exact type Npgsql returns, such as int for an
            // integer column, and a missing row or SQL NULL cannot become a value type like int.
            return (T)Scalar(sql, args);
        }

        /// <summary>A short text that differs on every call, for names and codes.</summary>
        public static string Unique()
        {
            // The first 8 of the GUID's 32 hex digits, upper-cased.
            return Guid.NewGuid().ToString("N").Substring(0, 8).ToUpperInvariant();
        }

        public static int NewContact(string fullName, string email = null)
        {
            // The full name is stored as lname as well; a null email is stored as NULL.
            return Scalar<int>("insert into contact (contacttype, fullname, lname, email) values (2, @p0, @p0, @p1) returning contactid",
                fullName, email);
        }

        public static int NewEmployee(string fullName)
        {
            int contactId = NewContact(fullName);
            // The same code, "E" plus 8 hex digits, is used both as employeecode and as login.
            return Scalar<int>("insert into employee (contactid, employeecode, login) values (@p0, @p1, @p1) returning employeeid",
                contactId, "E" + Unique());
        }

        public static int NewClient(int contactId, string code)
        {
            return Scalar<int>("insert into client (contactid, clientcode) values (@p0, @p1) returning clientid", contactId, code);
        }

        public static int NewSupplier(int contactId, string code)
        {
            return Scalar<int>("insert into supplier (contactid, suppliercode) values (@p0, @p1) returning supplierid", contactId, code);
        }

        public static int NewAssignment(int clientId, string code, string nameRight)
        {
            // nameRight fills both name and nameright.
            return Scalar<int>("insert into assignment (clientid, code, name, nameright) values (@p0, @p1, @p2, @p2) returning assignmentid",
                clientId, code, nameRight);
        }

        public static int NewSecurityGroup(string name)
        {
            return Scalar<int>("insert into securitygroup (name) values (@p0) returning securitygroupid", name);
        }

        public static void AddToGroup(int employeeId, int groupId)
        {
            Scalar("insert into employeesecuritygroup (employeeid, securitygroupid) values (@p0, @p1)", employeeId, groupId);
        }

        public static void GrantTask(int groupId, string taskName)
        {
            // Insert-select: if no task has that name, nothing is inserted and no error is raised.
            Scalar("insert into securitygrouptask (securitygroupid, taskid) select @p0, taskid from task where taskname = @p1",
                groupId, taskName);
        }

        public static int NewFilingCabinet(string name)
        {
            return Scalar<int>("insert into dm_filingcabinet (filingcabinetname) values (@p0) returning filingcabinetid", name);
        }

        public static int NewActivityAction(int contactId, int employeeId)
        {
            return Scalar<int>("insert into activityaction (contactid, employeeid, subject) values (@p0, @p1, 'Follow up') returning activityactionid",
                contactId, employeeId);
        }

        /// <summary>The store file of a document version: the configured file store, the version's sub path and file name.</summary>
        public static string StoreFile(int documentId, int versionId)
        {
            // Three separate reads; the result is store, then subPath, then fileName.
            string store = Scalar<string>("select keyvalue from configuration where keyname = 'DMFileStore'");
            string subPath = Scalar<string>("select subpath from dm_documentversion where documentid = @p0 and versionid = @p1", documentId, versionId);
            string fileName = Scalar<string>("select filename from dm_documentversion where documentid = @p0 and versionid = @p1", documentId, versionId);
            return Path.Combine(Path.Combine(store, subPath), fileName);
        }

        /// <summary>A new local file holding the text, in a temp folder of its own.</summary>
        public static string TempFile(string content, string extension)
        {
            // Each call gets a folder of its own under temp/dm-tests, so the fixed name local plus
            // extension never collides.
            string dir = Path.Combine(Path.GetTempPath(), "dm-tests", Unique());
            Directory.CreateDirectory(dir);
            string file = Path.Combine(dir, "local" + extension);
            File.WriteAllText(file, content);
            return file;
        }
    }
}
