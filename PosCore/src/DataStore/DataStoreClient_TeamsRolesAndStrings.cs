/*
 * Reads strings, roles and privileges, teams and team members, and assorted configuration records,
 * turning BinaryDataSet rows from m_DbDataStore into Db record objects. Several readers choose
 * between ReadRecordsDirect and ReadRecords through the shared _LiveDatabaseReads flag, while the
 * team readers read TEAM_DEF and TEAM_MEMBER_DEF with ReadRecordsDirect regardless of that flag.
 * Employee, operator and string-entry lookups first scan records from ReadAllRecords when caching
 * is enabled and fall back to internal readers on a miss. Per-employee privilege sets are kept in
 * the object cache. Team lookups chain: an object number that finds no team is retried as a team
 * number, and member lists are then fetched by the resolved team's ObjectNumber.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Linq;
using Elmetor.DataStore;
using Elmetor.EGatewayHandlerCommon;
using Elmetor.PosCore.Common;
using Elmetor.PosCore.Common.Classes;
using Elmetor.PosCore.DataStore.DbRecords;
using static Elmetor.PosCore.DataStore.DbRecords.DbKey;
using Elmetor.PosCore.Diagnostics;
using Elmetor.PosCore.Services.Classes;
using Elmetor.PosCore.Text;
using Elmetor.PosCore.DataStore.RawRecords;

namespace Elmetor.PosCore.DataStore
{
    public partial class DataStoreClient
    {
        /// <summary>
        /// Builds a DbStringEntry for the numeric string ID and returns its text in langID;
        /// ReadDefaultString below does the same with DefaultLangID.
        /// </summary>
        public string ReadString(DbKey.StringNumberID stringId, int langID)
        {
            DbStringEntry entry = new DbStringEntry(this, (Int64)stringId);
            return entry.GetText(langID);
        }

        public string ReadDefaultString(DbKey.StringNumberID stringId)
        {
            DbStringEntry entry = new DbStringEntry(this, (Int64)stringId);
            return entry.GetText(DefaultLangID);
        }

        /// <summary>
        /// Looks up ROLE_EMPLOYEE rows for the employee through ReadRecords, whatever
        /// _LiveDatabaseReads is, and resolves each RoleID with ReadRoleByID. Roles that do not
        /// resolve are dropped, and an employee with no rows gets an empty list, not null.
        /// </summary>
        public List<DbRole> ReadRolesByEmployee(DbKey.EmployeeID employeeID)
        {
            DataStoreFilter filter = new DataStoreFilter();

            filter.Add("EmployeeID", TypeCode.Int64, (Int64)employeeID);
            BinaryDataSet bds = m_DbDataStore.ReadRecords("ROLE_EMPLOYEE", filter);

            List<DbRole> roles = new List<DbRole>();

            for (int i = 0; i < bds.Rows; ++i)
            {
                Int64 id = bds.GetInt64(i, "RoleID");
                DbRole role = ReadRoleByID(new DbKey.RoleID(id));
                // As long as it's visible, the employee has the role
                if (role != null && IsRoleVisible(role))
                {
                    roles.Add(role);
                }
            }
            return roles;
        }

        /// <summary>
        /// Reads every TEAM_DEF row and keeps those whose HierStrucID equals filteredHierStrucID;
        /// the filtering happens in memory after the full read. Example: rows with HierStrucID 10,
        /// 20, 10 and a filter of 10 give a two-team list in row order.
        /// </summary>
        public List<DbTeamDef> ReadAllTeamsFilteredPerRVC(Int64 filteredHierStrucID)
        {
            var filter = new DataStoreFilter();

            EGatewayHandlerCommon.BinaryDataSet bds = m_DbDataStore.ReadRecordsDirect("TEAM_DEF", filter);
            List<DbTeamDef> teams = new List<DbTeamDef>();
            for (int i = 0; i < bds.Rows; i++)
            {
                int teamID = bds.GetInt32(i, "TeamID");
                Int64 HierStrucID = bds.GetInt64(i, "HierStrucID");
                int TeamNumber = bds.GetInt32(i, "TeamNumber");
                String teamName = bds.GetString(i, "TeamName");
                int objectNumber = bds.GetInt32(i, "ObjectNumber");

                var teamDef = new DbTeamDef();
                teamDef.TeamID = teamID;
                teamDef.HierStrucID = (Int64)new DbKey.HierStrucID(HierStrucID);
                teamDef.TeamNumber = TeamNumber;
                teamDef.TeamName = teamName;
                teamDef.ObjectNumber = objectNumber;

                if (teamDef.HierStrucID.Equals(filteredHierStrucID))
                {
                    teams.Add(teamDef);
                }
            }
            return teams;
        }

        /// <summary>
        /// Same row-to-DbTeamDef mapping as ReadAllTeamsFilteredPerRVC, without the hierarchy
        /// filter; an empty table yields an empty list.
        /// </summary>
        public List<DbTeamDef> ReadAllTeams()
        {
            var filter = new DataStoreFilter();

            EGatewayHandlerCommon.BinaryDataSet bds = m_DbDataStore.ReadRecordsDirect("TEAM_DEF", filter);
            List<DbTeamDef> teams = new List<DbTeamDef>();
            for (int i = 0; i < bds.Rows; i++)
            {
                int teamID = bds.GetInt32(i, "TeamID");
                Int64 HierStrucID = bds.GetInt64(i, "HierStrucID");
                int TeamNumber = bds.GetInt32(i, "TeamNumber");
                String teamName = bds.GetString(i, "TeamName");
                int objectNumber = bds.GetInt32(i, "ObjectNumber");

                var teamDef = new DbTeamDef();
                teamDef.TeamID = teamID;
                teamDef.HierStrucID = (Int64)new DbKey.HierStrucID(HierStrucID);
                teamDef.TeamNumber = TeamNumber;
                teamDef.TeamName = teamName;
                teamDef.ObjectNumber = objectNumber;

                teams.Add(teamDef);

            }
            return teams;
        }

        /// <summary>
        /// Tries the value first as a TEAM_DEF ObjectNumber and returns the first row, in the order
        /// the store returns them, whose HierStrucID matches filteredHierStrucID. Example:
        /// objectNumber 7 matching rows in hierarchies 10 and 20 with a filter of 20 returns the
        /// hierarchy-20 team. If no row matches, the value is retried as a TeamNumber.
        /// </summary>
        public DbTeamDef ReadTeamByObjectNumberFilteredPerRvc(int objectNumber, Int64 filteredHierStrucID)
        {
            var filter = new DataStoreFilter();

            filter.Add("ObjectNumber", TypeCode.Int32, objectNumber);

            EGatewayHandlerCommon.BinaryDataSet bds = m_DbDataStore.ReadRecordsDirect("TEAM_DEF", filter);
            List<DbTeamDef> teams = new List<DbTeamDef>();
            for (int i = 0; i < bds.Rows; i++)
            {
                int teamID = bds.GetInt32(i, "TeamID");
                Int64 HierStrucID = bds.GetInt64(i, "HierStrucID");
                int teamNumber = bds.GetInt32(i, "TeamNumber");
                String teamName = bds.GetString(i, "TeamName");

                DbTeamDef teamDef = new DbTeamDef();
                teamDef.TeamID = teamID;
                teamDef.HierStrucID = (Int64)new DbKey.HierStrucID(HierStrucID);
                teamDef.TeamNumber = teamNumber;
                teamDef.TeamName = teamName;
                // ObjectNumber comes from the argument rather than the row; the ObjectNumber
                // filter makes the two equal.
                teamDef.ObjectNumber = objectNumber;

                if (teamDef.HierStrucID.Equals(filteredHierStrucID))
                {
                    teams.Add(teamDef);
                }
            }
            if (teams != null && teams.Count > 0)
                return teams[0];

            // Otherwise comparing the TeamID to the pass "TeamNumber", since the pass in variable can either be the ObjNumber
            // or the Team Number, this additional logic is needed, to perform compare with the TeamNumber field as well.
            // The code grid reader logic uses the TeamNumber (name) as value not the ObjNumber column from table TEAM_DEF.
            // A team found that way counts only in the same revenue center.
            DbTeamDef team = ReadTeamByTeamNumber(objectNumber);
            return team != null && team.HierStrucID.Equals(filteredHierStrucID) ? team : null;
        }

        /// <summary>
        /// Unscoped variant: returns the first row for the ObjectNumber from any hierarchy and
        /// falls back to a TeamNumber lookup, so the team returned may belong to any hierarchy.
        /// </summary>
        public DbTeamDef ReadTeamByObjectNumber(int objectNumber)
        {
            var filter = new DataStoreFilter();

            filter.Add("ObjectNumber", TypeCode.Int32, objectNumber);

            EGatewayHandlerCommon.BinaryDataSet bds = m_DbDataStore.ReadRecordsDirect("TEAM_DEF", filter);
            List<DbTeamDef> teams = new List<DbTeamDef>();
            for (int i = 0; i < bds.Rows; i++)
            {
                int teamID = bds.GetInt32(i, "TeamID");
                Int64 HierStrucID = bds.GetInt64(i, "HierStrucID");
                int teamNumber = bds.GetInt32(i, "TeamNumber");
                String teamName = bds.GetString(i, "TeamName");

                DbTeamDef teamDef = new DbTeamDef();
                teamDef.TeamID = teamID;
                teamDef.HierStrucID = (Int64)new DbKey.HierStrucID(HierStrucID);
                teamDef.TeamNumber = teamNumber;
                teamDef.TeamName = teamName;
                teamDef.ObjectNumber = objectNumber;
                teams.Add(teamDef);
            }
            if (teams != null && teams.Count > 0)
                return teams[0];

            // Otherwise comparing the TeamID to the pass "TeamNumber", since the pass in variable can either be the ObjNumber
            // or the Team Number, this additional logic is needed, to perform compare with the TeamNumber field as well.
            // The code grid reader logic uses the TeamNumber (name) as value not the ObjNumber column from table TEAM_DEF.
            return ReadTeamByTeamNumber(objectNumber);
        }

        /// <summary>
        /// Filters TEAM_DEF on TeamNumber and returns the first row in store order, or null if no
        /// row has that number. That null is what the two object-number lookups above pass on to
        /// their callers when both attempts fail.
        /// </summary>
        public DbTeamDef ReadTeamByTeamNumber(int teamNumber)
        {
            var filter = new DataStoreFilter();

            filter.Add("TeamNumber", TypeCode.Int32, teamNumber);

            EGatewayHandlerCommon.BinaryDataSet bds = m_DbDataStore.ReadRecordsDirect("TEAM_DEF", filter);
            List<DbTeamDef> teams = new List<DbTeamDef>();
            for (int i = 0; i < bds.Rows; i++)
            {
                int teamID = bds.GetInt32(i, "TeamID");
                Int64 HierStrucID = bds.GetInt64(i, "HierStrucID");
                int objectNumber = bds.GetInt32(i, "ObjectNumber");
                // The parameter is overwritten with the row's TeamNumber; the filter makes it the
                // same value, and the parameter is not read again for the query.
                teamNumber = bds.GetInt32(i, "TeamNumber");
                String teamName = bds.GetString(i, "TeamName");

                DbTeamDef teamDef = new DbTeamDef();
                teamDef.TeamID = teamID;
                teamDef.HierStrucID = (Int64)new DbKey.HierStrucID(HierStrucID);
                teamDef.TeamNumber = teamNumber;
                teamDef.TeamName = teamName;
                teamDef.ObjectNumber = objectNumber;
                teams.Add(teamDef);
            }
            if (teams != null && teams.Count > 0)
                return teams[0];

            return null;
        }

        /// <summary>
        /// Finds TEAM_MEMBER_DEF rows by the team's ObjectNumber, one DbTeamMemberDef per member
        /// row; EmployeeID is read as Int32 and widened to Int64 through DbKey.EmployeeID. No
        /// matching row gives an empty list.
        /// </summary>
        public List<DbTeamMemberDef> ReadTeamMemberByObjectNumber(int objectNumber)
        {
            var filter = new DataStoreFilter();

            filter.Add("ObjectNumber", TypeCode.Int32, objectNumber);

            EGatewayHandlerCommon.BinaryDataSet bds = m_DbDataStore.ReadRecordsDirect("TEAM_MEMBER_DEF", filter);
            List<DbTeamMemberDef> teamMembers = new List<DbTeamMemberDef>();
            for (int i = 0; i < bds.Rows; i++)
            {
                int teamID = bds.GetInt32(i, "TeamID");
                int EmployeeID = bds.GetInt32(i, "EmployeeID");
                decimal tipPercentage = bds.GetDecimal(i, "TipPercentage");

                var teamMemberDef = new DbTeamMemberDef();
                teamMemberDef.TeamID = teamID;
                teamMemberDef.EmployeeID = (Int64)new DbKey.EmployeeID(EmployeeID);
                teamMemberDef.TipPercentage = tipPercentage;
                teamMemberDef.ObjectNumber = objectNumber;

                teamMembers.Add(teamMemberDef);
            }
            return teamMembers;
        }

        /// <summary>
        /// Filters on EmployeeID as an Int64 while the column is read back with GetInt32. Each
        /// returned entry keeps the ObjectNumber of its own row, so one employee can appear once
        /// per team they belong to.
        /// </summary>
        public List<DbTeamMemberDef> ReadTeamMemberByEmployeeID(int empId)
        {
            var filter = new DataStoreFilter();

            filter.Add("EmployeeID", TypeCode.Int64, (long)empId);

            EGatewayHandlerCommon.BinaryDataSet bds = m_DbDataStore.ReadRecordsDirect("TEAM_MEMBER_DEF", filter);
            List<DbTeamMemberDef> teamMemberDefs = new List<DbTeamMemberDef>();
            for (int i = 0; i < bds.Rows; i++)
            {
                int teamID = bds.GetInt32(i, "TeamID");
                int EmployeeID = bds.GetInt32(i, "EmployeeID");
                decimal tipPercentage = bds.GetDecimal(i, "TipPercentage");
                int objectNumber = bds.GetInt32(i, "ObjectNumber");

                var teamMemberDef = new DbTeamMemberDef();
                teamMemberDef.TeamID = teamID;
                teamMemberDef.EmployeeID = (Int64)new DbKey.EmployeeID(EmployeeID);
                teamMemberDef.TipPercentage = tipPercentage;
                teamMemberDef.ObjectNumber = objectNumber;

                teamMemberDefs.Add(teamMemberDef);
            }
            return teamMemberDefs;
        }

        /// <summary>
        /// Resolves the team first, so teamObjectNumber may be either an object number or a team
        /// number, then lists members by the resolved team's ObjectNumber. Example: passing team
        /// number 3 for a team whose ObjectNumber is 12 reads the members of 12. Returns false when
        /// no team resolves or no member has the employee ID.
        /// </summary>
        public bool IsEmployeeIDATeamMemberInATeam_ByTeamObjectNumber(int teamObjectNumber, DbKey.EmployeeID employeeID)
        {
            DbTeamDef teams = ReadTeamByObjectNumber(teamObjectNumber);
            if (teams != null)
            {
                List<DbTeamMemberDef> teamMemberDefs = ReadTeamMemberByObjectNumber(teams.ObjectNumber);
                foreach (DbTeamMemberDef teamMember in teamMemberDefs)
                {
                    if (teamMember.EmployeeID.Equals((Int64)employeeID))
                    {
                        return true;  // we found at least one member so no need to check rest of the list
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// The argument goes through ReadTeamByObjectNumber with its team-number fallback; the
        /// result is an empty list, not null, when no team resolves.
        /// </summary>
        public List<DbTeamMemberDef> ReadTeamMemberListByTeamID(int checkTeamID)
        {
            DbTeamDef teams = ReadTeamByObjectNumber(checkTeamID);
            List<DbTeamMemberDef> teamMemberDefList = new List<DbTeamMemberDef>();

            if (teams != null)
            {
                teamMemberDefList = ReadTeamMemberByObjectNumber(teams.ObjectNumber);
            }
            return teamMemberDefList;
        }

        /// <summary>
        /// Builds the set of function-access privilege numbers granted by the employee's roles and
        /// stores it in the object cache under index 0, keyed by employee ID. A cache hit returns
        /// the stored set without reading ROLE_EMPLOYEE, ROLE_VISIBILITY or ROLE_PRIVILEGE.
        /// </summary>
        public DbRolePrivilegeSet ReadRolePrivilegesByEmployee(DbKey.EmployeeID employeeID)
        {
            int employeePrivilegeCacheIndex = 0;
            DbRolePrivilegeSet rps = FindCachedObjectById(typeof(DbRolePrivilegeSet), employeePrivilegeCacheIndex, (Int64)employeeID) as DbRolePrivilegeSet;
            if (rps != null)
            {
                return rps;
            }

            rps = new DbRolePrivilegeSet();
            DataStoreFilter filter = new DataStoreFilter("EmployeeID", TypeCode.Int64, (Int64)employeeID);
            EGatewayHandlerCommon.BinaryDataSet bds;

            // _LiveDatabaseReads picks ReadRecordsDirect over ReadRecords here and for the two
            // reads inside the loop.
            if (_LiveDatabaseReads)
                bds = m_DbDataStore.ReadRecordsDirect("ROLE_EMPLOYEE", filter);
            else
                bds = m_DbDataStore.ReadRecords("ROLE_EMPLOYEE", filter);

            for (int i = 0; i < bds.Rows; ++i)
            {
                Int64 roleID = bds.GetInt64(i, "RoleID");

                filter = new DataStoreFilter("RoleID", TypeCode.Int64, roleID);
                EGatewayHandlerCommon.BinaryDataSet bds2;
                if (_LiveDatabaseReads)
                    bds2 = m_DbDataStore.ReadRecordsDirect("ROLE_VISIBILITY", filter);
                else
                    bds2 = m_DbDataStore.ReadRecords("ROLE_VISIBILITY", filter);

                // A role counts when any of its visibility rows has VisibleForChildren set, and
                // the loop stops at the first such row. A role with no visibility rows contributes
                // no privileges.
                bool visibleForChildren = false;
                for (int row = 0; row < bds2.Rows; ++row)
                {
                    if (bds2.GetBoolean(row, "VisibleForChildren"))
                    {
                        visibleForChildren = true;
                        break;
                    }
                }
                if (visibleForChildren)
                {
                    filter = new DataStoreFilter("RoleID", TypeCode.Int64, roleID);
                    EGatewayHandlerCommon.BinaryDataSet bds3 = m_DbDataStore.EmptyBDS("ROLE_PRIVILEGE");
                    if (_LiveDatabaseReads == true)
                        bds3 = m_DbDataStore.ReadRecordsDirect("ROLE_PRIVILEGE", filter);
                    else
                        bds3 = m_DbDataStore.ReadRecords("ROLE_PRIVILEGE", filter);

                    // Column indexes are looked up once per dataset so the row loop can read by
                    // index.
                    int typeColIndex = bds3.GetColIndexByName("PrivilegeType");
                    int numberColIndex = bds3.GetColIndexByName("PrivilegeNumber");
                    for (int row = 0; row < bds3.Rows; ++row)
                    {
                        //  1 - RoleTypeFunctionAccess 
                        if (bds3.GetInt16(row, typeColIndex) == 1)
                        {
                            Int16 functionID = bds3.GetInt16(row, numberColIndex);
                            // Only PrivilegeNumber values from type-1 rows reach the set; rows of
                            // other privilege types are passed over.
                            rps.AddPrivilege(functionID);
                        }
                    }
                }
            }

            // The set is stored even when it holds no privileges, so the next lookup for this
            // employee can be answered from the cache.
            AddCachedObjectById(typeof(DbRolePrivilegeSet), employeePrivilegeCacheIndex, (Int64)employeeID, rps);
            return rps;
        }

        /// <summary>
        /// Resolves the reason through the revenue center's VoidReturnWasteReason descriptors
        /// rather than a dedicated reason table. It matches each descriptor's DescID against the
        /// ID's int value, and on a match writes the descriptor's Name into str.
        /// </summary>
        public static void GetReasonName(DbKey.VoidReasonID id, ref ITranslatableString str, DataStoreClient ds, int revCtrID)
        {
            // A null store, a zero ID or an ID that no descriptor of this revenue center has leaves str unchanged.
            if (ds != null && id != 0)
            {
                DbVoidReason dbReason = new DbVoidReason();
                Descriptor revCenterReason = ds.ReadRevenueCenterDescriptors(revCtrID).VoidReturnWasteReason.Values.FirstOrDefault(d => d.DescID == (int)id);
                if (revCenterReason.DescID != (int)id)
                    return;
                DbKey.VoidReasonID newId = new DbKey.VoidReasonID(revCenterReason.DescID);
                
                dbReason.Name = revCenterReason.Name;
                dbReason.VoidReasonID = newId;
                dbReason.VoidReasonIndex = (short)revCenterReason.ReasonIndex;

                if (dbReason != null)
                    str = dbReason.Name;
            }
        }

        /// <summary>
        /// Filters the full discount list on ActivationType equal to type. A type that no discount
        /// has yields an empty list, while a null list from ReadAllDiscounts yields null.
        /// </summary>
        public List<DbDiscount> ReadDiscountsByTypeManual(DiscountAutoActivitation type)
        {
            List<DbDiscount> autoDiscounts = ReadAllDiscounts();

            if (autoDiscounts != null)
                return autoDiscounts.Where(ds => ds.ActivationType.Equals(type)).ToList();

            return null;
        }


        /// <summary>
        /// Not cached, unlike ReadRolePrivilegesByEmployee; a missing or non-visible role yields an
        /// empty set rather than null.
        /// </summary>
        public DbRolePrivilegeSet ReadRolePrivilegesByRole(DbKey.RoleID roleID)
        {
            DbRolePrivilegeSet rps = new DbRolePrivilegeSet();
            DbRole role = ReadRoleByID(roleID);
            if (role != null && IsRoleVisible(role))
            {
                rps.AddDbRole(role);
            }
            return rps;
        }

        /// <summary>
        /// A role with an empty Visibility collection is treated as not visible, and its privileges
        /// are left out by both role readers.
        /// </summary>
        private bool IsRoleVisible(DbRole role)
        {
            foreach (DbRoleVisibility rv in role.Visibility)
            {
                if (rv.VisibleForChildren)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// This and the next two readers delegate to the type's Create factory, passing this client
        /// as the store to read from.
        /// </summary>
        public DbLanguages ReadLanguages()
        {
            return DbLanguages.Create(this);
        }

        public DbTaxes ReadTaxes()
        {
            return DbTaxes.Create(this);
        }

        public DbOrderDevices ReadOrderDevices(int revCtrID)
        {
            return DbOrderDevices.Create(this, revCtrID);
        }

        /// <summary>
        /// Compares the name text in langId after lowercasing both sides and returns the first of
        /// the revenue center's tables, in list order, that matches; null when none does.
        /// </summary>
        public DbDiningTable ReadDiningTableByName(String name, DbKey.RevCtrID rvc, Int64 langId)
        {
            foreach (DbDiningTable table in ReadAllDiningTables((Int32)rvc))
            {
                if (table.Name.GetText(langId).ToLower() == name.ToLower())
                {
                    return table;
                }
            }

            return null;
        }

        /// <summary>
        /// Reads the STRING_TABLE rows for one string number within HierStrucID, wraps each row in
        /// a STRING_TABLE record, and builds one DbStringTable per row, keyed by that row's
        /// StringID.
        /// </summary>
        public List<DbStringTable> GetStringTableList(DbKey.StringNumberID stringNumberID, Int64 HierStrucID)
        {
            List<DbStringTable> list = new List<DbStringTable>();

            DataStoreFilter Filter = new DataStoreFilter();
            Filter.Add("StringNumberID", TypeCode.Int64, (Int64)stringNumberID);

            EGatewayHandlerCommon.BinaryDataSet bds;
            if (_LiveDatabaseReads)
                bds = m_DbDataStore.ReadRecordsDirect("STRING_TABLE", HierStrucID, Filter, null);
            else
                bds = m_DbDataStore.ReadRecords("STRING_TABLE", HierStrucID, Filter, null);

            for (int row = 0; row < bds.Rows; ++row)
            {
                STRING_TABLE dbRowStringTable = new STRING_TABLE(bds, row);
                list.Add(DbStringTable.Create(this, dbRowStringTable.StringID, dbRowStringTable));
            }
            return list;
        }

        /// <summary>
        /// Wraps ReadMenuLevels for the revenue center in a MenuLevelData initialized from that
        /// list.
        /// </summary>
        public MenuLevelData ReadMenuLevelData(int revCtrID)
        {
            MenuLevelData data = new MenuLevelData();
            List<DbMenuLevel> menuLevelList = ReadMenuLevels(revCtrID);
            data.Initialize(menuLevelList);
            return data;
        }

        /// <summary>
        /// Groups default condiments with a nonzero CondimentSetObjNum by SortGroup. The SortedList
        /// walks groups in ascending key order, while entries inside a group keep their definition
        /// order. Example: entries in groups 2, 1, 2 are processed as the group-1 entry, then both
        /// group-2 entries. Sets that ReadCondimentSetByNum cannot find are skipped.
        /// </summary>
        public DefaultCondimentData ReadDefaultCondimentData(int revCtrID, DbMenuItemDefinition miDef)
        {
            DefaultCondimentData data = new DefaultCondimentData();

            SortedList<Int16, MiCondList> sortGroups = new SortedList<Int16, MiCondList>();
            foreach (DbMenuItemDefaultCondiment defaultCondiment in miDef.DefaultCondiments)
            {
                if (defaultCondiment.CondimentSetObjNum != 0)
                {
                    if (!sortGroups.ContainsKey(defaultCondiment.SortGroup))
                        sortGroups[defaultCondiment.SortGroup] = new MiCondList();
                    sortGroups[defaultCondiment.SortGroup].Add(defaultCondiment);
                }
            }

            foreach (MiCondList defaultCondimentList in sortGroups.Values)
            {
                foreach (DbMenuItemDefaultCondiment defaultCondimentSet in defaultCondimentList)
                {
                    DbCondimentSet condimentSet = ReadCondimentSetByNum(revCtrID, defaultCondimentSet.CondimentSetObjNum);
                    if (condimentSet != null)
                    {
                        AddCondimentsToData(data, condimentSet, defaultCondimentSet);
                    }
                }
            }
            return data;
        }

        /// <summary>
        /// Orders one condiment set's members by SortOrder in the same way, skips members whose
        /// MenuItemMasterObjNum is 0, and appends the rest to data. Example: SortOrder values 3, 1,
        /// 3 are added as the 1 first, then both 3s in set order.
        /// </summary>
        private void AddCondimentsToData(DefaultCondimentData data, DbCondimentSet condimentSet, DbMenuItemDefaultCondiment defaultCondimentSet)
        {
            SortedList<Int16, DefltMiCondList> bySortOrder = new SortedList<Int16, DefltMiCondList>();
            foreach (DbCondimentSetCondiment condimentSetDef in condimentSet.Condiments)
            {
                if (condimentSetDef.MenuItemMasterObjNum != 0)
                {
                    if (!bySortOrder.ContainsKey(condimentSetDef.SortOrder))
                        bySortOrder[condimentSetDef.SortOrder] = new DefltMiCondList();
                    bySortOrder[condimentSetDef.SortOrder].Add(condimentSetDef);
                    // The default entry's display and charge flags are written onto the set's own
                    // condiment objects, not onto copies; a set reached from two default entries
                    // ends up with the flags of the later one.
                    condimentSetDef.DisplayWhenInDefaultState = defaultCondimentSet.DisplayWhenInDefaultState;
                    condimentSetDef.ChargeForEntireSalesCount = defaultCondimentSet.ChargeForEntireSalesCount;
                }
            }
            foreach (DefltMiCondList defList in bySortOrder.Values)
            {
                foreach (DbCondimentSetCondiment condimentSetDef in defList)
                {
                    data.Add(condimentSetDef);
                }
            }
        }

        /// <summary>
        /// Returns the interface of the first link whose LinkIndex equals inf and stops there, even
        /// if that read returns null; null when no link matches.
        /// </summary>
        public DbInterface ReadPmsInterfaceByIndex(List<DbInterfaceLink> lnks, int inf)
        {
            foreach (DbInterfaceLink lnk in lnks)
            {
                if (lnk.LinkIndex == inf)
                    return ReadInterfaceByID(lnk.InterfaceID);
            }
            return null;
        }

        /// <summary>
        /// With m_EnableDbCache set, scans the cached DbEmployee records (cache index 0) for a
        /// matching IdNumber; a disabled cache or a miss falls back to ReadEmployeeByIdNumberInt.
        /// </summary>
        public DbEmployee ReadEmployeeByIdNumber(Int64 idNumber)
        {
            DbEmployee resultEmployee = null;
            if (m_EnableDbCache)
            {
                int indx = 0;
                List<DbRecordBase> employeeList = ReadAllRecords(typeof(DbEmployee), indx);
                if (employeeList != null)
                    resultEmployee = employeeList.Find(x => ((DbEmployee)x).IdNumber == idNumber) as DbEmployee;
            }
            if (resultEmployee == null)
            {
                return ReadEmployeeByIdNumberInt(idNumber);
            }
            return resultEmployee;
        }

        /// <summary>
        /// Same cache-then-fallback pattern, matching the alternate number against PcFuncID and
        /// falling back to ReadEmployeeByAlternateIdNumberInt.
        /// </summary>
        public DbEmployee ReadEmployeeByAlternateIdNumber(int altIdNumber)
        {
            DbEmployee resultEmployee = null;
            if (m_EnableDbCache)
            {
                int indx = 0;
                List<DbRecordBase> employeeList = ReadAllRecords(typeof(DbEmployee), indx);
                if (employeeList != null)
                    resultEmployee = employeeList.Find(x => ((DbEmployee)x).PcFuncID == altIdNumber) as DbEmployee;
            }
            if (resultEmployee == null)
            {
                return ReadEmployeeByAlternateIdNumberInt(altIdNumber);
            }
            return resultEmployee;
        }


        /// <summary>
        /// Uses the cached DbStringTable records only when both m_EnableDbCache and
        /// _LiveDatabaseReads are set, collecting every entry with the requested StringNumberID. An
        /// empty result, whether from the cache or because the cache path was skipped, falls
        /// through to ReadStringEntriesInternal.
        /// </summary>
        public List<DbStringTable> ReadStringEntries(DbKey.StringNumberID key)
        {
            List<DbStringTable> stringList = new List<DbStringTable>();
            if (m_EnableDbCache && _LiveDatabaseReads)
            {
                int indx = 0;
                List<DbRecordBase> resultList = ReadAllRecords(typeof(DbStringTable), indx);
                if (resultList != null)
                {
                    List<DbRecordBase> list = resultList.FindAll(x => ((DbStringTable)x).StringNumber.StringNumberID == (Int64)key);
                    if (list != null)
                    {
                        foreach (DbRecordBase record in list)
                        {
                            stringList.Add(record as DbStringTable);
                        }
                    }
                }
            }
            if (stringList.Count == 0)
            {
                return ReadStringEntriesInternal(key);
            }
            return stringList;
        }

        /// <summary>
        /// Operators are cached per revenue center, so revCtrID serves as the cache index here
        /// instead of 0; a miss falls back to ReadOperatorByEmployeeIDInternal.
        /// </summary>
        public DbOperator ReadOperatorByEmployeeID(int revCtrID, DbKey.EmployeeID operatorID)
        {
            DbOperator resultOperator = null;
            if (m_EnableDbCache)
            {
                List<DbRecordBase> operatorList = ReadAllRecords(typeof(DbOperator), revCtrID);
                if (operatorList != null)
                    resultOperator = operatorList.Find(x => ((DbOperator)x).EmployeeID == operatorID) as DbOperator;
            }
            if (resultOperator == null)
            {
                return ReadOperatorByEmployeeIDInternal(revCtrID, operatorID);
            }
            return resultOperator;
        }

        /// <summary>
        /// A zero printer ID returns null without a read; ReadServiceByID below applies the same
        /// rule to service IDs.
        /// </summary>
        public DbPrinter ReadPrinterByID(DbKey.PrinterID printerID)
        {
            if (printerID != 0)
                return ReadPrinterByIDInternal(printerID);
            return null;
        }

        public DbService ReadServiceByID(DbKey.ServiceID serviceID)
        {
            if (serviceID != 0)
                return ReadServiceByIDInternal(serviceID);
            return null;
        }

        /// <summary>
        /// Probes screen lookup indices 1 through 256 inclusive, with one ReadSlu call each, and
        /// keeps the ones found, so the list is in index order with the gaps removed.
        /// </summary>
        public List<DbScreenLookup> ReadAllScreenLookups(int revCtrID, int sluType, int wsDeviceType)
        {
            List<DbScreenLookup> luList = new List<DbScreenLookup>();
            for (int i = 1; i <= 256; ++i)
            {
                DbScreenLookup screenLu = ReadSlu(revCtrID, sluType, i, wsDeviceType);

                if (screenLu != null)
                {
                    luList.Add(screenLu);
                }
            }
            return luList;
        }
    }
}
