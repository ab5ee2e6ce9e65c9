/*
 * Takes a follow-up document link through its whole life. A task row is created with Db and linked
 * by BOFollowUpTask to version 1 of a new document. The link is read back through ref parameters,
 * then deleted, and the test checks that no dm_followupdoclink row is left for the task.
 */
using VALNEVIK.KM.BO.DMBusiness.BusinessObjects;
using VALNEVIK.KM.DM.Tests.Support;
using VALNEVIK.KM.Lib.Core;
using Xunit;

namespace VALNEVIK.KM.DM.Tests.Business
{
    [Collection(DmCollection.Name)]
    public class FollowUpTaskTests
    {
        [Fact]
        public void Follow_up_link_is_added_read_and_deleted()
        {
            int employee = Db.NewEmployee("Planner " + Db.Unique());
            int contact = Db.NewContact("Client " + Db.Unique());
            BePrimaryKey doc = Docs.Add(employee, "follow me", contact).DocumentId;
            BePrimaryKey task = new BePrimaryKey(Db.NewActivityAction(contact, employee));

            BOFollowUpTask.AddFollowUpDocLinkInfo(task, doc, Docs.Version1);
            // The ref arguments start as null keys and an empty string, so the assertions pass
            // only if GetFollowUpDocLinkInfo fills them in.
            BePrimaryKey linkedDoc = BePrimaryKey.NULL_PRIMARY_KEY, linkedVersion = BePrimaryKey.NULL_PRIMARY_KEY;
            string application = string.Empty;
            BOFollowUpTask.GetFollowUpDocLinkInfo(task, ref linkedDoc, ref linkedVersion, ref application);

            Assert.Equal(doc, linkedDoc);
            Assert.Equal(Docs.Version1, linkedVersion);
            Assert.Equal("WORD", application);

            Assert.True(BOFollowUpTask.DeleteFollowUpDocLinkInfo(task));
            Assert.Equal(0L, Db.Scalar("select count(*) from dm_followupdoclink where activityactionid = @p0", task.ToInt()));
        }
    }
}
