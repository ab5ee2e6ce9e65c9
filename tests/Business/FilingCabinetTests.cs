/*
 * Checks that FilingCabinet saves, updates and deletes against the database. Each test creates its
 * cabinet through the business object or with Db, and then saves or deletes it. It then loads a
 * new FilingCabinet by id, or counts rows with SQL, to see what was stored. On update, Save
 * receives a copy of the security table taken before any edit, together with the edited cabinet.
 */
using System.Collections.Generic;
using VALNEVIK.KM.BO.DMBusiness.BusinessObjects;
using VALNEVIK.KM.BO.DMBusiness.TypedDataSet;
using VALNEVIK.KM.DM.Tests.Support;
using VALNEVIK.KM.Lib.Core;
using VALNEVIK.KM.Lib.Core.Data;
using Xunit;

namespace VALNEVIK.KM.DM.Tests.Business
{
    [Collection(DmCollection.Name)]
    public class FilingCabinetTests
    {
        [Fact]
        public void New_cabinet_is_saved_with_its_security_group()
        {
            string name = "Tax returns " + Db.Unique();
            int group = Db.NewSecurityGroup("Readers " + Db.Unique());
            FilingCabinet cabinet = FilingCabinet.New();
            cabinet.Name = name;
            // Only the first of the five flags is set, and the read-back below expects read
            // granted and edit refused.
            cabinet.SetSecurityGroup(new BePrimaryKey(group), true, false, false, false, false, "Readers");

            // Null is passed where the update test passes the security settings copied before
            // editing.
            cabinet.Save(new FilingCabinetExtraFieldsTDSet(), new List<int>(), null);

            FilingCabinet back = new FilingCabinet(cabinet.FilingCabinetId);
            Assert.Equal(name, back.Name);
            // IsActive and IsArchived are never set above, so these assertions check the defaults
            // a new cabinet is saved with.
            Assert.True(back.IsActive);
            Assert.False(back.IsArchived);
            var security = back.GetSecurityGroup(new BePrimaryKey(group));
            Assert.True(security.CanRead);
            Assert.False(security.CanEdit);
        }

        [Fact]
        public void Updated_cabinet_stores_its_flags_and_unlinks_a_removed_group()
        {
            int cabinetId = Db.NewFilingCabinet("Old name " + Db.Unique());
            int oldGroup = Db.NewSecurityGroup("Old group " + Db.Unique());
            int newGroup = Db.NewSecurityGroup("New group " + Db.Unique());
            // The old group is linked with SQL, so the cabinet loaded next starts with one
            // security row.
            Db.Scalar("insert into dm_filingcabinetsecurity (filingcabinetid, securitygroupid, canread) values (@p0, @p1, true)", cabinetId, oldGroup);

            FilingCabinet cabinet = new FilingCabinet(new BePrimaryKey(cabinetId));
            // The copy keeps the settings as loaded, holding only the old group, before the edits
            // below. Save receives it as the state before editing.
            var originalSecurity = cabinet.SecuritySettings.Copy() as FilingCabinetDetailTDSet.SecurityDataTable;
            cabinet.Name = "New name " + Db.Unique();
            cabinet.IsActive = false;
            cabinet.HasAssignment = true;
            cabinet.IsAssignmentMandatory = true;
            cabinet.RemoveSecurityGroup(new BePrimaryKey(oldGroup));
            // All five flags are set, which the full-access check after the reload relies on.
            cabinet.SetSecurityGroup(new BePrimaryKey(newGroup), true, true, true, true, true, "New group");
            cabinet.Save(cabinet.GetLinkedExtraFields(), new List<int>(), originalSecurity);

            FilingCabinet back = new FilingCabinet(new BePrimaryKey(cabinetId));
            Assert.Equal(cabinet.Name, back.Name);
            Assert.False(back.IsActive);
            Assert.True(back.HasAssignment);
            Assert.True(back.IsAssignmentMandatory);
            Assert.Null(back.GetSecurityGroup(new BePrimaryKey(oldGroup)));
            Assert.True(back.CheckIfAnySecurityGroupHasFullAccessRight());
        }

        [Fact]
        public void Empty_cabinet_is_deleted()
        {
            FilingCabinet cabinet = new FilingCabinet(new BePrimaryKey(Db.NewFilingCabinet("Empty " + Db.Unique())));

            // A cabinet holding no documents may be deleted.
            Assert.True(cabinet.CanDelete());
            cabinet.DeleteFilingCabinet();

            // count(*) comes back as a long, hence 0L, because a boxed int 0 would not equal it.
            Assert.Equal(0L, Db.Scalar("select count(*) from dm_filingcabinet where filingcabinetid = @p0", cabinet.FilingCabinetId.ToInt()));
        }

        [Fact]
        public void Delete_is_refused_while_the_cabinet_holds_documents()
        {
            int cabinetId = Db.NewFilingCabinet("In use " + Db.Unique());
            // The named cabinetId argument files the document in this cabinet, so the cabinet is
            // no longer empty.
            Docs.Add(Db.NewEmployee("Filer " + Db.Unique()), "filed", cabinetId: cabinetId);
            FilingCabinet cabinet = new FilingCabinet(new BePrimaryKey(cabinetId));

            Assert.False(cabinet.CanDelete());
            // Deleting anyway throws DACException, and the count below confirms that the row
            // stays.
            Assert.Throws<DACException>(() => cabinet.DeleteFilingCabinet());

            Assert.Equal(1L, Db.Scalar("select count(*) from dm_filingcabinet where filingcabinetid = @p0", cabinetId));
        }
    }
}
