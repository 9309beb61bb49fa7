/*
 * Declares delegate signatures for reading configuration records by their keys. Each returns a
 * single record or a list, and a few take no key at all. A second namespace adds printer-group
 * callbacks and the prefix categories used when formatting printed text. Most ByID signatures take
 * a typed DbKey value, and every ByNum signature takes a plain int object number. Many signatures
 * take an int revCtrID as their first parameter, ahead of the ID or number.
 */
using System.Collections.Generic;
using Elmetor.PosCore.DataStore;
using Elmetor.PosCore.DataStore.DbRecords;

namespace Elmetor.PosCore.DataStore
{
    /// <summary>
    /// Takes a bare int object number, the same key type used by the other ByNum readers in this
    /// file.
    /// </summary>
    public delegate DbPrinterGroup      ReadPrinterGroupByNumberInterceptor     (int objectNumber);
    /// <summary>
    /// Parameterless list readers return the whole set, with no filter key.
    /// </summary>
    public delegate List<DbPrinterGroup> ReadPrinterGroupsInterceptor();
    public delegate List<DbPrinter>     ReadPrintersInterceptor();
    /// <summary>
    /// Unlike most ByID readers here, this one takes a plain int rather than a DbKey type.
    /// </summary>
    public delegate DbProperty          ReadPropertyByIDInterceptor             (int propertyID);
    /// <summary>
    /// These three take no arguments and return one record, not a list.
    /// </summary>
    public delegate DbPropertyDescriptor ReadPropertyDescriptorsInterceptor();
    public delegate DbPropertyParameter ReadPropertyParameterInterceptor();
    public delegate DbPropertyUserExpAssignment ReadPropertyUserExpAssignmentInterceptor();
    /// <summary>
    /// Keyed by two long IDs and a configuration name, unlike the int or DbKey keys used by the
    /// other readers.
    /// </summary>
    public delegate DbWsHeuAlgConfig ReadPropertyWSConfigInterceptor(long hierStrucID, long workstationID, string configName);
    /// <summary>
    /// Returns a list for one master ID within a revenue center, so the result can hold zero or
    /// several definitions.
    /// </summary>
    public delegate List<DbMenuItemDefinition> ReadRawMenuItemDefsByMasterInterceptor(      
                int                 revCtrID,
                DbKey.MenuItemMasterID   menuItemMasterID);

    public delegate DbReportGroup ReadReportGroupByIDInterceptor(DbKey.RptGrpID rptGrpID);
    public delegate DbReportGroup ReadReportGroupByNumInterceptor(int objectNumber);
    public delegate List<DbRequiredCondiment> ReadRequiredCondimentsByMiClassIDInterceptor(      
                int                 revCtrID,
                DbKey.MenuItemClassID    menuItemClassID);

    public delegate DbRevenueCenterDescriptor ReadRevenueCenterDescriptorsInterceptor(
            int                 revCtrID);
    public delegate DbRevenueCenterGroup ReadRevenueCenterGroupByIDInterceptor(DbKey.RvcGroupID rvcGroupID);
    public delegate DbRevenueCenterGroup ReadRevenueCenterGroupByNumInterceptor(int objectNumber);
    public delegate DbRevenueCenterParameter ReadRevenueCenterParameterInterceptor(int revCtrID);
    public delegate DbRole ReadRoleByIDInterceptor(DbKey.RoleID roleID);
    /// <summary>
    /// Needs both the revenue center and the object number, unlike the ByNum readers that take a
    /// number alone.
    /// </summary>
    public delegate DbRoutingGroup ReadRoutingGroupByNumInterceptor(
                int                 revCtrID,
                int objectNumber);

    /// <summary>
    /// Takes the typed DbKey.RevCtrID, while the other readers in this file take the revenue center
    /// as a plain int. A caller holding an int must produce a DbKey.RevCtrID before calling it.
    /// </summary>
    public delegate DbRvcConfiguration ReadRvcConfigurationByIDInterceptor(DbKey.RevCtrID revCtrID);
    public delegate List<DbRvcConfiguration> ReadRvcConfigurationsInterceptor();

    public delegate DbService ReadServiceByIDInternalInterceptor(DbKey.ServiceID serviceID);
    public delegate DbServiceCharge ReadServiceChargeByIDInterceptor(DbKey.SvcChgID svcChgID);

    /// <summary>
    /// Returns a list for one nlu, so a lookup can yield no service charge or several.
    /// </summary>
    public delegate List<DbServiceCharge> ReadServiceChargeByNluInterceptor(
                int                 nlu);

    public delegate DbServiceCharge ReadServiceChargeByNumInterceptor(int objectNumber);
    public delegate DbServiceChareGroup ReadServiceChargeGroupByIDInterceptor(DbKey.ServiceChargeGroupID serviceChargeGroupID);
    public delegate DbServiceChareGroup ReadServiceChargeGroupByNumInterceptor(int objectNumber);
    public delegate DbServiceHost ReadServiceHostByIDInterceptor(DbKey.ServiceHostID serviceHostID);

    /// <summary>
    /// This reader and the ones below for stored value cards, TMS sections and time periods all
    /// take revCtrID before their ID or number.
    /// </summary>
    public delegate DbServingPeriod ReadServingPeriodByIDInterceptor(
                int                 revCtrID,
                DbKey.ServingPeriodID    servingPeriodID);

    public delegate DbServingPeriod ReadServingPeriodByNumInterceptor(
                int                 revCtrID,
                int objectNumber);

