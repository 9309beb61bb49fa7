// Stand-in for the local posting engine's status updates: menu item availability, barcodes, teams, employees, kitchen theme and shifts held in memory per handler.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using Elmetor.LES.EGateway;

namespace Elmetor.TotalsPosting
{
    /// <summary>Result of a status update that completes or not.</summary>
    public class UpdateStatusResult
    {
        public CGwErrorCode ReturnCode;
        /// <summary>
        /// Any code other than CGWERR_SUCCESS, including the not-found codes, counts as not done.
        /// </summary>
        public bool IsDone { get { return ReturnCode == CGwErrorCode.CGWERR_SUCCESS; } }
    }

    /// <summary>
    /// Answers posting status calls from in-memory tables kept separately for each handler. Every
    /// call locks that handler's store first, and success is returned unless a check below says
    /// otherwise.
    /// </summary>
    public static class UpdateStatusFuncs
    {
        /// <summary>What one handler holds.</summary>
        private class Store
        {
            /// <summary>
            /// Availability summaries keyed by menu item definition ID. Both
            /// UpdateMenuItemAvailability and UpdateMenuItemDefinitionAndPrices write them, and
            /// CheckMenuItemAvailable reads them.
            /// </summary>
            public readonly Dictionary<long, MenuItemSummary> MenuItems = new Dictionary<long, MenuItemSummary>();
            public readonly Dictionary<long, MenuItemData> MenuItemDefs = new Dictionary<long, MenuItemData>();
            public readonly Dictionary<long, BarcodeData> Barcodes = new Dictionary<long, BarcodeData>();
            public readonly Dictionary<int, TeamMemberData> Teams = new Dictionary<int, TeamMemberData>();
            public readonly Dictionary<long, EmployeeData> Employees = new Dictionary<long, EmployeeData>();
            /// <summary>
            /// Holds one add request per employee ID.
            /// </summary>
            public readonly Dictionary<long, CGwAddEmployeeReq> EmployeeInstances = new Dictionary<long, CGwAddEmployeeReq>();
            /// <summary>
            /// Key and value are both the revenue center ID, so this acts as a set of RVCs that had
            /// a kitchen theme update.
            /// </summary>
            public readonly Dictionary<long, long> ActiveKitchenThemeRvcs = new Dictionary<long, long>();
            public readonly Dictionary<int, int> WorkstationDefaultRvc = new Dictionary<int, int>();
            /// <summary>
            /// Numbers may repeat. ReadShiftNumberList removes duplicates and sorts them, and
            /// ReadCurrentShiftNumberList takes the largest.
            /// </summary>
            public readonly List<int> ShiftNumbers = new List<int>();
        }

        /// <summary>
        /// ConditionalWeakTable ties each store to its handler without keeping the handler alive.
        /// Once the handler is collected, its store can be collected too.
        /// </summary>
        private static readonly ConditionalWeakTable<TotalsPostingHandler, Store> sStores = new ConditionalWeakTable<TotalsPostingHandler, Store>();

        private static Store StoreOf(TotalsPostingHandler handler)
        {
            // Creates the store on first use. Concurrent first calls for one handler still all
            // receive the same store.
            return sStores.GetValue(handler, h => new Store());
        }

        /// <summary>An item whose count is checked must have at least orderCount left; remainingCount is what is left (-1: not counted).</summary>
        public static CGwErrorCode CheckMenuItemAvailable(long menuItemDefID, int orderCount, out int remainingCount, bool dontNotify, int workstationDbId, TotalsPostingHandler handler)
        {
            Store s = StoreOf(handler);
            // Locking the store serializes the operations of one handler, while different handlers
            // don't block each other.
            lock (s)
            {
                MenuItemSummary mi;
                // Stays -1 unless the item is unavailable (0) or counted (its SpecialCount).
                remainingCount = -1;
                if (!s.MenuItems.TryGetValue(menuItemDefID, out mi))
                {
                    // An item with no stored status is treated as freely available.
                    return CGwErrorCode.CGWERR_SUCCESS;
                }
                // Unavailability wins over the count, so the call is denied whatever orderCount
                // is.
                if (mi.MenuItemUnavailable)
                {
                    remainingCount = 0;
                    return CGwErrorCode.CGWERR_ACCESS_DENIED;
                }
                if (!mi.CheckMenuItemAvailability)
                {
                    return CGwErrorCode.CGWERR_SUCCESS;
                }
                remainingCount = mi.SpecialCount;
                // With SpecialCount 3, an orderCount of 4 gives remainingCount 3 and
                // ACCESS_DENIED, while 3 succeeds. The count is only checked here, not lowered.
                return mi.SpecialCount >= orderCount ? CGwErrorCode.CGWERR_SUCCESS : CGwErrorCode.CGWERR_ACCESS_DENIED;
            }
        }

