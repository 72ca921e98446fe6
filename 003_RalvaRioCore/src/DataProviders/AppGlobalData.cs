/*
 * Keeps process-wide static values shared by every caller: insights credentials, the SignalR group
 * and URL, the department, a company flag, and one remembered desklog visit. The visit is stored
 * by SetDesklogVisit, read back by GetDesklogVisit for the same customer only, and dropped by
 * ClearDesklogVisit. Because the fields are static, one visit exists at a time across the app.
 */
namespace RalvaRio.Core.DataProviders
{
    public class AppGlobalData : RalvaRio.Util.DataProviders.BaseAppGlobalData
    {
        public static string Current_AzureInsightsApplicationID;
        public static string Current_AzureInsightsAPIkey;
        public static string Current_SignalR_Group;
        public static int Current_DepartmentID;
        public static bool Current_CompanyHasOnPoint;
        public static string Current_SignalR_URL;

        #region DesklogVisit
        private static DesklogVisitContext CurrentDesklogVisit;

        /// <summary>
        /// Returns null in three cases: nothing is stored, the stored customer differs, or the
        /// stored visit id is null. For example, SetDesklogVisit(42, null) followed by
        /// GetDesklogVisit(42) gives null.
        /// </summary>
        public static DesklogVisitContext GetDesklogVisit(long customerId)
        {
            if (CurrentDesklogVisit != null && CurrentDesklogVisit.CustomerId == customerId)
            {
                if (CurrentDesklogVisit.DesklogVisitId != null)
                {
                    return CurrentDesklogVisit;
                }
            }
            return null;
        }

        public static void SetDesklogVisit(long customerId, long? desklogVisitId)
        {
            // Replaces any earlier context, so setting a visit for customer 7 discards the one
            // held for customer 42.
            CurrentDesklogVisit = new DesklogVisitContext(customerId, desklogVisitId);
        }

        public static void ClearDesklogVisit()
        {
            CurrentDesklogVisit = null;
        }

        public class DesklogVisitContext
        {
            public long CustomerId { get; set; }
            public long? DesklogVisitId { get; set; }

            public DesklogVisitContext(long customerId, long? desklogVisitId)
            {
                this.CustomerId = customerId;
                this.DesklogVisitId = desklogVisitId;
            }
        }
        #endregion
    }
}