    public delegate List<DbServingPeriod> ReadServingPeriodsInterceptor(
            int                 revCtrID);
    public delegate DbStoredValueCard ReadStoredValueCardByIDInterceptor(
                int                 revCtrID,
                DbKey.StoredValueCardID storedValueCardID);

    public delegate DbStoredValueCard ReadStoredValueCardByNumInterceptor(
                int                 revCtrID,
                int objectNumber);

    public delegate DbStoredValueSettings ReadStoredValueSettingsByIDInterceptor(DbKey.StoredValueConfigID storedValueConfigID);
    public delegate DbStoredValueSettings ReadStoredValueSettingsByNumInterceptor(int objectNumber);
    /// <summary>
    /// Returns all string table rows for one string number, while ReadStringNumberInterceptor below
    /// returns the single string number record.
    /// </summary>
    public delegate List<DbStringTable> ReadStringEntriesInternalInterceptor(DbKey.StringNumberID stringNumberID);
    public delegate DbStringNumber ReadStringNumberInterceptor(DbKey.StringNumberID stringNumberID);
    public delegate DbSubMenuLevel ReadSubMenuLevelByIDInterceptor(
                int                 revCtrID,
                DbKey.SubMenuLvlID subMenuLvlID);

    public delegate List<DbSubMenuLevel> ReadSubMenuLevelsInterceptor(
            int                 revCtrID);
    /// <summary>
    /// Filters by a template type string rather than by a numeric key.
    /// </summary>
    public delegate List<DbSystemTemplate> ReadSystemTemplateByTypeInterceptor(
                int                 revCtrID,
                string              systemTemplateType);

    public delegate DbTMSSection ReadTMSSectionByIDInterceptor(
                int                 revCtrID,
                DbKey.SectionID sectionID);

    public delegate DbTMSSection ReadTMSSectionByNumInterceptor(
                int                 revCtrID,
                int objectNumber);

    /// <summary>
    /// Returns the list of breakpoints attached to one tax ID.
    /// </summary>
    public delegate List<DbTaxBreakpoint> ReadTaxBreakpointsInterceptor(DbKey.TaxID taxID);
    public delegate DbTaxClass ReadTaxClassByIDInterceptor(DbKey.TaxClassID taxClassID);
    public delegate DbTaxClass ReadTaxClassByNumInterceptor(int objectNumber);
    public delegate DbTaxParameters ReadTaxParameterInterceptor();
    public delegate List<DbTax> ReadTaxRecordsInterceptor();
    public delegate DbTenderMedia ReadTenderMediaByIDInterceptor(DbKey.TendMedID tendMedID);

    /// <summary>
    /// Like the service charge lookup, a read by nlu returns a list rather than one record.
    /// </summary>
    public delegate List<DbTenderMedia> ReadTenderMediaByNluInterceptor(
                int                 nlu);

    public delegate DbTenderMedia ReadTenderMediaByNumInterceptor(int objectNumber);
    public delegate DbTimePeriod ReadTimePeriodByIDInterceptor(
                int                 revCtrID,
                DbKey.TimePeriodID   timePeriodID);

    public delegate DbTimePeriod ReadTimePeriodByNumInterceptor(
                int                 revCtrID,
                int objectNumber);

    public delegate DbUserExpAssignment ReadUserExpAssignmentInterceptor(int revCtrID);
    public delegate DbVoidReason ReadVoidReasonByIDInterceptor(DbKey.VoidReasonID voidReasonID);
    public delegate DbWorkstation ReadWorkstationByIDInterceptor(DbKey.WorkstationID workstationID);
    public delegate DbWorkstation ReadWorkstationByNumInterceptor(int objectNumber);
}

namespace Elmetor.PosCore.DataStore.DbRecords
{
    /// <summary>
    /// Has the same shape as IPrintStateProvider.GetStateInfoForPrinting, so that method can be
    /// bound to this delegate as a method group.
    /// </summary>
    public delegate void RequestStateInfoEventHandler(PrinterGroupStateInfo stateInfo);

    public interface IPrintStateProvider
    {
        /// <summary>
        /// Returns nothing, so any state it supplies has to be written into the stateInfo argument.
        /// </summary>
        void GetStateInfoForPrinting(PrinterGroupStateInfo stateInfo);
    }

    /// <summary>
    /// Returns void, so any result of choosing a printer has to come back through its arguments.
    /// </summary>
    public delegate void RequestPrinterFromGroupEventHandler(
        PrinterType             printerType,
        List<DbPrinter>         printers,
        DbKey.PrinterID         definedPrinter,
        PrinterGroupSelection   data);

    /// <summary>
    /// PrefixCategory is used by the print engine to determin how a 
    /// particular prefix category should be formatted in combination with the
    /// text that is being printed when that Category is found in the print string.
    /// </summary>
    public enum PrefixCategory
    {
        /// <summary>
        /// NULL_OPERATION and NOT_A_PREFIX share the value 0, so the two names compare equal.
        /// ToString on that value may return either name, and default(PrefixCategory) is that same
        /// value.
        /// </summary>
        NULL_OPERATION   = 0,
        NOT_A_PREFIX     = 0,
        /// <summary>
        /// The remaining categories run from 1 to 6 without gaps.
        /// </summary>
        DESCRIPTOR       = 1,
        NO               = 2,
        ADD              = 3,
        SUB              = 4,
        PLAIN            = 5,
        RESET            = 6
    }
}
