/*
 * Implements read accessors on DataStoreClient that turn a revenue-centre ID or a key into a typed
 * record object. Each method first defers to its matching interceptor delegate if one is set. Most
 * then consult the client's object cache. On a miss they build a DataStoreResult, a
 * DataStoreFilter and sort columns, read a BinaryDataSet through m_DbDataStore, wrap the row or
 * rows in a raw record type and create the Db record from it. The parameter and descriptor readers
 * do not read the store; they create their record from the hierarchy ID alone. Every method that
 * allocates a result ends in ProcessOperationComplete through finally, after success, a not-found
 * failure or an exception has been recorded, and the list readers then mark their cache complete.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization.Formatters;
using Elmetor.EGatewayHandlerCommon;
using Elmetor.PosCore.DataStore;
using Elmetor.PosCore.DataStore.DbRecords;
using static Elmetor.PosCore.DataStore.DbRecords.DbKey;
using Elmetor.PosCore.DataStore.RawRecords;
using DataStoreFilter = Elmetor.DataStore.DataStoreFilter;

namespace Elmetor.PosCore.DataStore
{
    public partial class DataStoreClient
    {
        /// <summary>
        /// Each of these delegate fields, when non-null, replaces its matching Read method
        /// entirely. The method returns whatever the delegate returns, with no cache lookup,
        /// logging, result allocation or status processing. Leaving a field null keeps the
        /// store-backed behaviour.
        /// </summary>
        public ReadLinkedOrderDeviceByKdsOrderDeviceParamsIDInterceptor ReadLinkedOrderDeviceByKdsOrderDeviceParamsIDInterceptor;
        public ReadConfirmParameterInterceptor ReadConfirmParameterInterceptor;
        public ReadDTOParameterInterceptor ReadDTOParameterInterceptor;
        public ReadChangeSetByIDInterceptor ReadChangeSetByIDInterceptor;
        public ReadChangeSetByNumInterceptor ReadChangeSetByNumInterceptor;
        public ReadDTOQuotingRuleByIDInterceptor ReadDTOQuotingRuleByIDInterceptor;
        public ReadDTOQuotingRuleByNumInterceptor ReadDTOQuotingRuleByNumInterceptor;
        public ReadAllDTOQuotingRulesInterceptor ReadAllDTOQuotingRulesInterceptor;
        public ReadRevenueCenterParameterInterceptor ReadRevenueCenterParameterInterceptor;
        public ReadAllNumberLookupsInterceptor ReadAllNumberLookupsInterceptor;
        public ReadRevenueCenterDescriptorsInterceptor ReadRevenueCenterDescriptorsInterceptor;
        public ReadStringNumberInterceptor ReadStringNumberInterceptor;

        /// <summary>
        ///  Read the DbLinkedOrderDevice using the key fields of the table.
        ///  Return the result as a DbLinkedOrderDevice
        /// </summary>
        public Elmetor.PosCore.DataStore.DbRecords.DbLinkedOrderDevice ReadLinkedOrderDeviceByKdsOrderDeviceParamsID( int revCtrID
            , Elmetor.PosCore.DataStore.DbRecords.DbKey.KdsOrderDeviceParamsID kdsOrderDeviceParamsID
            )
        {
            // Unlike most accessors here, no cache lookup comes before the read, so every call
            // without an interceptor goes to the store even when this device was cached earlier.
            if ( ReadLinkedOrderDeviceByKdsOrderDeviceParamsIDInterceptor != null )
            {
                return ReadLinkedOrderDeviceByKdsOrderDeviceParamsIDInterceptor( revCtrID, kdsOrderDeviceParamsID );
            }

            // The result object carries the record type, function name and arguments into logging
            // and into the success, failure and completion calls below.
            DataStoreResult lResult = AllocateResult();
            lResult.DbRecordType = DbRecordType.DbLinkedOrderDevice;
			lResult.Function     = "ReadLinkedOrderDeviceByKdsOrderDeviceParamsID";

            // The filter conditions and sort columns collected here are handed together to the
            // store read.
            DataStoreFilter lFilter = new DataStoreFilter();
            List<string> lSortColumns = new List<string>();

            // Arguments are recorded before LogAccessor runs so that the log entry includes them.
            lResult.Arguments.Add( "revCtrID", revCtrID );
            lResult.Arguments.Add( "kdsOrderDeviceParamsID", kdsOrderDeviceParamsID );

            // The key type is cast explicitly to Int64 to match the TypeCode declared for the
            // filter column.
            lFilter.Add( "KdsOrderDeviceParamsID", System.TypeCode.Int64, (Int64) kdsOrderDeviceParamsID );

            // The revenue centre is converted to a hierarchy ID, which is what the store read
            // takes to scope the lookup.
            long lHierStrucID = RevCtrID_To_HierStrucID( revCtrID );

			if ( string.Empty.Length > 0 ) lSortColumns.Add(string.Empty);
			if ( string.Empty.Length > 0 ) lSortColumns.Add(string.Empty);

            // Logging happens only at a level above zero; at zero, only the status calls record
            // the operation.
            if ( m_AccessorLoggingLevel > 0 )
            {
                LogAccessor( lResult );
			}

            DbLinkedOrderDevice lRecord = null;

            try
            {
                BinaryDataSet lBDS = null;

                // _LiveDatabaseReads selects the Direct variant of the read; both variants receive
                // the same table name, hierarchy ID, filter and sort columns.
                if ( _LiveDatabaseReads )
                {
                    lBDS = m_DbDataStore.ReadOneRecordDirect( DbLinkedOrderDevice.TableName
                        , lHierStrucID
                        , lFilter
                        , lSortColumns
                        );
                }
                else
                {
                    lBDS = m_DbDataStore.ReadOneRecord( DbLinkedOrderDevice.TableName
                        , lHierStrucID
                        , lFilter
                        , lSortColumns
                        );
                }

                // A null data set is replaced with an empty one for the same table, so the Rows
                // test below needs no separate null branch, and the outcome is then reported as
                // ObjectNotFound.
                if ( lBDS == null )
                {
                    lBDS = m_DbDataStore.EmptyBDS( DbLinkedOrderDevice.TableName );
                }

                // Only row 0 is wrapped; if the filter matches more rows, the rest are not used.
                if ( lBDS.Rows > 0 )
                {
                    KDS_LINKED_ORDER_DEVICES lRawRecord
                        = new KDS_LINKED_ORDER_DEVICES( lBDS, 0 );

                    // The record is created and cached under the KdsLinkedOrderDeviceId taken from
                    // the row, not under the KdsOrderDeviceParamsID that was searched for.
                    lRecord = DbLinkedOrderDevice.Create( this, lRawRecord.KdsLinkedOrderDeviceId, lRawRecord );

                    AddCachedObjectById( typeof( DbLinkedOrderDevice ), revCtrID, lRawRecord.KdsLinkedOrderDeviceId, lRecord );
                }

                // lRecord is still null exactly when no row came back, so that case is recorded as
                // ObjectNotFound with the raw file type and the method returns null.
                if ( lRecord == null )
                {
                    ProcessOperationFailure( lResult, DataStoreStatus.ObjectNotFound, null, RawFileType.KDS_LINKED_ORDER_DEVICES );
                }
                else
                {
                    ProcessOperationSuccess();
                }
            }
            catch ( Exception e )
            {
			    // The exception is handed to ProcessOperationException rather than rethrown here.
			    // The method then returns lRecord, which is null unless the failure came after
			    // Create assigned it.
			    ProcessOperationException( lResult, e );
			}
			finally
			{
                // This runs on every path after the result was allocated, whether the read
                // succeeded, found nothing or threw.
                ProcessOperationComplete( lResult );
			}

            return lRecord;
        }

        /// <summary>
        ///  Read the DbRvcConfirmParameter using the key fields of the table.
        ///  Return the result as a DbRvcConfirmParameter
        /// </summary>
        public Elmetor.PosCore.DataStore.DbRecords.DbRvcConfirmParameter ReadConfirmParameter( int revCtrID
            )
        {
            if ( ReadConfirmParameterInterceptor != null )
            {
                return ReadConfirmParameterInterceptor( revCtrID );
            }

            // The hierarchy ID serves both as the cache key and as the ID passed to Create, so
            // each revenue centre and hierarchy ID pair has one cached confirm-parameter object.
            long lHierStrucID = RevCtrID_To_HierStrucID( revCtrID );

            // A cached object is returned before any result is allocated or logged, so a cache hit
            // leaves no status or log entry.
            DbRvcConfirmParameter lCachedRecord = FindCachedObjectById( typeof( DbRvcConfirmParameter ), revCtrID, lHierStrucID ) as DbRvcConfirmParameter;

            if ( lCachedRecord != null )
            {
                return lCachedRecord as DbRvcConfirmParameter;
            }

            DataStoreResult lResult = AllocateResult();
            lResult.DbRecordType = DbRecordType.DbRvcConfirmParameter;
			lResult.Function     = "ReadConfirmParameter";

            DataStoreFilter lFilter = new DataStoreFilter();
            List<string> lSortColumns = new List<string>();

            lResult.Arguments.Add( "revCtrID", revCtrID );

            if ( m_AccessorLoggingLevel > 0 )
            {
                LogAccessor( lResult );
			}

            DbRvcConfirmParameter lRecord = null;

            try
            {
                // No store read happens here. The record is built from the hierarchy ID with a
                // null raw record, and what it loads is left to DbRvcConfirmParameter.Create.
                // There is no not-found branch, so success is reported unless Create or the cache
                // add throws.
                lRecord = DbRvcConfirmParameter.Create( this, lHierStrucID, null );

                AddCachedObjectById( typeof( DbRvcConfirmParameter ), revCtrID, lHierStrucID, lRecord );

                ProcessOperationSuccess();
            }
            catch ( Exception e )
            {
			    ProcessOperationException( lResult, e );
			}
			finally
			{
                ProcessOperationComplete( lResult );
			}

            return lRecord;
        }

        /// <summary>
        ///  Read the DbRvcDTOParameter using the key fields of the table.
        ///  Return the result as a DbRvcDTOParameter
        /// </summary>
        public Elmetor.PosCore.DataStore.DbRecords.DbRvcDTOParameter ReadDTOParameter( int revCtrID
            )
        {
            if ( ReadDTOParameterInterceptor != null )
            {
                return ReadDTOParameterInterceptor( revCtrID );
            }

            // This follows the same pattern as ReadConfirmParameter: the record is cached per
            // revenue centre under the hierarchy ID derived from it.
            long lHierStrucID = RevCtrID_To_HierStrucID( revCtrID );

            DbRvcDTOParameter lCachedRecord = FindCachedObjectById( typeof( DbRvcDTOParameter ), revCtrID, lHierStrucID ) as DbRvcDTOParameter;

            if ( lCachedRecord != null )
            {
                return lCachedRecord as DbRvcDTOParameter;
            }

            DataStoreResult lResult = AllocateResult();
            lResult.DbRecordType = DbRecordType.DbRvcDTOParameter;
			lResult.Function     = "ReadDTOParameter";

            DataStoreFilter lFilter = new DataStoreFilter();
            List<string> lSortColumns = new List<string>();

            lResult.Arguments.Add( "revCtrID", revCtrID );

            if ( m_AccessorLoggingLevel > 0 )
            {
                LogAccessor( lResult );
			}

            DbRvcDTOParameter lRecord = null;

            try
            {
                // The record is created from the hierarchy ID with a null raw record, and this
                // method does not read the store.
                lRecord = DbRvcDTOParameter.Create( this, lHierStrucID, null );

                AddCachedObjectById( typeof( DbRvcDTOParameter ), revCtrID, lHierStrucID, lRecord );

                ProcessOperationSuccess();
            }
            catch ( Exception e )
            {
			    ProcessOperationException( lResult, e );
			}
			finally
			{
                ProcessOperationComplete( lResult );
			}

            return lRecord;
        }

        /// <summary>
        ///  Read the DbChangeSet using the key field of the table.
        ///  Return the result as a DbChangeSet
        /// </summary>
        public Elmetor.PosCore.DataStore.DbRecords.DbChangeSet ReadChangeSetByID( int changeSetID
            )
        {
            if ( ReadChangeSetByIDInterceptor != null )
            {
                return ReadChangeSetByIDInterceptor( changeSetID );
            }

            // Change sets are cached under revenue centre 0, so one cached object per ChangeSetID
            // is shared whatever centre the caller is working in.
            int lRevCtrID = 0;

            DbChangeSet lCachedRecord = FindCachedObjectById( typeof( DbChangeSet ), lRevCtrID, changeSetID ) as DbChangeSet;

            if ( lCachedRecord != null )
            {
                return lCachedRecord;
            }

            DataStoreResult lResult = AllocateResult();
            lResult.DbRecordType = DbRecordType.DbChangeSet;
			lResult.Function     = "ReadChangeSetByID";

            DataStoreFilter lFilter = new DataStoreFilter();
            List<string> lSortColumns = new List<string>();

            lResult.Arguments.Add( "changeSetID", changeSetID );

            // The filter is on ChangeSetID alone, and the read overload below takes only the table
            // name and the filter.
            lFilter.Add( "ChangeSetID", System.TypeCode.Int32, changeSetID );

            if ( m_AccessorLoggingLevel > 0 )
            {
                LogAccessor( lResult );
			}

            try
            {
                BinaryDataSet lBDS = null;

                if ( _LiveDatabaseReads )
                {
                    lBDS = m_DbDataStore.ReadOneRecordDirect( DbChangeSet.TableName
                        , lFilter
                        );
                }
                else
                {
                    lBDS = m_DbDataStore.ReadOneRecord( DbChangeSet.TableName
                        , lFilter
                        );
                }

                if ( lBDS == null )
                {
                    lBDS = m_DbDataStore.EmptyBDS( DbChangeSet.TableName );
                }

                if ( lBDS.Rows > 0 )
                {
                    CHANGE_SET lRawRecord
                        = new CHANGE_SET( lBDS, 0 );

                    // lCachedRecord doubles as the output, so if it is still null after this
                    // block, no row was found.
                    lCachedRecord = DbChangeSet.Create( this, lRawRecord.ChangeSetID, lRawRecord );

                    AddCachedObjectById( typeof( DbChangeSet ), lRevCtrID, lRawRecord.ChangeSetID, lCachedRecord );
                }

                if ( lCachedRecord == null )
                {
                    ProcessOperationFailure( lResult, DataStoreStatus.ObjectNotFound, null, RawFileType.CHANGE_SET );
                }
                else
                {
                    ProcessOperationSuccess();
                }
            }
            catch ( Exception e )
            {
			    ProcessOperationException( lResult, e );
			}
			finally
			{
                ProcessOperationComplete( lResult );
			}

            return lCachedRecord;
        }

        /// <summary>
        ///  Read the DbChangeSet using the key fields of the table.
        ///  Return the result as a DbChangeSet
        /// </summary>
        public Elmetor.PosCore.DataStore.DbRecords.DbChangeSet ReadChangeSetByNum( int objectNumber
            )
        {
            if ( ReadChangeSetByNumInterceptor != null )
            {
                return ReadChangeSetByNumInterceptor( objectNumber );
            }

            // An object number of 0 returns null at once, before the cache lookup, logging or
            // result allocation, and no failure status is recorded for it.
            if ( objectNumber == 0 )
            {
                return null;
            }

            int lRevCtrID = 0;

            // The cache is searched by object number under revenue centre 0, while the record
            // found below is added to the cache by its ChangeSetID.
            DbChangeSet lCachedRecord = FindCachedObjectByObjectNumber( typeof( DbChangeSet ), lRevCtrID, objectNumber ) as DbChangeSet;

            if ( lCachedRecord != null )
            {
                return lCachedRecord;
            }

            DataStoreResult lResult = AllocateResult();
            lResult.DbRecordType = DbRecordType.DbChangeSet;
			lResult.Function     = "ReadChangeSetByNum";

            DataStoreFilter lFilter = new DataStoreFilter();
            List<string> lSortColumns = new List<string>();

            lResult.Arguments.Add( "objectNumber", objectNumber );

            // Matching is on ObjectNumber across the whole table; no hierarchy ID is supplied to
            // the read.
            lFilter.Add( "ObjectNumber", System.TypeCode.Int32, objectNumber );

			if ( "ObjectNumber".Length > 0 ) lSortColumns.Add("ObjectNumber");
			if ( string.Empty.Length > 0 ) lSortColumns.Add(string.Empty);

            if ( m_AccessorLoggingLevel > 0 )
            {
                LogAccessor( lResult );
			}

            try
            {
                BinaryDataSet lBDS = null;

                if ( _LiveDatabaseReads )
                {
                    lBDS = m_DbDataStore.ReadOneRecordDirect( DbChangeSet.TableName
                        , lFilter
                        );
                }
                else
                {
                    lBDS = m_DbDataStore.ReadOneRecord( DbChangeSet.TableName
                        , lFilter
                        );
                }

                if ( lBDS == null )
                {
                    lBDS = m_DbDataStore.EmptyBDS( DbChangeSet.TableName );
                }

                if ( lBDS.Rows > 0 )
                {
                    CHANGE_SET lRawRecord
                        = new CHANGE_SET( lBDS, 0 );

                    // The created record is keyed by its ChangeSetID under centre 0, which is the
                    // same key that ReadChangeSetByID looks up. A later call for that ID can
                    // therefore find it in the cache.
                    lCachedRecord = DbChangeSet.Create( this, lRawRecord.ChangeSetID, lRawRecord );

                    AddCachedObjectById( typeof( DbChangeSet ), lRevCtrID, lRawRecord.ChangeSetID, lCachedRecord );
                }

                if ( lCachedRecord == null )
                {
                    ProcessOperationFailure( lResult, DataStoreStatus.ObjectNotFound, null, RawFileType.CHANGE_SET );
                }
                else
                {
                    ProcessOperationSuccess();
                }
            }
            catch ( Exception e )
            {
			    ProcessOperationException( lResult, e );
			}
			finally
			{
                ProcessOperationComplete( lResult );
			}

            return lCachedRecord;
        }

        /// <summary>
        ///  Read the DbDTOQuotingRule using the key fields of the table.
        ///  Return the result as a DbDTOQuotingRule
        /// </summary>
        public Elmetor.PosCore.DataStore.DbRecords.DbDTOQuotingRule ReadDTOQuotingRuleByID( int revCtrID
            , Elmetor.PosCore.DataStore.DbRecords.DbKey.QuotingRuleID quotingRuleID
            )
        {
            if ( ReadDTOQuotingRuleByIDInterceptor != null )
            {
                return ReadDTOQuotingRuleByIDInterceptor( 0, quotingRuleID );
            }

            // The cache lookup uses the caller's revenue centre, but the store read below is
            // filtered on QuotingRuleID only, and no hierarchy ID is passed to it.
            DbDTOQuotingRule lCachedRecord = FindCachedObjectById( typeof( DbDTOQuotingRule ), revCtrID, quotingRuleID ) as DbDTOQuotingRule;

            if ( lCachedRecord != null )
            {
                return lCachedRecord;
            }

            DataStoreResult lResult = AllocateResult();
            lResult.DbRecordType = DbRecordType.DbDTOQuotingRule;
			lResult.Function     = "ReadDTOQuotingRuleByID";

            DataStoreFilter lFilter = new DataStoreFilter();
            List<string> lSortColumns = new List<string>();

            lResult.Arguments.Add( "quotingRuleID", quotingRuleID );

            // The key type is cast to Int64 to match the filter column's declared TypeCode.
            lFilter.Add( "QuotingRuleID", System.TypeCode.Int64, (Int64) quotingRuleID );

            if ( m_AccessorLoggingLevel > 0 )
            {
                LogAccessor( lResult );
			}

            try
            {
                BinaryDataSet lBDS = null;

                if ( _LiveDatabaseReads )
                {
                    lBDS = m_DbDataStore.ReadOneRecordDirect( DbDTOQuotingRule.TableName
                        , lFilter
                        );
                }
                else
                {
                    lBDS = m_DbDataStore.ReadOneRecord( DbDTOQuotingRule.TableName
                        , lFilter
                        );
                }

                if ( lBDS == null )
                {
                    lBDS = m_DbDataStore.EmptyBDS( DbDTOQuotingRule.TableName );
                }

                if ( lBDS.Rows > 0 )
                {
                    DTO_QUOTING_RULE lRawRecord
                        = new DTO_QUOTING_RULE( lBDS, 0 );

                    lCachedRecord = DbDTOQuotingRule.Create( this, lRawRecord.QuotingRuleID, lRawRecord );

                    // The record is cached under the caller's revenue centre and the row's
                    // QuotingRuleID, which matches the key the lookup above uses.
                    AddCachedObjectById( typeof( DbDTOQuotingRule ), revCtrID, lRawRecord.QuotingRuleID, lCachedRecord );
                }

                if ( lCachedRecord == null )
                {
                    ProcessOperationFailure( lResult, DataStoreStatus.ObjectNotFound, null, RawFileType.DTO_QUOTING_RULE );
                }
                else
                {
                    ProcessOperationSuccess();
                }
            }
            catch ( Exception e )
            {
			    ProcessOperationException( lResult, e );
			}
			finally
			{
                ProcessOperationComplete( lResult );
			}

            return lCachedRecord;
        }

        /// <summary>
        ///  Read the DbDTOQuotingRule using the key fields of the table.
        ///  Return the result as a DbDTOQuotingRule
        /// </summary>
        public Elmetor.PosCore.DataStore.DbRecords.DbDTOQuotingRule ReadDTOQuotingRuleByNum( int revCtrID
            , int objectNumber
            )
        {
            if ( ReadDTOQuotingRuleByNumInterceptor != null )
            {
                return ReadDTOQuotingRuleByNumInterceptor( revCtrID, objectNumber );
            }

            // An object number of 0 returns null at once, with no status recorded.
            if ( objectNumber == 0 )
            {
                return null;
            }

            // The lookup is by object number within the caller's revenue centre; a hit skips
            // logging and result allocation.
            DbDTOQuotingRule lCachedRecord = FindCachedObjectByObjectNumber( typeof( DbDTOQuotingRule ), revCtrID, objectNumber ) as DbDTOQuotingRule;

            if ( lCachedRecord != null )
            {
                return lCachedRecord as DbDTOQuotingRule;
            }

            DataStoreResult lResult = AllocateResult();
            lResult.DbRecordType = DbRecordType.DbDTOQuotingRule;
			lResult.Function     = "ReadDTOQuotingRuleByNum";

            DataStoreFilter lFilter = new DataStoreFilter();
            List<string> lSortColumns = new List<string>();

            lResult.Arguments.Add( "revCtrID", revCtrID );
            lResult.Arguments.Add( "objectNumber", objectNumber );

            lFilter.Add( "ObjectNumber", System.TypeCode.Int32, objectNumber );

            // Unlike ReadDTOQuotingRuleByID, this read is scoped by the centre's hierarchy ID and
            // sorts on ObjectNumber.
            long lHierStrucID = RevCtrID_To_HierStrucID( revCtrID );

			if ( "ObjectNumber".Length > 0 ) lSortColumns.Add("ObjectNumber");
			if ( string.Empty.Length > 0 ) lSortColumns.Add(string.Empty);

            if ( m_AccessorLoggingLevel > 0 )
            {
                LogAccessor( lResult );
			}

            try
            {
                BinaryDataSet lBDS = null;

                if ( _LiveDatabaseReads )
                {
                    lBDS = m_DbDataStore.ReadOneRecordDirect( DbDTOQuotingRule.TableName
                        , lHierStrucID
                        , lFilter
                        , lSortColumns
                        );
                }
                else
                {
                    lBDS = m_DbDataStore.ReadOneRecord( DbDTOQuotingRule.TableName
                        , lHierStrucID
                        , lFilter
                        , lSortColumns
                        );
                }

                if ( lBDS == null )
                {
                    lBDS = m_DbDataStore.EmptyBDS( DbDTOQuotingRule.TableName );
                }

                if ( lBDS.Rows > 0 )
                {
                    DTO_QUOTING_RULE lRawRecord
                        = new DTO_QUOTING_RULE( lBDS, 0 );

                    lCachedRecord = DbDTOQuotingRule.Create( this, lRawRecord.QuotingRuleID, lRawRecord );

                    // The record is stored by QuotingRuleID, so ReadDTOQuotingRuleByID for the
                    // same centre and ID can reuse this instance.
                    AddCachedObjectById( typeof( DbDTOQuotingRule ), revCtrID, lRawRecord.QuotingRuleID, lCachedRecord );
                }

                if ( lCachedRecord == null )
                {
                    ProcessOperationFailure( lResult, DataStoreStatus.ObjectNotFound, null, RawFileType.DTO_QUOTING_RULE );
                }
                else
                {
                    ProcessOperationSuccess();
                }
            }
            catch ( Exception e )
            {
			    ProcessOperationException( lResult, e );
			}
			finally
			{
                ProcessOperationComplete( lResult );
			}

            return lCachedRecord;
        }

        /// <summary>
        ///  Read all DbDTOQuotingRules.
        ///  Return each record as a DbDTOQuotingRule
        /// </summary>
        public List<Elmetor.PosCore.DataStore.DbRecords.DbDTOQuotingRule> ReadAllDTOQuotingRules( int revCtrID
            )
        {
            if ( ReadAllDTOQuotingRulesInterceptor != null )
            {
                return ReadAllDTOQuotingRulesInterceptor( revCtrID );
            }

            // A non-null list here is taken as the complete cached set for this centre, so it is
            // returned without touching the store.
            List<DbRecordBase> lRecordSet = ReadAllRecords( typeof( DbDTOQuotingRule ), revCtrID );

            if ( lRecordSet != null )
            {
                System.Collections.Generic.List<Elmetor.PosCore.DataStore.DbRecords.DbDTOQuotingRule> lCachedRecords
                    = new System.Collections.Generic.List<Elmetor.PosCore.DataStore.DbRecords.DbDTOQuotingRule>( lRecordSet.Count );

                // The foreach casts each DbRecordBase to DbDTOQuotingRule. The new list gives the
                // caller a list of its own rather than the one ReadAllRecords returned.
                foreach ( DbDTOQuotingRule lRecord in lRecordSet ) 
                {
                    lCachedRecords.Add( lRecord );
                }

                return lCachedRecords;
            }

            DataStoreResult lResult = AllocateResult();
            lResult.DbRecordType = DbRecordType.DbDTOQuotingRule;
			lResult.Function     = "ReadAllDTOQuotingRules";

            DataStoreFilter lFilter = new DataStoreFilter();
            List<string> lSortColumns = new List<string>();

            lResult.Arguments.Add( "revCtrID", revCtrID );

            // No condition is added to lFilter, so the read is narrowed only by the hierarchy ID,
            // and rows are sorted on ObjectNumber.
            long lHierStrucID = RevCtrID_To_HierStrucID( revCtrID );

			if ( "ObjectNumber".Length > 0 ) lSortColumns.Add("ObjectNumber");
			if ( string.Empty.Length > 0 ) lSortColumns.Add(string.Empty);

            if ( m_AccessorLoggingLevel > 0 )
            {
                LogAccessor( lResult );
			}

            // The list is created before the try so that the catch can return the rows gathered
            // before the exception.
            List<DbDTOQuotingRule> lRecords = new List<DbDTOQuotingRule>();

            try
            {
                BinaryDataSet lBDS = null;

                if ( _LiveDatabaseReads )
                {
                    lBDS = m_DbDataStore.ReadRecordsDirect( DbDTOQuotingRule.TableName
                        , lHierStrucID
                        , lFilter
                        , lSortColumns
                        );
                }
                else 
                {
                    lBDS = m_DbDataStore.ReadRecords( DbDTOQuotingRule.TableName
                        , lHierStrucID
                        , lFilter
                        , lSortColumns
                        );
                }

                if ( lBDS == null )
                {
                    lBDS = m_DbDataStore.EmptyBDS( DbDTOQuotingRule.TableName );
                }

                // The ID column is located by name once, then read as Int64 for every row.
                int aIdColIdx = lBDS.GetColIndexByName("QuotingRuleID");

                for ( int lRow = 0; lRow < lBDS.Rows; lRow++ )
                {
                    long ID = lBDS.GetInt64( lRow, aIdColIdx );

                    // An object already cached for the ID is reused, so every holder of that ID
                    // sees the same instance. Example: rows with IDs 5, 7 and 9, where 7 is
                    // already cached, give a list of the new 5, the cached 7 and the new 9, and
                    // only 5 and 9 are added to the cache.
                    DbDTOQuotingRule lNextRecord = FindCachedObjectById( typeof( DbDTOQuotingRule ), revCtrID, ID ) as DbDTOQuotingRule;

                    if ( lNextRecord != null )
                    {
                        lRecords.Add( lNextRecord );
                    }
                    else
                    {
                        // The raw record wraps row lRow of the same data set, not row 0 as in the
                        // single-record readers.
                        DTO_QUOTING_RULE lRawRecord
                            = new DTO_QUOTING_RULE( lBDS, lRow );

                        lNextRecord = DbDTOQuotingRule.Create( this, lRawRecord.QuotingRuleID, lRawRecord );

                        lRecords.Add( lNextRecord );

                        AddCachedObjectById( typeof( DbDTOQuotingRule ), revCtrID, ID, lNextRecord );
                    }
                }

                // Success is reported only after every row has been either reused from the cache
                // or created and cached.
                ProcessOperationSuccess();
            }
            catch ( Exception e )
            {
			    ProcessOperationException( lResult, e );
			    // The caller gets the rows built before the exception, and those rows stay
			    // individually in the cache.
			    return lRecords;
			}
			finally
			{
                ProcessOperationComplete( lResult );
			}

            // The set is marked complete after the finally block, only when no exception was
            // handled above (the catch returns early). Later calls for this
            // centre are then answered by ReadAllRecords.
            SetCacheComplete( typeof( DbDTOQuotingRule ), revCtrID );

            return lRecords;
        }

        /// <summary>
        ///  Read the DbRevenueCenterParameter using the key fields of the table.
        ///  Return the result as a DbRevenueCenterParameter
        /// </summary>
        public Elmetor.PosCore.DataStore.DbRecords.DbRevenueCenterParameter ReadRevenueCenterParameter( int revCtrID
            )
        {
            if ( ReadRevenueCenterParameterInterceptor != null )
            {
                return ReadRevenueCenterParameterInterceptor( revCtrID );
            }

            // The record is cached per revenue centre under its hierarchy ID, and a hit returns
            // before any result is allocated.
            long lHierStrucID = RevCtrID_To_HierStrucID( revCtrID );

            DbRevenueCenterParameter lCachedRecord = FindCachedObjectById( typeof( DbRevenueCenterParameter ), revCtrID, lHierStrucID ) as DbRevenueCenterParameter;

            if ( lCachedRecord != null )
            {
                return lCachedRecord as DbRevenueCenterParameter;
            }

            // The result is allocated only after a cache miss, so cache hits leave no log or
            // status entry.
            DataStoreResult lResult = AllocateResult();
            lResult.DbRecordType = DbRecordType.DbRevenueCenterParameter;
			lResult.Function     = "ReadRevenueCenterParameter";

            DataStoreFilter lFilter = new DataStoreFilter();
            List<string> lSortColumns = new List<string>();

            lResult.Arguments.Add( "revCtrID", revCtrID );

            if ( m_AccessorLoggingLevel > 0 )
            {
                LogAccessor( lResult );
			}

            DbRevenueCenterParameter lRecord = null;

            try
            {
                // The record is created from the hierarchy ID with a null raw record, and this
                // method does not read the store. Success is reported unless Create or the cache
                // add throws.
                lRecord = DbRevenueCenterParameter.Create( this, lHierStrucID, null );

                AddCachedObjectById( typeof( DbRevenueCenterParameter ), revCtrID, lHierStrucID, lRecord );

                ProcessOperationSuccess();
            }
            catch ( Exception e )
            {
			    ProcessOperationException( lResult, e );
			}
			finally
			{
                ProcessOperationComplete( lResult );
			}

            return lRecord;
        }

        /// <summary>
        ///  Read all DbNumberLookups.
        ///  Return each record as a DbNumberLookup
        /// </summary>
        public List<Elmetor.PosCore.DataStore.DbRecords.DbNumberLookup> ReadAllNumberLookups( int revCtrID
            )
        {
            if ( ReadAllNumberLookupsInterceptor != null )
            {
                return ReadAllNumberLookupsInterceptor( revCtrID );
            }

            // A non-null list is taken as the complete cached set of number lookups for this
            // centre and is copied out without a store read.
            List<DbRecordBase> lRecordSet = ReadAllRecords( typeof( DbNumberLookup ), revCtrID );

            if ( lRecordSet != null )
            {
                System.Collections.Generic.List<Elmetor.PosCore.DataStore.DbRecords.DbNumberLookup> lCachedRecords
                    = new System.Collections.Generic.List<Elmetor.PosCore.DataStore.DbRecords.DbNumberLookup>( lRecordSet.Count );

                foreach ( DbNumberLookup lRecord in lRecordSet ) 
                {
                    lCachedRecords.Add( lRecord );
                }

                return lCachedRecords;
            }

            DataStoreResult lResult = AllocateResult();
            lResult.DbRecordType = DbRecordType.DbNumberLookup;
			lResult.Function     = "ReadAllNumberLookups";

            DataStoreFilter lFilter = new DataStoreFilter();
            List<string> lSortColumns = new List<string>();

            lResult.Arguments.Add( "revCtrID", revCtrID );

            long lHierStrucID = RevCtrID_To_HierStrucID( revCtrID );

			// Rows are sorted on NluIndex. No filter condition is added, so the read is narrowed
			// only by the hierarchy ID.
			if ( "NluIndex".Length > 0 ) lSortColumns.Add("NluIndex");
			if ( string.Empty.Length > 0 ) lSortColumns.Add(string.Empty);

            if ( m_AccessorLoggingLevel > 0 )
            {
                LogAccessor( lResult );
			}

            List<DbNumberLookup> lRecords = new List<DbNumberLookup>();

            try
            {
                BinaryDataSet lBDS = null;

                if ( _LiveDatabaseReads )
                {
                    lBDS = m_DbDataStore.ReadRecordsDirect( DbNumberLookup.TableName
                        , lHierStrucID
                        , lFilter
                        , lSortColumns
                        );
                }
                else 
                {
                    lBDS = m_DbDataStore.ReadRecords( DbNumberLookup.TableName
                        , lHierStrucID
                        , lFilter
                        , lSortColumns
                        );
                }

                if ( lBDS == null )
                {
                    lBDS = m_DbDataStore.EmptyBDS( DbNumberLookup.TableName );
                }

                // Number lookups are identified by the NluID column, whose value is the cache key
                // used below.
                int aIdColIdx = lBDS.GetColIndexByName("NluID");

                for ( int lRow = 0; lRow < lBDS.Rows; lRow++ )
                {
                    long ID = lBDS.GetInt64( lRow, aIdColIdx );

                    DbNumberLookup lNextRecord = FindCachedObjectById( typeof( DbNumberLookup ), revCtrID, ID ) as DbNumberLookup;

                    if ( lNextRecord != null )
                    {
                        lRecords.Add( lNextRecord );
                    }
                    else
                    {
                        NUMBER_LOOKUP lRawRecord
                            = new NUMBER_LOOKUP( lBDS, lRow );

                        // Create receives NluID from the raw record, while the cache key is the ID
                        // read from the NluID column of the same row.
                        lNextRecord = DbNumberLookup.Create( this, lRawRecord.NluID, lRawRecord );

                        lRecords.Add( lNextRecord );

                        AddCachedObjectById( typeof( DbNumberLookup ), revCtrID, ID, lNextRecord );
                    }
                }

                // Success is reported only once every row has been reused or created and cached.
                ProcessOperationSuccess();
            }
            catch ( Exception e )
            {
			    ProcessOperationException( lResult, e );
			    // On an exception, the lookups built so far are returned and SetCacheComplete is
			    // not reached.
			    return lRecords;
			}
			finally
			{
                ProcessOperationComplete( lResult );
			}

            // Marked complete only when no exception was handled above, so the next call returns
            // the cached set.
            SetCacheComplete( typeof( DbNumberLookup ), revCtrID );

            return lRecords;
        }

        /// <summary>
        ///  Read the DbRevenueCenterDescriptor using the key fields of the table.
        ///  Return the result as a DbRevenueCenterDescriptor
        /// </summary>
        public Elmetor.PosCore.DataStore.DbRecords.DbRevenueCenterDescriptor ReadRevenueCenterDescriptors( int revCtrID
            )
        {
            if ( ReadRevenueCenterDescriptorsInterceptor != null )
            {
                return ReadRevenueCenterDescriptorsInterceptor( revCtrID );
            }

            // The hierarchy ID derived from the revenue centre is both the cache key and the ID
            // given to Create.
            long lHierStrucID = RevCtrID_To_HierStrucID( revCtrID );

            DbRevenueCenterDescriptor lCachedRecord = FindCachedObjectById( typeof( DbRevenueCenterDescriptor ), revCtrID, lHierStrucID ) as DbRevenueCenterDescriptor;

            if ( lCachedRecord != null )
            {
                return lCachedRecord as DbRevenueCenterDescriptor;
            }

            DataStoreResult lResult = AllocateResult();
            lResult.DbRecordType = DbRecordType.DbRevenueCenterDescriptor;
			lResult.Function     = "ReadRevenueCenterDescriptors";

            DataStoreFilter lFilter = new DataStoreFilter();
            List<string> lSortColumns = new List<string>();

            lResult.Arguments.Add( "revCtrID", revCtrID );

            if ( m_AccessorLoggingLevel > 0 )
            {
                LogAccessor( lResult );
			}

            DbRevenueCenterDescriptor lRecord = null;

            try
            {
                // One record is created from the hierarchy ID with a null raw record and cached
                // per centre; the store is not read here.
                lRecord = DbRevenueCenterDescriptor.Create( this, lHierStrucID, null );

                AddCachedObjectById( typeof( DbRevenueCenterDescriptor ), revCtrID, lHierStrucID, lRecord );

                ProcessOperationSuccess();
            }
            catch ( Exception e )
            {
			    ProcessOperationException( lResult, e );
			}
			finally
			{
                ProcessOperationComplete( lResult );
			}

            return lRecord;
        }

        /// <summary>
        ///  Read the DbStringNumber using the key field of the table.
        ///  Return the result as a DbStringNumber
        /// </summary>
        public Elmetor.PosCore.DataStore.DbRecords.DbStringNumber ReadStringNumber( Elmetor.PosCore.DataStore.DbRecords.DbKey.StringNumberID stringNumberID
            )
        {
            if ( ReadStringNumberInterceptor != null )
            {
                return ReadStringNumberInterceptor( stringNumberID );
            }

            // String numbers are cached under revenue centre 0, keyed only by StringNumberID.
            int lRevCtrID = 0;

            DbStringNumber lCachedRecord = FindCachedObjectById( typeof( DbStringNumber ), lRevCtrID, stringNumberID ) as DbStringNumber;

            if ( lCachedRecord != null )
            {
                return lCachedRecord;
            }

            DataStoreResult lResult = AllocateResult();
            lResult.DbRecordType = DbRecordType.DbStringNumber;
			lResult.Function     = "ReadStringNumber";

            DataStoreFilter lFilter = new DataStoreFilter();
            List<string> lSortColumns = new List<string>();

            lResult.Arguments.Add( "stringNumberID", stringNumberID );

            // The key type is cast to Int64 to match the filter column's TypeCode.
            lFilter.Add( "StringNumberID", System.TypeCode.Int64, (Int64) stringNumberID );

            // The read is scoped by m_PropertyHierStrucID rather than by converting a revenue
            // centre, since this accessor takes no revenue centre.
            long lChainHierStrucID = m_PropertyHierStrucID;

			if ( "ObjectNumber".Length > 0 ) lSortColumns.Add("ObjectNumber");
			if ( string.Empty.Length > 0 ) lSortColumns.Add(string.Empty);

            if ( m_AccessorLoggingLevel > 0 )
            {
                LogAccessor( lResult );
			}

            try
            {
                BinaryDataSet lBDS = null;

                if ( _LiveDatabaseReads )
                {
                    lBDS = m_DbDataStore.ReadOneRecordDirect( DbStringNumber.TableName
                        , lChainHierStrucID
                        , lFilter
                        , lSortColumns
                        );
                }
                else
                {
                    lBDS = m_DbDataStore.ReadOneRecord( DbStringNumber.TableName
                        , lChainHierStrucID
                        , lFilter
                        , lSortColumns
                        );
                }

                if ( lBDS == null )
                {
                    lBDS = m_DbDataStore.EmptyBDS( DbStringNumber.TableName );
                }

                // Only row 0 becomes the record. An empty or null result leaves lCachedRecord
                // null, which is reported as ObjectNotFound.
                if ( lBDS.Rows > 0 )
                {
                    STRING_NUMBERS lRawRecord
                        = new STRING_NUMBERS( lBDS, 0 );

                    lCachedRecord = DbStringNumber.Create( this, lRawRecord.StringNumberID, lRawRecord );

                    // The record is added under centre 0 and the row's StringNumberID, the same
                    // key the lookup above uses.
                    AddCachedObjectById( typeof( DbStringNumber ), lRevCtrID, lRawRecord.StringNumberID, lCachedRecord );
                }

                if ( lCachedRecord == null )
                {
                    ProcessOperationFailure( lResult, DataStoreStatus.ObjectNotFound, null, RawFileType.STRING_NUMBERS );
                }
                else
                {
                    ProcessOperationSuccess();
                }
            }
            catch ( Exception e )
            {
			    // After an exception, the method returns lCachedRecord, which is null unless the
			    // failure came after Create assigned it.
			    ProcessOperationException( lResult, e );
			}
			finally
			{
                ProcessOperationComplete( lResult );
			}

            return lCachedRecord;
        }
    }
}