        public static CGwErrorCode UpdateMenuItemAvailability(long menuItemDefID, int count, bool menuItemUnavailable, bool checkMenuItemAvailability, bool dontNotify, int workstationDbId, TotalsPostingHandler handler)
        {
            Store s = StoreOf(handler);
            lock (s)
            {
                // Replaces the whole summary, so HierStrucID and MiMasterObjectNumber from an
                // earlier definition update are not carried over.
                s.MenuItems[menuItemDefID] = new MenuItemSummary { MenuItemDbId = menuItemDefID, SpecialCount = count, MenuItemUnavailable = menuItemUnavailable, CheckMenuItemAvailability = checkMenuItemAvailability };
            }
            return CGwErrorCode.CGWERR_SUCCESS;
        }

        public static CGwErrorCode ReadMenuItemAvailability(List<long> ancestors, TotalsPostingHandler handler, out List<MenuItemSummary> menuItemSummaryList)
        {
            Store s = StoreOf(handler);
            lock (s)
            {
                // An item passes when ancestors is null or empty, when its HierStrucID is 0, or
                // when its HierStrucID is in ancestors. For example, ancestors [5] returns items
                // at 0 and 5 but not 7.
                menuItemSummaryList = s.MenuItems.Values.Where(m => ancestors == null || ancestors.Count == 0 || m.HierStrucID == 0 || ancestors.Contains(m.HierStrucID)).ToList();
            }
            return CGwErrorCode.CGWERR_SUCCESS;
        }

        public static CGwErrorCode ClearMenuItemAvailabilityStatus(TotalsPostingHandler handler, ClearMenuItemAvailStatusParameter param)
        {
            Store s = StoreOf(handler);
            // Drops every held summary, while MenuItemDefs and the other tables stay.
            lock (s) { s.MenuItems.Clear(); }
            return CGwErrorCode.CGWERR_SUCCESS;
        }

        public static CGwErrorCode UpdateMenuItemDefinitionAndPrices(MenuItemData menuItemData, TotalsPostingHandler handler)
        {
            Store s = StoreOf(handler);
            lock (s)
            {
                // Keeps the definition and rebuilds its summary from it, so a later
                // CheckMenuItemAvailable sees this definition's count and flags.
                s.MenuItemDefs[menuItemData.MenuItemDefID] = menuItemData;
                s.MenuItems[menuItemData.MenuItemDefID] = new MenuItemSummary { MenuItemDbId = menuItemData.MenuItemDefID, HierStrucID = menuItemData.HierStrucID,
                    MiMasterObjectNumber = menuItemData.MenuItemMasterObjectNumber, SpecialCount = menuItemData.SpecialCount,
                    MenuItemUnavailable = menuItemData.MenuItemUnavailable, CheckMenuItemAvailability = menuItemData.CheckMenuItemAvailability };
            }
            return CGwErrorCode.CGWERR_SUCCESS;
        }

        /// <summary>Replaces a held barcode; one not held is not found.</summary>
        public static CGwErrorCode UpdateBarcode(BarcodeData barcodeData, TotalsPostingHandler handler)
        {
            Store s = StoreOf(handler);
            lock (s)
            {
                if (!s.Barcodes.ContainsKey(barcodeData.BarcodeID)) return CGwErrorCode.cGW_RECORD_NOT_FOUND;
                s.Barcodes[barcodeData.BarcodeID] = barcodeData;
            }
            return CGwErrorCode.CGWERR_SUCCESS;
        }

        public static CGwErrorCode CheckIfBarcodeExistedInLocalDbIfNotInsert(BarcodeData barcodeData, TotalsPostingHandler handler)
        {
            Store s = StoreOf(handler);
            lock (s)
            {
                // Inserts only when absent and reports success either way, so an existing barcode
                // is left unchanged.
                if (!s.Barcodes.ContainsKey(barcodeData.BarcodeID)) s.Barcodes[barcodeData.BarcodeID] = barcodeData;
            }
            return CGwErrorCode.CGWERR_SUCCESS;
        }

        public static CGwErrorCode AddBarcode(BarcodeData barcodeData, TotalsPostingHandler handler)
        {
            Store s = StoreOf(handler);
            // Adds or overwrites without a check, unlike UpdateBarcode, which needs the barcode
            // held, and the insert-if-missing call above, which never overwrites.
            lock (s) { s.Barcodes[barcodeData.BarcodeID] = barcodeData; }
            return CGwErrorCode.CGWERR_SUCCESS;
        }

