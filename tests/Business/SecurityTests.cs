/*
 * Checks that DMSecurity.HasPermission for the contact check-out task follows the tasks granted to
 * the employee's security group. The theory runs once with the group granted that task, expecting
 * true, and once with another task, expecting false.
 */
using VALNEVIK.KM.BO.DMBusiness.BusinessObjects;
using VALNEVIK.KM.DM.Tests.Support;
using VALNEVIK.KM.Lib.Core;
using Xunit;

namespace VALNEVIK.KM.DM.Tests.Business
{
    [Collection(DmCollection.Name)]
    public class SecurityTests
    {
        /// <summary>The employee's group holds the checked task, or only another task.</summary>
        [Theory]
        [InlineData("#Contact #Check Out", true)]
        [InlineData("#Contact #Check In", false)]
        public void Task_permission_follows_the_tasks_of_the_employees_groups(string groupTask, bool granted)
        {
            int employee = Db.NewEmployee("Clerk " + Db.Unique());
            int group = Db.NewSecurityGroup("Clerks " + Db.Unique());
            Db.AddToGroup(employee, group);
            Db.GrantTask(group, groupTask);

            Assert.Equal(granted, DMSecurity.HasPermission(DMTask.ContactCheckOut, new BePrimaryKey(employee)));
        }
    }
}
