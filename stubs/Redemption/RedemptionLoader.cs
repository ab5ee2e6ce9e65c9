// Stand-in for Redemption's loader (Redemption.RedemptionLoader): creates the Redemption objects.
namespace Redemption
{
    public static class RedemptionLoader
    {
        public static RDOSession NewRDOSession()
        {
            return new RDOSession();
        }

        public static MAPIUtils NewMAPIUtils()
        {
            return new MAPIUtils();
        }

        public static SafeMailItem NewSafeMailItem()
        {
            return new SafeMailItem();
        }
    }
}