        public static CGwErrorCode WriteTeamMemberList(ref TeamMemberData teamMemberData, TotalsPostingHandler handler, bool dontNotify)
        {
            Store s = StoreOf(handler);
            // Inserts or replaces by TeamID and reports success through the ref parameter as well
            // as the return value.
            lock (s) { s.Teams[teamMemberData.TeamID] = teamMemberData; }
            teamMemberData.ReturnCode = (int)CGwErrorCode.CGWERR_SUCCESS;
            return CGwErrorCode.CGWERR_SUCCESS;
        }

        public static CGwErrorCode UpdateTeamMemberList(ref TeamMemberData teamMemberData, TotalsPostingHandler handler, bool dontNotify)
        {
            Store s = StoreOf(handler);
            CGwErrorCode rc = CGwErrorCode.CGWERR_SUCCESS;
            lock (s)
            {
                // Only a held team is replaced. Otherwise the not-found code is both written into
                // teamMemberData and returned.
                if (s.Teams.ContainsKey(teamMemberData.TeamID)) s.Teams[teamMemberData.TeamID] = teamMemberData;
                else rc = CGwErrorCode.cGW_RECORD_NOT_FOUND;
            }
            teamMemberData.ReturnCode = (int)rc;
            return rc;
        }

        public static CGwErrorCode DeleteTeams(ref TeamMemberDataList teamMemberDataList, TotalsPostingHandler handler)
        {
            Store s = StoreOf(handler);
            lock (s)
            {
                // Teams not held are skipped, since Dictionary.Remove just returns false, and the
                // call still succeeds.
                foreach (TeamMemberData team in teamMemberDataList) s.Teams.Remove(team.TeamID);
            }
            return CGwErrorCode.CGWERR_SUCCESS;
        }

        public static CGwErrorCode AddEmployee(EmployeeData employeeData, TotalsPostingHandler handler)
        {
            Store s = StoreOf(handler);
            // Overwrites any employee with the same ID. AddEmployeeInstance only accepts employees
            // added here.
            lock (s) { s.Employees[employeeData.EmployeeID] = employeeData; }
            return CGwErrorCode.CGWERR_SUCCESS;
        }

        /// <summary>Adds an instance of a held employee; an unknown employee is not found.</summary>
        public static UpdateStatusResult AddEmployeeInstance(CGwAddEmployeeReq req, Guid requestGuid, TotalsPostingHandler handler)
        {
            Store s = StoreOf(handler);
            lock (s)
            {
                if (!s.Employees.ContainsKey(req.mEmployeeID)) return new UpdateStatusResult { ReturnCode = CGwErrorCode.CGWERR_EMPLOYEE_NOT_FOUND };
                // Keyed by employee, so a later instance request for the same employee replaces
                // the earlier one.
                s.EmployeeInstances[req.mEmployeeID] = req;
            }
            return new UpdateStatusResult { ReturnCode = CGwErrorCode.CGWERR_SUCCESS };
        }

        public static CGwErrorCode UpdateActiveKitchenTheme(CGwUpdateActiveKitchenThemeReq req, TotalsPostingHandler handler)
        {
            Store s = StoreOf(handler);
            lock (s) { s.ActiveKitchenThemeRvcs[req.mRvcID] = req.mRvcID; }
            return CGwErrorCode.CGWERR_SUCCESS;
        }

        public static CGwErrorCode UpdateWorkstationDefaultRevenueCenter(int workstationId, int rvcId, TotalsPostingHandler handler)
        {
            Store s = StoreOf(handler);
            // The last call for a workstation wins.
            lock (s) { s.WorkstationDefaultRvc[workstationId] = rvcId; }
            return CGwErrorCode.CGWERR_SUCCESS;
        }

        public static CGwErrorCode ReadShiftNumberList(CGwReadShiftNumberListReq req, TotalsPostingHandler handler, out List<int> shiftNumberList)
        {
            Store s = StoreOf(handler);
            // For example, stored [3, 1, 3] gives [1, 3].
            lock (s) { shiftNumberList = s.ShiftNumbers.Distinct().OrderBy(n => n).ToList(); }
            return CGwErrorCode.CGWERR_SUCCESS;
        }

        public static CGwErrorCode ReadCurrentShiftNumberList(object connection, CGwReadCurrentShiftNumberListReq req, TotalsPostingHandler handler, out List<int> currentShiftNumberList)
        {
            Store s = StoreOf(handler);
            // With no shifts the list is empty; otherwise it holds only the highest number, so [3,
            // 1, 3] gives [3].
            lock (s) { currentShiftNumberList = s.ShiftNumbers.Count == 0 ? new List<int>() : new List<int> { s.ShiftNumbers.Max() }; }
            return CGwErrorCode.CGWERR_SUCCESS;
        }
    }
}
