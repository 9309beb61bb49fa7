/*
 * Reads discounts, service charges, menu item groups, multimedia, service hosts and services from
 * the data store, and wraps each row in a typed Db record built by that record's factory. Each
 * public reader first hands off to its interceptor when one is set. Otherwise it allocates a
 * DataStoreResult, records the call, builds a filter, and uses _LiveDatabaseReads to choose
 * between the direct and the ordinary read. List readers return one record per row, possibly none.
 * Single readers use row 0 and report ObjectNotFound when nothing comes back.
 * ProcessOperationComplete sits in a finally block, so every call that is not intercepted closes
 * its result whether the read succeeds, fails or throws.
 */
using System;
using System.Collections.Generic;
using Elmetor.DataStore;
using Elmetor.PosCore.Extensibility.DataStore.DbRecords;
using Elmetor.PosCore.Extensibility.DataStore.RawRecords;
using Elmetor.EGatewayHandlerCommon;

namespace Elmetor.PosCore.Extensibility.DataStore
{
    public partial class DataStoreClient
    {
/// <summary>
/// Signature that ReadDiscountByNluInterceptor must match; an assigned handler receives the same
/// nlu, and its list is returned to the caller as is.
/// </summary>
public delegate System.Collections.Generic.List<Elmetor.PosCore.Extensibility.DataStore.DbRecords.DbDiscount> ReadDiscountByNluDelegate(int nlu);
/// <summary>
/// Returns the DISCOUNT rows whose Nlu column equals nlu, scoped by m_PropertyHierStrucID, as
/// DbDiscount objects in the order the data set holds them.
/// </summary>
public System.Collections.Generic.List<Elmetor.PosCore.Extensibility.DataStore.DbRecords.DbDiscount> ReadDiscountByNlu(int nlu)
{
// A non-null interceptor takes over completely: no result is allocated, nothing is logged and the
// data store is not read.
if (ReadDiscountByNluInterceptor != null)
    return ReadDiscountByNluInterceptor.Invoke(nlu);

// The result collects the record type, function name and arguments, and is handed to the logging,
// exception and completion calls below.
DataStoreResult result_ = AllocateResult();
result_.DbRecordType = DbRecordType.DbDiscount;
result_.Function = "ReadDiscountByNlu";

DataStoreFilter thisFilter_ = new DataStoreFilter();
List<string> columnNames_ = new List<string>();

// The argument is logged under its parameter name, while the filter uses the column name Nlu with
// an Int32 type code.
result_.Arguments.Add("nlu", nlu);
thisFilter_.Add("Nlu", TypeCode.Int32, nlu);


// The property hierarchy ID from the field is passed to the multi-row read; the by-ID readers
// further down pass no hierarchy ID.
long thisPropertyHierStrucID_ = m_PropertyHierStrucID;
// The literal is non-empty, so ObjectNumber is always added to the requested column list.
if (("ObjectNumber".Length > 0))
columnNames_.Add("ObjectNumber");

// Logging happens before the read, so a call that later throws has already been logged whenever
// the level is above zero.
if (m_AccessorLoggingLevel > 0)
    LogAccessor(result_);

List<Elmetor.PosCore.Extensibility.DataStore.DbRecords.DbDiscount> retVal_ = null;

try
{
BinaryDataSet bds;
// The list is created before the read. If the read throws and ProcessOperationException returns,
// the caller gets an empty list rather than null. A throw partway through the loop leaves the
// records added so far.
retVal_ = new List<Elmetor.PosCore.Extensibility.DataStore.DbRecords.DbDiscount>();
// When _LiveDatabaseReads is true, ReadRecordsDirect is used instead of ReadRecords; both receive
// the same table name, hierarchy ID, filter and columns.
if (_LiveDatabaseReads == true)
bds = m_DbDataStore.ReadRecordsDirect("DISCOUNT", thisPropertyHierStrucID_, thisFilter_, columnNames_);
else
bds = m_DbDataStore.ReadRecords("DISCOUNT", thisPropertyHierStrucID_, thisFilter_, columnNames_);


// A null data set is replaced by an empty DISCOUNT set, so the loop can read Rows without a null
// check.
if (bds == null)
    bds = m_DbDataStore.EmptyBDS("DISCOUNT");

// Each row index becomes one record; with Rows equal to 3, records are built for indices 0, 1 and
// 2, in that order.
for (int i = 0; i < bds.Rows; i++)
{
var thisRecord = new Elmetor.PosCore.Extensibility.DataStore.RawRecords.DISCOUNT(bds, i);
// The factory receives this client, the row's DscntID as the key, and the raw row wrapper.
var dbRecord = DbDiscountFactory.Create(this, thisRecord.DscntID, thisRecord);
retVal_.Add(dbRecord);
}

// Reached even when no rows matched; an empty list counts as success here, unlike a miss in the
// single-record readers.
ProcessOperationSuccess();
}
catch (Exception eX)
{
// The exception is not rethrown in this method; what this call does with it decides what the
// caller sees.
ProcessOperationException(result_, eX);
}
finally
{
// Runs on every path out of the try block, including after an exception.
ProcessOperationComplete(result_);
}

return retVal_;
}
/// <summary>
/// Signature for ReadAllDiscountsInterceptor, which takes no arguments.
/// </summary>
public delegate System.Collections.Generic.List<Elmetor.PosCore.Extensibility.DataStore.DbRecords.DbDiscount> ReadAllDiscountsDelegate();
/// <summary>
/// Reads all DISCOUNT rows under m_PropertyHierStrucID; no arguments are recorded on the result.
/// </summary>
public System.Collections.Generic.List<Elmetor.PosCore.Extensibility.DataStore.DbRecords.DbDiscount> ReadAllDiscounts()
{
if (ReadAllDiscountsInterceptor != null)
    return ReadAllDiscountsInterceptor.Invoke();

DataStoreResult result_ = AllocateResult();
result_.DbRecordType = DbRecordType.DbDiscount;
result_.Function = "ReadAllDiscounts";

// Nothing is added to this filter, unlike the Nlu and type readers, so no column condition is
// sent.
DataStoreFilter thisFilter_ = new DataStoreFilter();
List<string> columnNames_ = new List<string>();

long thisPropertyHierStrucID_ = m_PropertyHierStrucID;
if (("ObjectNumber".Length > 0))
columnNames_.Add("ObjectNumber");

if (m_AccessorLoggingLevel > 0)
    LogAccessor(result_);

List<Elmetor.PosCore.Extensibility.DataStore.DbRecords.DbDiscount> retVal_ = null;

try
{
BinaryDataSet bds;
retVal_ = new List<Elmetor.PosCore.Extensibility.DataStore.DbRecords.DbDiscount>();
// Same direct or ordinary choice as the other list readers, with an empty filter.
if (_LiveDatabaseReads == true)
bds = m_DbDataStore.ReadRecordsDirect("DISCOUNT", thisPropertyHierStrucID_, thisFilter_, columnNames_);
else
bds = m_DbDataStore.ReadRecords("DISCOUNT", thisPropertyHierStrucID_, thisFilter_, columnNames_);


if (bds == null)
    bds = m_DbDataStore.EmptyBDS("DISCOUNT");

for (int i = 0; i < bds.Rows; i++)
{
var thisRecord = new Elmetor.PosCore.Extensibility.DataStore.RawRecords.DISCOUNT(bds, i);
// Each DISCOUNT row is keyed by its own DscntID when the DbDiscount is built.
var dbRecord = DbDiscountFactory.Create(this, thisRecord.DscntID, thisRecord);
retVal_.Add(dbRecord);
}

// An empty table still yields an empty list followed by a success call.
ProcessOperationSuccess();
}
catch (Exception eX)
{
ProcessOperationException(result_, eX);
}
finally
{
ProcessOperationComplete(result_);
}

return retVal_;
}
/// <summary>
/// Signature for ReadDiscountsByTypeInterceptor, taking the same short type value.
/// </summary>
public delegate System.Collections.Generic.List<Elmetor.PosCore.Extensibility.DataStore.DbRecords.DbDiscount> ReadDiscountsByTypeDelegate(short type);
/// <summary>
/// Matches the type argument against the ActivationType column, within m_PropertyHierStrucID, and
/// returns every matching discount.
/// </summary>
public System.Collections.Generic.List<Elmetor.PosCore.Extensibility.DataStore.DbRecords.DbDiscount> ReadDiscountsByType(short type)
{
if (ReadDiscountsByTypeInterceptor != null)
    return ReadDiscountsByTypeInterceptor.Invoke(type);

DataStoreResult result_ = AllocateResult();
result_.DbRecordType = DbRecordType.DbDiscount;
result_.Function = "ReadDiscountsByType";

DataStoreFilter thisFilter_ = new DataStoreFilter();
List<string> columnNames_ = new List<string>();

result_.Arguments.Add("type", type);
// The Int16 type code matches the short parameter, so a type of 2 is sent as the Int16 value 2 for
// ActivationType.
thisFilter_.Add("ActivationType", TypeCode.Int16, type);


long thisPropertyHierStrucID_ = m_PropertyHierStrucID;
if (("ObjectNumber".Length > 0))
columnNames_.Add("ObjectNumber");

if (m_AccessorLoggingLevel > 0)
    LogAccessor(result_);

List<Elmetor.PosCore.Extensibility.DataStore.DbRecords.DbDiscount> retVal_ = null;

try
{
BinaryDataSet bds;
retVal_ = new List<Elmetor.PosCore.Extensibility.DataStore.DbRecords.DbDiscount>();
if (_LiveDatabaseReads == true)
bds = m_DbDataStore.ReadRecordsDirect("DISCOUNT", thisPropertyHierStrucID_, thisFilter_, columnNames_);
else
bds = m_DbDataStore.ReadRecords("DISCOUNT", thisPropertyHierStrucID_, thisFilter_, columnNames_);


if (bds == null)
    bds = m_DbDataStore.EmptyBDS("DISCOUNT");

// Same row-by-row conversion as the other discount readers; zero rows give an empty list.
for (int i = 0; i < bds.Rows; i++)
{
var thisRecord = new Elmetor.PosCore.Extensibility.DataStore.RawRecords.DISCOUNT(bds, i);
var dbRecord = DbDiscountFactory.Create(this, thisRecord.DscntID, thisRecord);
retVal_.Add(dbRecord);
}

ProcessOperationSuccess();
}
catch (Exception eX)
{
ProcessOperationException(result_, eX);
}
finally
{
ProcessOperationComplete(result_);
}

return retVal_;
}
/// <summary>
/// Signature for ReadServiceChargeByIDInterceptor, which receives the typed key.
/// </summary>
public delegate Elmetor.PosCore.Extensibility.DataStore.DbRecords.DbServiceCharge ReadServiceChargeByIDDelegate(Elmetor.PosCore.Extensibility.DataStore.DbRecords.DbKey.SvcChgID svcChgID);
/// <summary>
/// Reads one SERVICE_CHARGE row by its SvcChgID key and returns null when no row is found.
/// </summary>
public Elmetor.PosCore.Extensibility.DataStore.DbRecords.DbServiceCharge ReadServiceChargeByID(Elmetor.PosCore.Extensibility.DataStore.DbRecords.DbKey.SvcChgID svcChgID)
{
if (ReadServiceChargeByIDInterceptor != null)
    return ReadServiceChargeByIDInterceptor.Invoke(svcChgID);

DataStoreResult result_ = AllocateResult();
result_.DbRecordType = DbRecordType.DbServiceCharge;
result_.Function = "ReadServiceChargeByID";

DataStoreFilter thisFilter_ = new DataStoreFilter();
List<string> columnNames_ = new List<string>();

// The key is cast to int for the Int32 filter and then widened to long for the argument log; a key
// of 42 becomes the filter value 42 and the argument 42L.
result_.Arguments.Add("svcChgID", (long)(int)svcChgID);
thisFilter_.Add("SvcChgID", TypeCode.Int32, (int)svcChgID);


// No hierarchy ID or column list is set up here: the lookup by ID passes only the table and filter
// to the read.
if (m_AccessorLoggingLevel > 0)
    LogAccessor(result_);

// Stays null unless a row comes back, and the branch after the read uses that to detect a miss.
Elmetor.PosCore.Extensibility.DataStore.DbRecords.DbServiceCharge retVal_ = null;

try
{
BinaryDataSet bds;
// The two-argument overloads are used here, taking only the table name and filter.
if (_LiveDatabaseReads == true)
bds = m_DbDataStore.ReadOneRecordDirect("SERVICE_CHARGE", thisFilter_);
else
bds = m_DbDataStore.ReadOneRecord("SERVICE_CHARGE", thisFilter_);


if (bds == null)
    bds = m_DbDataStore.EmptyBDS("SERVICE_CHARGE");

// Only row 0 is converted; any further rows in the data set are ignored.
if (bds.Rows > 0)
{
var thisRecord = new SERVICE_CHARGE(bds, 0);
retVal_ = DbServiceChargeFactory.Create(this, thisRecord.SvcChgID, thisRecord);
}

// A miss is reported as ObjectNotFound with the SERVICE_CHARGE file type, and the method still
// returns null to the caller.
if (retVal_ == null)
    ProcessOperationFailure(result_, Extensibility.DataStore.DataStoreStatus.ObjectNotFound, null, RawFileType.SERVICE_CHARGE);
else
    ProcessOperationSuccess();
}
catch (Exception eX)
{
ProcessOperationException(result_, eX);
}
finally
{
ProcessOperationComplete(result_);
}

return retVal_;
}
/// <summary>
/// Signature for ReadServiceChargeByNumInterceptor, which receives the object number.
/// </summary>
public delegate Elmetor.PosCore.Extensibility.DataStore.DbRecords.DbServiceCharge ReadServiceChargeByNumDelegate(int objectNumber);
/// <summary>
/// Looks up a service charge by ObjectNumber within m_PropertyHierStrucID and returns null when
/// nothing matches.
/// </summary>
public Elmetor.PosCore.Extensibility.DataStore.DbRecords.DbServiceCharge ReadServiceChargeByNum(int objectNumber)
{
if (ReadServiceChargeByNumInterceptor != null)
    return ReadServiceChargeByNumInterceptor.Invoke(objectNumber);

DataStoreResult result_ = AllocateResult();
result_.DbRecordType = DbRecordType.DbServiceCharge;
result_.Function = "ReadServiceChargeByNum";

DataStoreFilter thisFilter_ = new DataStoreFilter();
List<string> columnNames_ = new List<string>();

result_.Arguments.Add("objectNumber", objectNumber);
// The filter condition is on the same ObjectNumber column that is also requested in the column
// list below.
thisFilter_.Add("ObjectNumber", TypeCode.Int32, objectNumber);


long thisPropertyHierStrucID_ = m_PropertyHierStrucID;
if (("ObjectNumber".Length > 0))
columnNames_.Add("ObjectNumber");

if (m_AccessorLoggingLevel > 0)
    LogAccessor(result_);

Elmetor.PosCore.Extensibility.DataStore.DbRecords.DbServiceCharge retVal_ = null;

try
{
BinaryDataSet bds;
// Unlike the by-ID read, this uses the four-argument overloads, which also take the hierarchy ID
// and columns.
if (_LiveDatabaseReads == true)
bds = m_DbDataStore.ReadOneRecordDirect("SERVICE_CHARGE", thisPropertyHierStrucID_, thisFilter_, columnNames_);
else
bds = m_DbDataStore.ReadOneRecord("SERVICE_CHARGE", thisPropertyHierStrucID_, thisFilter_, columnNames_);


if (bds == null)
    bds = m_DbDataStore.EmptyBDS("SERVICE_CHARGE");

// If several rows match, row 0 is the one returned.
if (bds.Rows > 0)
{
var thisRecord = new SERVICE_CHARGE(bds, 0);
retVal_ = DbServiceChargeFactory.Create(this, thisRecord.SvcChgID, thisRecord);
}

// As in the by-ID reader, a miss gives ObjectNotFound and a null return; a hit gives success.
if (retVal_ == null)
    ProcessOperationFailure(result_, Extensibility.DataStore.DataStoreStatus.ObjectNotFound, null, RawFileType.SERVICE_CHARGE);
else
    ProcessOperationSuccess();
}
catch (Exception eX)
{
ProcessOperationException(result_, eX);
}
finally
{
ProcessOperationComplete(result_);
}

return retVal_;
}
/// <summary>
/// Signature for ReadServiceChargeByNluInterceptor, taking the nlu value.
/// </summary>
public delegate System.Collections.Generic.List<Elmetor.PosCore.Extensibility.DataStore.DbRecords.DbServiceCharge> ReadServiceChargeByNluDelegate(int nlu);
/// <summary>
/// Returns every SERVICE_CHARGE row whose Nlu equals nlu, within m_PropertyHierStrucID, as a list
/// that may be empty.
/// </summary>
public System.Collections.Generic.List<Elmetor.PosCore.Extensibility.DataStore.DbRecords.DbServiceCharge> ReadServiceChargeByNlu(int nlu)
{
if (ReadServiceChargeByNluInterceptor != null)
    return ReadServiceChargeByNluInterceptor.Invoke(nlu);

DataStoreResult result_ = AllocateResult();
result_.DbRecordType = DbRecordType.DbServiceCharge;
result_.Function = "ReadServiceChargeByNlu";

DataStoreFilter thisFilter_ = new DataStoreFilter();
List<string> columnNames_ = new List<string>();

result_.Arguments.Add("nlu", nlu);
thisFilter_.Add("Nlu", TypeCode.Int32, nlu);


long thisPropertyHierStrucID_ = m_PropertyHierStrucID;
if (("ObjectNumber".Length > 0))
columnNames_.Add("ObjectNumber");

if (m_AccessorLoggingLevel > 0)
    LogAccessor(result_);

List<Elmetor.PosCore.Extensibility.DataStore.DbRecords.DbServiceCharge> retVal_ = null;

try
{
BinaryDataSet bds;
// Created before the read, so an exception that ProcessOperationException does not rethrow leaves
// an empty or partly filled list rather than null.
retVal_ = new List<Elmetor.PosCore.Extensibility.DataStore.DbRecords.DbServiceCharge>();
if (_LiveDatabaseReads == true)
bds = m_DbDataStore.ReadRecordsDirect("SERVICE_CHARGE", thisPropertyHierStrucID_, thisFilter_, columnNames_);
else
bds = m_DbDataStore.ReadRecords("SERVICE_CHARGE", thisPropertyHierStrucID_, thisFilter_, columnNames_);


if (bds == null)
    bds = m_DbDataStore.EmptyBDS("SERVICE_CHARGE");

for (int i = 0; i < bds.Rows; i++)
{
var thisRecord = new Elmetor.PosCore.Extensibility.DataStore.RawRecords.SERVICE_CHARGE(bds, i);
// Each record is keyed by the row's SvcChgID.
var dbRecord = DbServiceChargeFactory.Create(this, thisRecord.SvcChgID, thisRecord);
retVal_.Add(dbRecord);
}

ProcessOperationSuccess();
}
catch (Exception eX)
{
ProcessOperationException(result_, eX);
}
finally
{
ProcessOperationComplete(result_);
}

return retVal_;
}
/// <summary>
/// Signature for ReadAllServiceChargesInterceptor, with no arguments.
/// </summary>
public delegate System.Collections.Generic.List<Elmetor.PosCore.Extensibility.DataStore.DbRecords.DbServiceCharge> ReadAllServiceChargesDelegate();
/// <summary>
/// Reads all SERVICE_CHARGE rows under m_PropertyHierStrucID with an empty filter and no logged
/// arguments.
/// </summary>
public System.Collections.Generic.List<Elmetor.PosCore.Extensibility.DataStore.DbRecords.DbServiceCharge> ReadAllServiceCharges()
{
if (ReadAllServiceChargesInterceptor != null)
    return ReadAllServiceChargesInterceptor.Invoke();

DataStoreResult result_ = AllocateResult();
result_.DbRecordType = DbRecordType.DbServiceCharge;
result_.Function = "ReadAllServiceCharges";

DataStoreFilter thisFilter_ = new DataStoreFilter();
List<string> columnNames_ = new List<string>();

long thisPropertyHierStrucID_ = m_PropertyHierStrucID;
if (("ObjectNumber".Length > 0))
columnNames_.Add("ObjectNumber");

if (m_AccessorLoggingLevel > 0)
    LogAccessor(result_);

List<Elmetor.PosCore.Extensibility.DataStore.DbRecords.DbServiceCharge> retVal_ = null;

try
{
BinaryDataSet bds;
retVal_ = new List<Elmetor.PosCore.Extensibility.DataStore.DbRecords.DbServiceCharge>();
if (_LiveDatabaseReads == true)
bds = m_DbDataStore.ReadRecordsDirect("SERVICE_CHARGE", thisPropertyHierStrucID_, thisFilter_, columnNames_);
else
bds = m_DbDataStore.ReadRecords("SERVICE_CHARGE", thisPropertyHierStrucID_, thisFilter_, columnNames_);


// A null data set becomes an empty SERVICE_CHARGE set, so the loop runs zero times and an empty
// list is returned.
if (bds == null)
    bds = m_DbDataStore.EmptyBDS("SERVICE_CHARGE");

for (int i = 0; i < bds.Rows; i++)
{
var thisRecord = new Elmetor.PosCore.Extensibility.DataStore.RawRecords.SERVICE_CHARGE(bds, i);
var dbRecord = DbServiceChargeFactory.Create(this, thisRecord.SvcChgID, thisRecord);
retVal_.Add(dbRecord);
}

// Called whether the loop added any records or not.
ProcessOperationSuccess();
}
catch (Exception eX)
{
ProcessOperationException(result_, eX);
}
finally
{
ProcessOperationComplete(result_);
}

return retVal_;
}
/// <summary>
/// Signature for ReadMenuItemGroupByIDInterceptor, which receives the typed key.
/// </summary>
public delegate Elmetor.PosCore.Extensibility.DataStore.DbRecords.DbMenuItemGroup ReadMenuItemGroupByIDDelegate(Elmetor.PosCore.Extensibility.DataStore.DbRecords.DbKey.MenuItemGroupID menuItemGroupID);
/// <summary>
/// Reads one MENU_ITEM_GROUP row by MenuItemGroupID; returns null and reports ObjectNotFound when
/// nothing is found.
/// </summary>
public Elmetor.PosCore.Extensibility.DataStore.DbRecords.DbMenuItemGroup ReadMenuItemGroupByID(Elmetor.PosCore.Extensibility.DataStore.DbRecords.DbKey.MenuItemGroupID menuItemGroupID)
{
if (ReadMenuItemGroupByIDInterceptor != null)
    return ReadMenuItemGroupByIDInterceptor.Invoke(menuItemGroupID);

DataStoreResult result_ = AllocateResult();
result_.DbRecordType = DbRecordType.DbMenuItemGroup;
result_.Function = "ReadMenuItemGroupByID";

DataStoreFilter thisFilter_ = new DataStoreFilter();
List<string> columnNames_ = new List<string>();

// Same int-then-long conversion as the other typed keys: the int goes to the filter and the long
// to the argument log.
result_.Arguments.Add("menuItemGroupID", (long)(int)menuItemGroupID);
thisFilter_.Add("MenuItemGroupID", TypeCode.Int32, (int)menuItemGroupID);


if (m_AccessorLoggingLevel > 0)
    LogAccessor(result_);

Elmetor.PosCore.Extensibility.DataStore.DbRecords.DbMenuItemGroup retVal_ = null;

try
{
BinaryDataSet bds;
// Only the table and filter are passed; no hierarchy ID limits this lookup.
if (_LiveDatabaseReads == true)
bds = m_DbDataStore.ReadOneRecordDirect("MENU_ITEM_GROUP", thisFilter_);
else
bds = m_DbDataStore.ReadOneRecord("MENU_ITEM_GROUP", thisFilter_);


if (bds == null)
    bds = m_DbDataStore.EmptyBDS("MENU_ITEM_GROUP");

if (bds.Rows > 0)
{
var thisRecord = new MENU_ITEM_GROUP(bds, 0);
// The factory is keyed by the MenuItemGroupID read back from the row, not by the argument.
retVal_ = DbMenuItemGroupFactory.Create(this, thisRecord.MenuItemGroupID, thisRecord);
}

// The failure branch depends on retVal_ still being null, which only happens when the data set has
// no rows.
if (retVal_ == null)
    ProcessOperationFailure(result_, Extensibility.DataStore.DataStoreStatus.ObjectNotFound, null, RawFileType.MENU_ITEM_GROUP);
else
    ProcessOperationSuccess();
}
catch (Exception eX)
{
ProcessOperationException(result_, eX);
}
finally
{
ProcessOperationComplete(result_);
}

return retVal_;
}
/// <summary>
/// Signature for ReadMenuItemGroupByNumInterceptor, taking the object number.
/// </summary>
public delegate Elmetor.PosCore.Extensibility.DataStore.DbRecords.DbMenuItemGroup ReadMenuItemGroupByNumDelegate(int objectNumber);
/// <summary>
/// Looks up a menu item group by ObjectNumber within m_PropertyHierStrucID, requesting the
/// ObjectNumber column.
/// </summary>
public Elmetor.PosCore.Extensibility.DataStore.DbRecords.DbMenuItemGroup ReadMenuItemGroupByNum(int objectNumber)
{
if (ReadMenuItemGroupByNumInterceptor != null)
    return ReadMenuItemGroupByNumInterceptor.Invoke(objectNumber);

DataStoreResult result_ = AllocateResult();
result_.DbRecordType = DbRecordType.DbMenuItemGroup;
result_.Function = "ReadMenuItemGroupByNum";

DataStoreFilter thisFilter_ = new DataStoreFilter();
List<string> columnNames_ = new List<string>();

result_.Arguments.Add("objectNumber", objectNumber);
thisFilter_.Add("ObjectNumber", TypeCode.Int32, objectNumber);


long thisPropertyHierStrucID_ = m_PropertyHierStrucID;
if (("ObjectNumber".Length > 0))
columnNames_.Add("ObjectNumber");

if (m_AccessorLoggingLevel > 0)
    LogAccessor(result_);

Elmetor.PosCore.Extensibility.DataStore.DbRecords.DbMenuItemGroup retVal_ = null;

try
{
BinaryDataSet bds;
// Four-argument overloads carry the hierarchy ID and column list, as in the other by-number
// readers.
if (_LiveDatabaseReads == true)
bds = m_DbDataStore.ReadOneRecordDirect("MENU_ITEM_GROUP", thisPropertyHierStrucID_, thisFilter_, columnNames_);
else
bds = m_DbDataStore.ReadOneRecord("MENU_ITEM_GROUP", thisPropertyHierStrucID_, thisFilter_, columnNames_);


if (bds == null)
    bds = m_DbDataStore.EmptyBDS("MENU_ITEM_GROUP");

if (bds.Rows > 0)
{
var thisRecord = new MENU_ITEM_GROUP(bds, 0);
retVal_ = DbMenuItemGroupFactory.Create(this, thisRecord.MenuItemGroupID, thisRecord);
}

// No rows gives ObjectNotFound with the MENU_ITEM_GROUP file type; row 0 found gives success.
if (retVal_ == null)
    ProcessOperationFailure(result_, Extensibility.DataStore.DataStoreStatus.ObjectNotFound, null, RawFileType.MENU_ITEM_GROUP);
else
    ProcessOperationSuccess();
}
catch (Exception eX)
{
ProcessOperationException(result_, eX);
}
finally
{
ProcessOperationComplete(result_);
}

return retVal_;
}
/// <summary>
/// Signature for ReadMultiMediaByIDInterceptor, which receives the typed media key.
/// </summary>
public delegate Elmetor.PosCore.Extensibility.DataStore.DbRecords.DbMultiMedia ReadMultiMediaByIDDelegate(Elmetor.PosCore.Extensibility.DataStore.DbRecords.DbKey.MediaID mediaID);
/// <summary>
/// Reads one MULTIMEDIA row by MediaID and returns null when no row comes back.
/// </summary>
public Elmetor.PosCore.Extensibility.DataStore.DbRecords.DbMultiMedia ReadMultiMediaByID(Elmetor.PosCore.Extensibility.DataStore.DbRecords.DbKey.MediaID mediaID)
{
if (ReadMultiMediaByIDInterceptor != null)
    return ReadMultiMediaByIDInterceptor.Invoke(mediaID);

DataStoreResult result_ = AllocateResult();
result_.DbRecordType = DbRecordType.DbMultiMedia;
result_.Function = "ReadMultiMediaByID";

DataStoreFilter thisFilter_ = new DataStoreFilter();
List<string> columnNames_ = new List<string>();

// The MediaID key becomes an int filter value and a long logged argument, so a key of 7 is logged
// as 7L.
result_.Arguments.Add("mediaID", (long)(int)mediaID);
thisFilter_.Add("MediaID", TypeCode.Int32, (int)mediaID);


if (m_AccessorLoggingLevel > 0)
    LogAccessor(result_);

Elmetor.PosCore.Extensibility.DataStore.DbRecords.DbMultiMedia retVal_ = null;

try
{
BinaryDataSet bds;
if (_LiveDatabaseReads == true)
bds = m_DbDataStore.ReadOneRecordDirect("MULTIMEDIA", thisFilter_);
else
bds = m_DbDataStore.ReadOneRecord("MULTIMEDIA", thisFilter_);


if (bds == null)
    bds = m_DbDataStore.EmptyBDS("MULTIMEDIA");

// With zero rows retVal_ stays null and the ObjectNotFound branch runs.
if (bds.Rows > 0)
{
var thisRecord = new MULTIMEDIA(bds, 0);
// The DbMultiMedia is keyed by the row's own MediaID.
retVal_ = DbMultiMediaFactory.Create(this, thisRecord.MediaID, thisRecord);
}

if (retVal_ == null)
    ProcessOperationFailure(result_, Extensibility.DataStore.DataStoreStatus.ObjectNotFound, null, RawFileType.MULTIMEDIA);
else
    ProcessOperationSuccess();
}
catch (Exception eX)
{
ProcessOperationException(result_, eX);
}
finally
{
ProcessOperationComplete(result_);
}

return retVal_;
}
/// <summary>
/// Signature for ReadMultiMediaByNumInterceptor, taking the object number.
/// </summary>
public delegate Elmetor.PosCore.Extensibility.DataStore.DbRecords.DbMultiMedia ReadMultiMediaByNumDelegate(int objectNumber);
/// <summary>
/// Looks up multimedia by ObjectNumber within m_PropertyHierStrucID; behaves like the other
/// by-number readers on a hit or a miss.
/// </summary>
public Elmetor.PosCore.Extensibility.DataStore.DbRecords.DbMultiMedia ReadMultiMediaByNum(int objectNumber)
{
if (ReadMultiMediaByNumInterceptor != null)
    return ReadMultiMediaByNumInterceptor.Invoke(objectNumber);

DataStoreResult result_ = AllocateResult();
result_.DbRecordType = DbRecordType.DbMultiMedia;
result_.Function = "ReadMultiMediaByNum";

DataStoreFilter thisFilter_ = new DataStoreFilter();
List<string> columnNames_ = new List<string>();

result_.Arguments.Add("objectNumber", objectNumber);
thisFilter_.Add("ObjectNumber", TypeCode.Int32, objectNumber);


long thisPropertyHierStrucID_ = m_PropertyHierStrucID;
if (("ObjectNumber".Length > 0))
columnNames_.Add("ObjectNumber");

if (m_AccessorLoggingLevel > 0)
    LogAccessor(result_);

Elmetor.PosCore.Extensibility.DataStore.DbRecords.DbMultiMedia retVal_ = null;

try
{
BinaryDataSet bds;
// The hierarchy ID and the ObjectNumber column list go to whichever read is chosen.
if (_LiveDatabaseReads == true)
bds = m_DbDataStore.ReadOneRecordDirect("MULTIMEDIA", thisPropertyHierStrucID_, thisFilter_, columnNames_);
else
bds = m_DbDataStore.ReadOneRecord("MULTIMEDIA", thisPropertyHierStrucID_, thisFilter_, columnNames_);


if (bds == null)
    bds = m_DbDataStore.EmptyBDS("MULTIMEDIA");

if (bds.Rows > 0)
{
var thisRecord = new MULTIMEDIA(bds, 0);
retVal_ = DbMultiMediaFactory.Create(this, thisRecord.MediaID, thisRecord);
}

// A miss is reported with the MULTIMEDIA file type before the method returns null.
if (retVal_ == null)
    ProcessOperationFailure(result_, Extensibility.DataStore.DataStoreStatus.ObjectNotFound, null, RawFileType.MULTIMEDIA);
else
    ProcessOperationSuccess();
}
catch (Exception eX)
{
ProcessOperationException(result_, eX);
}
finally
{
ProcessOperationComplete(result_);
}

return retVal_;
}
/// <summary>
/// Signature for ReadServiceHostByIDInterceptor, which receives the typed host key.
/// </summary>
public delegate Elmetor.PosCore.Extensibility.DataStore.DbRecords.DbServiceHost ReadServiceHostByIDDelegate(Elmetor.PosCore.Extensibility.DataStore.DbRecords.DbKey.ServiceHostID serviceHostID);
/// <summary>
/// Reads one SERVICE_HOST row by ServiceHostID; there is no by-number variant for service hosts
/// among these readers.
/// </summary>
public Elmetor.PosCore.Extensibility.DataStore.DbRecords.DbServiceHost ReadServiceHostByID(Elmetor.PosCore.Extensibility.DataStore.DbRecords.DbKey.ServiceHostID serviceHostID)
{
if (ReadServiceHostByIDInterceptor != null)
    return ReadServiceHostByIDInterceptor.Invoke(serviceHostID);

DataStoreResult result_ = AllocateResult();
result_.DbRecordType = DbRecordType.DbServiceHost;
result_.Function = "ReadServiceHostByID";

DataStoreFilter thisFilter_ = new DataStoreFilter();
List<string> columnNames_ = new List<string>();

// The key goes to the Int32 filter as an int and is logged as a long.
result_.Arguments.Add("serviceHostID", (long)(int)serviceHostID);
thisFilter_.Add("ServiceHostID", TypeCode.Int32, (int)serviceHostID);


if (m_AccessorLoggingLevel > 0)
    LogAccessor(result_);

Elmetor.PosCore.Extensibility.DataStore.DbRecords.DbServiceHost retVal_ = null;

try
{
BinaryDataSet bds;
if (_LiveDatabaseReads == true)
bds = m_DbDataStore.ReadOneRecordDirect("SERVICE_HOST", thisFilter_);
else
bds = m_DbDataStore.ReadOneRecord("SERVICE_HOST", thisFilter_);


if (bds == null)
    bds = m_DbDataStore.EmptyBDS("SERVICE_HOST");

if (bds.Rows > 0)
{
var thisRecord = new SERVICE_HOST(bds, 0);
// Built only when row 0 exists, keyed by the row's ServiceHostID.
retVal_ = DbServiceHostFactory.Create(this, thisRecord.ServiceHostID, thisRecord);
}

// ObjectNotFound is reported with the SERVICE_HOST file type when no row was read.
if (retVal_ == null)
    ProcessOperationFailure(result_, Extensibility.DataStore.DataStoreStatus.ObjectNotFound, null, RawFileType.SERVICE_HOST);
else
    ProcessOperationSuccess();
}
catch (Exception eX)
{
ProcessOperationException(result_, eX);
}
finally
{
ProcessOperationComplete(result_);
}

return retVal_;
}
/// <summary>
/// Signature for ReadServiceByIDInterceptor, which receives the typed service key.
/// </summary>
public delegate Elmetor.PosCore.Extensibility.DataStore.DbRecords.DbService ReadServiceByIDDelegate(Elmetor.PosCore.Extensibility.DataStore.DbRecords.DbKey.ServiceID serviceID);
/// <summary>
/// Reads one SERVICE row by ServiceID, returning a DbService or null.
/// </summary>
public Elmetor.PosCore.Extensibility.DataStore.DbRecords.DbService ReadServiceByID(Elmetor.PosCore.Extensibility.DataStore.DbRecords.DbKey.ServiceID serviceID)
{
if (ReadServiceByIDInterceptor != null)
    return ReadServiceByIDInterceptor.Invoke(serviceID);

DataStoreResult result_ = AllocateResult();
result_.DbRecordType = DbRecordType.DbService;
result_.Function = "ReadServiceByID";

DataStoreFilter thisFilter_ = new DataStoreFilter();
List<string> columnNames_ = new List<string>();

result_.Arguments.Add("serviceID", (long)(int)serviceID);
thisFilter_.Add("ServiceID", TypeCode.Int32, (int)serviceID);


if (m_AccessorLoggingLevel > 0)
    LogAccessor(result_);

Elmetor.PosCore.Extensibility.DataStore.DbRecords.DbService retVal_ = null;

try
{
BinaryDataSet bds;
// The direct or ordinary single-record read is passed only the SERVICE table and the ServiceID
// filter.
if (_LiveDatabaseReads == true)
bds = m_DbDataStore.ReadOneRecordDirect("SERVICE", thisFilter_);
else
bds = m_DbDataStore.ReadOneRecord("SERVICE", thisFilter_);


if (bds == null)
    bds = m_DbDataStore.EmptyBDS("SERVICE");

if (bds.Rows > 0)
{
var thisRecord = new SERVICE(bds, 0);
// The factory receives this client, the row's ServiceID and the raw SERVICE row.
retVal_ = DbServiceFactory.Create(this, thisRecord.ServiceID, thisRecord);
}

// A null result means the data set was empty, and the failure is reported with the SERVICE file
// type.
if (retVal_ == null)
    ProcessOperationFailure(result_, Extensibility.DataStore.DataStoreStatus.ObjectNotFound, null, RawFileType.SERVICE);
else
    ProcessOperationSuccess();
}
catch (Exception eX)
{
ProcessOperationException(result_, eX);
}
finally
{
// Completes the result for this read, including after a miss or an exception.
ProcessOperationComplete(result_);
}

return retVal_;
}
    }
}
