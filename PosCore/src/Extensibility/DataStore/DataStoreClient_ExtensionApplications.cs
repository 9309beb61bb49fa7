/*
 * Reads extension application, extension application content, void reason, extension data
 * property, extension data value and assembly configuration records through m_DbDataStore, and
 * wraps each returned row in a Db object built by that record's factory. Every reader first hands
 * off to its interceptor delegate when one is set. Otherwise it allocates a DataStoreResult,
 * records any arguments, builds a filter, logs, reads, converts the rows, and reports the outcome
 * on that same result. Some readers scope the read by a hierStrucID converted from revCtrID, and
 * ReadAllVoidReason uses a stored one. Single-record readers return null and report ObjectNotFound
 * when no row comes back, while list readers return a list that may be empty.
 */
using System ;
using System.Collections.Generic ;
using System.Linq ;

using Elmetor.DataStore ;
using Elmetor.EGatewayHandlerCommon ;

using Elmetor.PosCore.Extensibility.DataStore.DbRecords ;
using static Elmetor.PosCore.Extensibility.DataStore.DbRecords.DbKey;

namespace Elmetor.PosCore.Extensibility.DataStore
{
	public partial class DataStoreClient
		{
		/// <summary>
		/// Looks up one EXTENSION_APPLICATION_CONTENT record matching zoneableKey and
		/// extensionApplicationID within the scope of the hierStrucID derived from revCtrID.
		/// Returns null when no row comes back or when the read or conversion throws.
		/// </summary>
		public DbExtensionApplicationContent ReadExtensionApplicationContentByAppKey ( int               revCtrID ,
		                                                                               String            zoneableKey           ,
		                                                                               ExtensionApplicationID extensionApplicationID )
			{
			// When an interceptor is assigned, its return value goes straight back to the caller
			// and none of the steps below run: no result is allocated, nothing is logged and no
			// ProcessOperation handler is called. A substitute delegate must therefore do its own
			// reporting if any is wanted.
			if ( this.ReadExtensionApplicationContentByAppKeyInterceptor != null )
				{
				return this.ReadExtensionApplicationContentByAppKeyInterceptor.Invoke ( revCtrID ,
				                                                                        zoneableKey           ,
				                                                                        extensionApplicationID ) ;
				}



			// This one result object is shared by LogAccessor and by every ProcessOperation call
			// below, so the record type, function name and arguments set on it travel with the
			// outcome.
			DataStoreResult result = AllocateResult ( ) ;

			result.DbRecordType = DbRecordType.DbExtensionApplicationContent ;
			result.Function     = "ReadExtensionApplicationContentByAppKey" ;

			// create filter and selectProperties objects
			DataStoreFilter  filter           = new DataStoreFilter ( ) ;
			List<String> selectProperties = new List<String> ( ) ;

			// record the method parameters for debugging
			result.Arguments.Add( "revCtrID" , revCtrID ) ;
			result.Arguments.Add( "zoneableKey" , zoneableKey ) ;
			// The ID is widened to Int64 here and in the filter, so the logged value and the
			// filter value have the same type. The filter entry declares TypeCode.Int64 to match
			// the cast.
			result.Arguments.Add( "extensionApplicationID" , ( Int64 ) extensionApplicationID ) ;

			// populate the filter with method parameters
			filter.Add( "ZoneableKey" , TypeCode.String , zoneableKey ) ;
			// The filter carries both keys. revCtrID is not a filter entry; it reaches the read
			// only through the hierStrucID converted from it.
			filter.Add( "ExtensionApplicationID" , TypeCode.Int64 , ( Int64 ) extensionApplicationID ) ;

			// get the hierStrucID from the database
			Int64 hierStrucID = RevCtrID_To_HierStrucID ( revCtrID ) ;

			// populate the selectProperties (arguments + this in edge cases)
			if ( "ZoneableKey".Length > 0 )
				{
				// ZoneableKey is the only name placed in the selected property list that goes to
				// the store call.
				selectProperties.Add ( "ZoneableKey" ) ;
				}

			// log this invocation if desired
			if ( m_AccessorLoggingLevel > 0 )
				{
				// Logging happens before the read, so the logged result shows the function, record
				// type and arguments but not the outcome.
				LogAccessor ( result ) ;
				}

			// Stays null unless a row is found and converted, which is also what the caller
			// receives after a caught exception.
			DbExtensionApplicationContent toReturn = null ;

			// The hierStrucID conversion above runs outside this try. An exception from it reaches
			// the caller directly, and neither ProcessOperationException nor
			// ProcessOperationComplete runs for this result.
			try
				{
				BinaryDataSet bds ;

				// _LiveDatabaseReads selects the Direct store call. Both branches pass identical
				// arguments, so only the store method that is called differs.
				if ( _LiveDatabaseReads )
					{
					bds = m_DbDataStore.ReadOneRecordDirect ( fileName: "EXTENSION_APPLICATION_CONTENT" ,
					                                          hierStrucID: hierStrucID ,
					                                          filter: filter ,
					                                          selectProperties ) ;
					}
				else
					{
					bds = m_DbDataStore.ReadOneRecord ( fileName: "EXTENSION_APPLICATION_CONTENT" ,
					                                    hierStrucID: hierStrucID ,
					                                    filter: filter ,
					                                    selectProperties ) ;
					}

				// A null data set is replaced by an empty one for the same file, so the Rows test
				// needs no null check and a null read ends as ObjectNotFound instead of an
				// exception.
				if ( bds == null ) { bds = m_DbDataStore.EmptyBDS ( "EXTENSION_APPLICATION_CONTENT" ) ; }

				// Only row 0 is converted. If the store hands back two rows, for example, the
				// second row is ignored.
				if ( bds.Rows > 0 )
					{
					Elmetor.PosCore.Extensibility.DataStore.RawRecords.EXTENSION_APPLICATION_CONTENT extensionApplicationContent = new RawRecords.EXTENSION_APPLICATION_CONTENT ( bds: bds ,
					                                                                                                              row: 0 ) ;

					// The factory receives this client, the content ID read back from the row (not
					// a method argument), and the raw row as its source.
					toReturn = DbExtensionApplicationContentFactory.Create ( ds: this ,
					                                                          extensionApplicationContentID: extensionApplicationContent.ExtensionApplicationContentID ,
					                                                          source: extensionApplicationContent ) ;
					}

				// A null result here can only mean zero rows, so the failure is recorded as
				// ObjectNotFound with no description and is tagged with the raw file type.
				if ( toReturn == null )
					{
					ProcessOperationFailure ( result: result ,
					                          status: DataStoreStatus.ObjectNotFound ,
					                          desc: null ,
					                          rawFileType: RawFileType.EXTENSION_APPLICATION_CONTENT ) ;
					}
				else
					{
					ProcessOperationSuccess ( ) ;
					}
				}
			catch ( Exception exception )
				{
				// The exception is passed to the result handler rather than rethrown. If the read
				// or the conversion threw, toReturn is still null and the caller gets null.
				ProcessOperationException ( result: result ,
				                            ex: exception ) ;
				}
			finally
				{
				// Runs after success, after not-found and after a caught exception alike, closing
				// the result allocated at the top.
				ProcessOperationComplete ( result: result ) ;
				}

			return toReturn ;
			}

		/// <summary>
		/// Reads one EXTENSION_APPLICATION record by its ID alone. No revCtrID or hierStrucID is
		/// involved, so the store is called with only the file name and the filter.
		/// </summary>
		public DbExtensionApplication ReadExtensionApplicationByID ( ExtensionApplicationID extensionApplicationID )
			{
			if ( this.ReadExtensionApplicationByIDInterceptor != null )
				{
				// A delegate set here replaces the entire lookup, including the not-found
				// reporting further down.
				return this.ReadExtensionApplicationByIDInterceptor.Invoke ( extensionApplicationID ) ;
				}



			DataStoreResult result = AllocateResult ( ) ;

			result.DbRecordType = DbRecordType.DbExtensionApplication ;
			result.Function     = "ReadExtensionApplicationByID" ;

			// create filter and selectProperties objects
			DataStoreFilter  filter           = new DataStoreFilter ( ) ;
			List<String> selectProperties = new List<String> ( ) ;

			// record the method parameters for debugging
			result.Arguments.Add( "extensionApplicationID" , ( Int64 ) extensionApplicationID ) ;

			// populate the filter with method parameters
			filter.Add( "ExtensionApplicationID" , TypeCode.Int64 , ( Int64 ) extensionApplicationID ) ;

			// log this invocation if desired
			if ( m_AccessorLoggingLevel > 0 )
				{
				LogAccessor ( result ) ;
				}

			DbExtensionApplication toReturn = null ;

			try
				{
				BinaryDataSet bds ;

				if ( _LiveDatabaseReads )
					{
					// With no hierStrucID and no selected properties, this ID filter is the only
					// narrowing this method passes to the store.
					bds = m_DbDataStore.ReadOneRecordDirect ( fileName: "EXTENSION_APPLICATION" ,
					                                          filter: filter) ;
					}
				else
					{
					bds = m_DbDataStore.ReadOneRecord ( fileName: "EXTENSION_APPLICATION" ,
					                                    filter: filter) ;
					}

				// An empty data set replaces a null one, so a null read falls through to the
				// ObjectNotFound branch.
				if ( bds == null ) { bds = m_DbDataStore.EmptyBDS ( "EXTENSION_APPLICATION" ) ; }

				if ( bds.Rows > 0 )
					{
					Elmetor.PosCore.Extensibility.DataStore.RawRecords.EXTENSION_APPLICATION extensionApplication = new RawRecords.EXTENSION_APPLICATION ( bds: bds ,
					                                                                                                              row: 0 ) ;

					// The wrapped object takes its ID from the stored row, while the method
					// argument serves only as the filter value.
					toReturn = DbExtensionApplicationFactory.Create ( ds: this ,
					                                                          extensionApplicationID: extensionApplication.ExtensionApplicationID ,
					                                                          source: extensionApplication ) ;
					}

				// Zero rows leave toReturn null, and that is recorded as ObjectNotFound on this
				// result.
				if ( toReturn == null )
					{
					ProcessOperationFailure ( result: result ,
					                          status: DataStoreStatus.ObjectNotFound ,
					                          desc: null ,
					                          rawFileType: RawFileType.EXTENSION_APPLICATION ) ;
					}
				else
					{
					ProcessOperationSuccess ( ) ;
					}
				}
			catch ( Exception exception )
				{
				// A caught exception here still leads to ProcessOperationComplete in the finally
				// block, and null is returned.
				ProcessOperationException ( result: result ,
				                            ex: exception ) ;
				}
			finally
				{
				ProcessOperationComplete ( result: result ) ;
				}

			return toReturn ;
			}

		/// <summary>
		/// Returns every EXTENSION_APPLICATION row the store gives back for the hierStrucID derived
		/// from revCtrID, with an empty filter and Name as the only selected property. The body
		/// matches ReadAllExtensionApplications apart from the interceptor it checks and the
		/// function name it records.
		/// </summary>
		public List<DbExtensionApplication> ReadAllExtenionApplications ( int revCtrID)
			{
			if ( this.ReadAllExtenionApplicationsInterceptor != null )
				{
				// The interceptor receives revCtrID only, and its list is returned as is.
				return this.ReadAllExtenionApplicationsInterceptor.Invoke ( revCtrID ) ;
				}



			DataStoreResult result = AllocateResult ( ) ;

			result.DbRecordType = DbRecordType.DbExtensionApplication ;
			// The recorded function name is what separates this reader from its twin below in logs
			// and in failure reports.
			result.Function     = "ReadAllExtenionApplications" ;

			// create filter and selectProperties objects
			DataStoreFilter  filter           = new DataStoreFilter ( ) ;
			List<String> selectProperties = new List<String> ( ) ;

			// record the method parameters for debugging
			result.Arguments.Add( "revCtrID" , revCtrID ) ;

			// get the hierStrucID from the database
			Int64 hierStrucID = RevCtrID_To_HierStrucID ( revCtrID ) ;

			// populate the selectProperties (arguments + this in edge cases)
			if ( "Name".Length > 0 )
				{
				// Name is the single selected property, and no filter entries are added.
				selectProperties.Add ( "Name" ) ;
				}

			// log this invocation if desired
			if ( m_AccessorLoggingLevel > 0 )
				{
				LogAccessor ( result ) ;
				}

			// Null only until the try begins; from then on the caller always receives a list
			// object.
			List<DbExtensionApplication> toReturn = null ;

			try
				{
				// The list is created before the read, so an exception part-way through the loop
				// returns the rows converted so far instead of null.
				toReturn = new List<DbExtensionApplication> ( ) ;

				BinaryDataSet bds ;

				if ( _LiveDatabaseReads )
					{
					bds = m_DbDataStore.ReadRecordsDirect ( fileName: "EXTENSION_APPLICATION" ,
					                                        hierStrucID: hierStrucID ,
					                                        filter: filter ,
					                                        selectProperties) ;
					}
				else
					{
					bds = m_DbDataStore.ReadRecords ( fileName: "EXTENSION_APPLICATION" ,
					                                  hierStrucID: hierStrucID ,
					                                  filter: filter ,
					                                  selectProperties) ;
					}

				// With an empty data set in place of a null one, the loop below runs zero times
				// and the call reports success with an empty list.
				if ( bds == null ) { bds = m_DbDataStore.EmptyBDS ( "EXTENSION_APPLICATION" ) ; }

				// Each row index becomes one entry in row order. For example, Rows == 3 converts
				// rows 0, 1 and 2 into three DbExtensionApplication objects.
				for ( int index = 0 ; index < bds.Rows ; index++ )
					{
					Elmetor.PosCore.Extensibility.DataStore.RawRecords.EXTENSION_APPLICATION extApp = new RawRecords.EXTENSION_APPLICATION ( bds: bds ,
					                                                                                                              row: index ) ;

					toReturn.Add ( DbExtensionApplicationFactory.Create ( ds: this ,
					                                                          extensionApplicationID: extApp.ExtensionApplicationID ,
					                                                          source: extApp ) ) ;
					}

				// A list reader has no not-found case: zero rows still count as success.
				ProcessOperationSuccess ( ) ;
				}
			catch ( Exception exception )
				{
				// The exception is absorbed, and whatever the list holds at that point is
				// returned.
				ProcessOperationException ( result: result ,
				                            ex: exception ) ;
				}
			finally
				{
				ProcessOperationComplete ( result: result ) ;
				}

			return toReturn ;
			}

		/// <summary>
		/// Performs the same read as ReadAllExtenionApplications, but through its own interceptor
		/// and under its own function name. A change to one body does not carry over to the other.
		/// </summary>
		public List<DbExtensionApplication> ReadAllExtensionApplications ( int revCtrID)
			{
			if ( this.ReadAllExtensionApplicationsInterceptor != null )
				{
				// This interceptor is separate from the one checked in
				// ReadAllExtenionApplications, so each name can be substituted on its own.
				return this.ReadAllExtensionApplicationsInterceptor.Invoke ( revCtrID ) ;
				}



			DataStoreResult result = AllocateResult ( ) ;

			result.DbRecordType = DbRecordType.DbExtensionApplication ;
			// The function name recorded here, rather than the method body, is what tells this
			// call apart in logs from the near-identical reader above.
			result.Function     = "ReadAllExtensionApplications" ;

			// create filter and selectProperties objects
			DataStoreFilter  filter           = new DataStoreFilter ( ) ;
			List<String> selectProperties = new List<String> ( ) ;

			// record the method parameters for debugging
			result.Arguments.Add( "revCtrID" , revCtrID ) ;

			// get the hierStrucID from the database
			Int64 hierStrucID = RevCtrID_To_HierStrucID ( revCtrID ) ;

			// populate the selectProperties (arguments + this in edge cases)
			if ( "Name".Length > 0 )
				{
				selectProperties.Add ( "Name" ) ;
				}

			// log this invocation if desired
			if ( m_AccessorLoggingLevel > 0 )
				{
				LogAccessor ( result ) ;
				}

			List<DbExtensionApplication> toReturn = null ;

			try
				{
				// The list is created inside the try, so the method returns a list even after a
				// caught exception.
				toReturn = new List<DbExtensionApplication> ( ) ;

				BinaryDataSet bds ;

				if ( _LiveDatabaseReads )
					{
					bds = m_DbDataStore.ReadRecordsDirect ( fileName: "EXTENSION_APPLICATION" ,
					                                        hierStrucID: hierStrucID ,
					                                        filter: filter ,
					                                        selectProperties) ;
					}
				else
					{
					bds = m_DbDataStore.ReadRecords ( fileName: "EXTENSION_APPLICATION" ,
					                                  hierStrucID: hierStrucID ,
					                                  filter: filter ,
					                                  selectProperties) ;
					}

				if ( bds == null ) { bds = m_DbDataStore.EmptyBDS ( "EXTENSION_APPLICATION" ) ; }

				// The loop walks all rows the store returned, and the factory builds one
				// DbExtensionApplication per row.
				for ( int index = 0 ; index < bds.Rows ; index++ )
					{
					Elmetor.PosCore.Extensibility.DataStore.RawRecords.EXTENSION_APPLICATION extApp = new RawRecords.EXTENSION_APPLICATION ( bds: bds ,
					                                                                                                              row: index ) ;

					toReturn.Add ( DbExtensionApplicationFactory.Create ( ds: this ,
					                                                          extensionApplicationID: extApp.ExtensionApplicationID ,
					                                                          source: extApp ) ) ;
					}

				ProcessOperationSuccess ( ) ;
				}
			catch ( Exception exception )
				{
				ProcessOperationException ( result: result ,
				                            ex: exception ) ;
				}
			finally
				{
				ProcessOperationComplete ( result: result ) ;
				}

			return toReturn ;
			}

		/// <summary>
		/// Finds the first EXTENSION_APPLICATION row whose Name matches, within the scope of the
		/// hierStrucID derived from revCtrID. Returns null when nothing matches or the read throws.
		/// </summary>
		public DbExtensionApplication ReadExtensionApplicationByName ( int    revCtrID ,
		                                                                               String name )
			{
			if ( this.ReadExtensionApplicationByNameInterceptor != null )
				{
				// Both revCtrID and name are forwarded to the interceptor unchanged.
				return this.ReadExtensionApplicationByNameInterceptor.Invoke ( revCtrID ,
				                                                                        name ) ;
				}



			DataStoreResult result = AllocateResult ( ) ;

			result.DbRecordType = DbRecordType.DbExtensionApplication ;
			result.Function     = "ReadExtensionApplicationByName" ;

			// create filter and selectProperties objects
			DataStoreFilter  filter           = new DataStoreFilter ( ) ;
			List<String> selectProperties = new List<String> ( ) ;

			// record the method parameters for debugging
			result.Arguments.Add( "revCtrID" , revCtrID ) ;
			result.Arguments.Add( "name" , name ) ;

			// populate the filter with method parameters
			filter.Add( "Name" , TypeCode.String , name ) ;

			// get the hierStrucID from the database
			Int64 hierStrucID = RevCtrID_To_HierStrucID ( revCtrID ) ;

			// populate the selectProperties (arguments + this in edge cases)
			if ( "Name".Length > 0 )
				{
				// Name is both the filter key and the only selected property here.
				selectProperties.Add ( "Name" ) ;
				}

			// log this invocation if desired
			if ( m_AccessorLoggingLevel > 0 )
				{
				LogAccessor ( result ) ;
				}

			DbExtensionApplication toReturn = null ;

			try
				{
				BinaryDataSet bds ;

				if ( _LiveDatabaseReads )
					{
					bds = m_DbDataStore.ReadOneRecordDirect ( fileName: "EXTENSION_APPLICATION" ,
					                                          hierStrucID: hierStrucID ,
					                                          filter: filter ,
					                                          selectProperties ) ;
					}
				else
					{
					bds = m_DbDataStore.ReadOneRecord ( fileName: "EXTENSION_APPLICATION" ,
					                                    hierStrucID: hierStrucID ,
					                                    filter: filter ,
					                                    selectProperties ) ;
					}

				if ( bds == null ) { bds = m_DbDataStore.EmptyBDS ( "EXTENSION_APPLICATION" ) ; }

				// Only row 0 is wrapped, so if several rows share a name, the caller gets
				// whichever one the store puts first.
				if ( bds.Rows > 0 )
					{
					Elmetor.PosCore.Extensibility.DataStore.RawRecords.EXTENSION_APPLICATION extensionApplication = new RawRecords.EXTENSION_APPLICATION ( bds: bds ,
					                                                                                                              row: 0 ) ;

					// The returned object is keyed by the ExtensionApplicationID read from the
					// row, which the caller learns only through the result.
					toReturn = DbExtensionApplicationFactory.Create ( ds: this ,
					                                                          extensionApplicationID: extensionApplication.ExtensionApplicationID ,
					                                                          source: extensionApplication ) ;
					}

				if ( toReturn == null )
					{
					// A name with no matching row ends here as ObjectNotFound, and the method
					// returns null.
					ProcessOperationFailure ( result: result ,
					                          status: DataStoreStatus.ObjectNotFound ,
					                          desc: null ,
					                          rawFileType: RawFileType.EXTENSION_APPLICATION ) ;
					}
				else
					{
					ProcessOperationSuccess ( ) ;
					}
				}
			catch ( Exception exception )
				{
				ProcessOperationException ( result: result ,
				                            ex: exception ) ;
				}
			finally
				{
				ProcessOperationComplete ( result: result ) ;
				}

			return toReturn ;
			}

		/// <summary>
		/// Reads one VOID_REASON record by ID. Like ReadExtensionApplicationByID, it uses no
		/// hierStrucID and no selected properties.
		/// </summary>
		public DbVoidReason ReadVoidReasonByID ( VoidReasonID voidReasonID )
			{
			if ( this.ReadVoidReasonByIDInterceptor != null )
				{
				// The interceptor's result replaces the whole lookup.
				return this.ReadVoidReasonByIDInterceptor.Invoke ( voidReasonID ) ;
				}



			DataStoreResult result = AllocateResult ( ) ;

			result.DbRecordType = DbRecordType.DbVoidReason ;
			result.Function     = "ReadVoidReasonByID" ;

			// create filter and selectProperties objects
			DataStoreFilter  filter           = new DataStoreFilter ( ) ;
			List<String> selectProperties = new List<String> ( ) ;

			// record the method parameters for debugging
			result.Arguments.Add( "voidReasonID" , ( Int32 ) voidReasonID ) ;

			// populate the filter with method parameters
			filter.Add( "VoidReasonID" , TypeCode.Int32 , ( Int32 ) voidReasonID ) ;

			// log this invocation if desired
			if ( m_AccessorLoggingLevel > 0 )
				{
				LogAccessor ( result ) ;
				}

			DbVoidReason toReturn = null ;

			try
				{
				BinaryDataSet bds ;

				if ( _LiveDatabaseReads )
					{
					// The ID is the Int32 filter value set above; its cast and TypeCode.Int32 must
					// stay in step for the filter to carry a consistent type.
					bds = m_DbDataStore.ReadOneRecordDirect ( fileName: "VOID_REASON" ,
					                                          filter: filter) ;
					}
				else
					{
					bds = m_DbDataStore.ReadOneRecord ( fileName: "VOID_REASON" ,
					                                    filter: filter) ;
					}

				// A null read becomes an empty VOID_REASON data set and then ObjectNotFound.
				if ( bds == null ) { bds = m_DbDataStore.EmptyBDS ( "VOID_REASON" ) ; }

				if ( bds.Rows > 0 )
					{
					Elmetor.PosCore.Extensibility.DataStore.RawRecords.VOID_REASON voidReason = new RawRecords.VOID_REASON ( bds: bds ,
					                                                                                                              row: 0 ) ;

					// The factory receives the VoidReasonID read back from row 0 together with the
					// raw row.
					toReturn = DbVoidReasonFactory.Create ( ds: this ,
					                                                          voidReasonID: voidReason.VoidReasonID ,
					                                                          source: voidReason ) ;
					}

				if ( toReturn == null )
					{
					ProcessOperationFailure ( result: result ,
					                          status: DataStoreStatus.ObjectNotFound ,
					                          desc: null ,
					                          rawFileType: RawFileType.VOID_REASON ) ;
					}
				else
					{
					ProcessOperationSuccess ( ) ;
					}
				}
			catch ( Exception exception )
				{
				ProcessOperationException ( result: result ,
				                            ex: exception ) ;
				}
			finally
				{
				ProcessOperationComplete ( result: result ) ;
				}

			return toReturn ;
			}

		/// <summary>
		/// Returns all VOID_REASON rows for the client's stored m_PropertyHierStrucID. It takes no
		/// arguments and records none, so the logged result carries only the function name and
		/// record type.
		/// </summary>
		public List<DbVoidReason> ReadAllVoidReason ( )
			{
			if ( this.ReadAllVoidReasonInterceptor != null )
				{
				// The parameterless interceptor stands in for the entire read.
				return this.ReadAllVoidReasonInterceptor.Invoke ( ) ;
				}



			DataStoreResult result = AllocateResult ( ) ;

			result.DbRecordType = DbRecordType.DbVoidReason ;
			result.Function     = "ReadAllVoidReason" ;

			// create filter and selectProperties objects
			DataStoreFilter  filter           = new DataStoreFilter ( ) ;
			List<String> selectProperties = new List<String> ( ) ;

			// Scope comes from the m_PropertyHierStrucID field as it stands at call time, not from
			// a RevCtrID_To_HierStrucID conversion.
			Int64 hierStrucID = m_PropertyHierStrucID ;

			// populate the selectProperties (arguments + this in edge cases)
			if ( "VoidReasonIndex".Length > 0 )
				{
				// VoidReasonIndex is the only selected property, and the filter stays empty.
				selectProperties.Add ( "VoidReasonIndex" ) ;
				}

			// log this invocation if desired
			if ( m_AccessorLoggingLevel > 0 )
				{
				LogAccessor ( result ) ;
				}

			List<DbVoidReason> toReturn = null ;

			try
				{
				// The list is created before the read, so a caught exception still returns a list,
				// which may be partly filled.
				toReturn = new List<DbVoidReason> ( ) ;

				BinaryDataSet bds ;

				if ( _LiveDatabaseReads )
					{
					bds = m_DbDataStore.ReadRecordsDirect ( fileName: "VOID_REASON" ,
					                                        hierStrucID: hierStrucID ,
					                                        filter: filter ,
					                                        selectProperties) ;
					}
				else
					{
					bds = m_DbDataStore.ReadRecords ( fileName: "VOID_REASON" ,
					                                  hierStrucID: hierStrucID ,
					                                  filter: filter ,
					                                  selectProperties) ;
					}

				if ( bds == null ) { bds = m_DbDataStore.EmptyBDS ( "VOID_REASON" ) ; }

				// One DbVoidReason is built per row, in the order the store returned them.
				for ( int index = 0 ; index < bds.Rows ; index++ )
					{
					Elmetor.PosCore.Extensibility.DataStore.RawRecords.VOID_REASON vr = new RawRecords.VOID_REASON ( bds: bds ,
					                                                                                                              row: index ) ;

					toReturn.Add ( DbVoidReasonFactory.Create ( ds: this ,
					                                                          voidReasonID: vr.VoidReasonID ,
					                                                          source: vr ) ) ;
					}

				// An empty result is still reported as success here.
				ProcessOperationSuccess ( ) ;
				}
			catch ( Exception exception )
				{
				ProcessOperationException ( result: result ,
				                            ex: exception ) ;
				}
			finally
				{
				ProcessOperationComplete ( result: result ) ;
				}

			return toReturn ;
			}

		/// <summary>
		/// Returns every EXTENSION_DATA_PROPERTY row whose DbTableID matches, with no hierStrucID
		/// scope and no selected properties. Returns an empty list when none match.
		/// </summary>
		public List<DbExtensionDataProperty> ReadExtensionDataPropertiesByTableID ( DbTableID dbTableID )
			{
			if ( this.ReadExtensionDataPropertiesByTableIDInterceptor != null )
				{
				// The interceptor receives the table ID as its typed value, not as the Int32 used
				// in the filter.
				return this.ReadExtensionDataPropertiesByTableIDInterceptor.Invoke ( dbTableID ) ;
				}



			DataStoreResult result = AllocateResult ( ) ;

			result.DbRecordType = DbRecordType.DbExtensionDataProperty ;
			result.Function     = "ReadExtensionDataPropertiesByTableID" ;

			// create filter and selectProperties objects
			DataStoreFilter  filter           = new DataStoreFilter ( ) ;
			List<String> selectProperties = new List<String> ( ) ;

			// record the method parameters for debugging
			result.Arguments.Add( "dbTableID" , ( Int32 ) dbTableID ) ;

			// populate the filter with method parameters
			filter.Add( "DbTableID" , TypeCode.Int32 , ( Int32 ) dbTableID ) ;

			// log this invocation if desired
			if ( m_AccessorLoggingLevel > 0 )
				{
				LogAccessor ( result ) ;
				}

			List<DbExtensionDataProperty> toReturn = null ;

			try
				{
				toReturn = new List<DbExtensionDataProperty> ( ) ;

				BinaryDataSet bds ;

				if ( _LiveDatabaseReads )
					{
					// Only the file name and the table ID filter reach the store in either branch.
					bds = m_DbDataStore.ReadRecordsDirect ( fileName: "EXTENSION_DATA_PROPERTY" ,
					                                        filter: filter) ;
					}
				else
					{
					bds = m_DbDataStore.ReadRecords ( fileName: "EXTENSION_DATA_PROPERTY" ,
					                                  filter: filter) ;
					}

				if ( bds == null ) { bds = m_DbDataStore.EmptyBDS ( "EXTENSION_DATA_PROPERTY" ) ; }

				// Each row is converted with its own ExtensionDataPropertyID. For example, two
				// matching rows yield a list of two.
				for ( int index = 0 ; index < bds.Rows ; index++ )
					{
					Elmetor.PosCore.Extensibility.DataStore.RawRecords.EXTENSION_DATA_PROPERTY extDataProperty = new RawRecords.EXTENSION_DATA_PROPERTY ( bds: bds ,
					                                                                                                              row: index ) ;

					toReturn.Add ( DbExtensionDataPropertyFactory.Create ( ds: this ,
					                                                          extensionDataPropertyID: extDataProperty.ExtensionDataPropertyID ,
					                                                          source: extDataProperty ) ) ;
					}

				// Zero rows still end in success, since list readers do not report ObjectNotFound.
				ProcessOperationSuccess ( ) ;
				}
			catch ( Exception exception )
				{
				ProcessOperationException ( result: result ,
				                            ex: exception ) ;
				}
			finally
				{
				ProcessOperationComplete ( result: result ) ;
				}

			return toReturn ;
			}

		/// <summary>
		/// Reads one EXTENSION_DATA_PROPERTY record identified by a table ID and a property name.
		/// Returns null when no row comes back or the read throws.
		/// </summary>
		public DbExtensionDataProperty ReadExtensionDataProperty ( DbTableID dbTableID ,
		                                                                               String         name )
			{
			if ( this.ReadExtensionDataPropertyInterceptor != null )
				{
				return this.ReadExtensionDataPropertyInterceptor.Invoke ( dbTableID ,
				                                                                        name ) ;
				}



			DataStoreResult result = AllocateResult ( ) ;

			result.DbRecordType = DbRecordType.DbExtensionDataProperty ;
			result.Function     = "ReadExtensionDataProperty" ;

			// create filter and selectProperties objects
			DataStoreFilter  filter           = new DataStoreFilter ( ) ;
			List<String> selectProperties = new List<String> ( ) ;

			// record the method parameters for debugging
			result.Arguments.Add( "dbTableID" , ( Int32 ) dbTableID ) ;
			result.Arguments.Add( "name" , name ) ;

			// populate the filter with method parameters
			filter.Add( "DbTableID" , TypeCode.Int32 , ( Int32 ) dbTableID ) ;
			// The name is added as a String filter beside the Int32 table ID, and both travel in
			// the same filter.
			filter.Add( "Name" , TypeCode.String , name ) ;

			// log this invocation if desired
			if ( m_AccessorLoggingLevel > 0 )
				{
				LogAccessor ( result ) ;
				}

			DbExtensionDataProperty toReturn = null ;

			try
				{
				BinaryDataSet bds ;

				if ( _LiveDatabaseReads )
					{
					// No hierStrucID or selected properties are passed, so the filter alone
					// narrows the read.
					bds = m_DbDataStore.ReadOneRecordDirect ( fileName: "EXTENSION_DATA_PROPERTY" ,
					                                          filter: filter) ;
					}
				else
					{
					bds = m_DbDataStore.ReadOneRecord ( fileName: "EXTENSION_DATA_PROPERTY" ,
					                                    filter: filter) ;
					}

				if ( bds == null ) { bds = m_DbDataStore.EmptyBDS ( "EXTENSION_DATA_PROPERTY" ) ; }

				if ( bds.Rows > 0 )
					{
					Elmetor.PosCore.Extensibility.DataStore.RawRecords.EXTENSION_DATA_PROPERTY extensionDataProperty = new RawRecords.EXTENSION_DATA_PROPERTY ( bds: bds ,
					                                                                                                              row: 0 ) ;

					// Only row 0 is used, and its ExtensionDataPropertyID keys the returned
					// object.
					toReturn = DbExtensionDataPropertyFactory.Create ( ds: this ,
					                                                          extensionDataPropertyID: extensionDataProperty.ExtensionDataPropertyID ,
					                                                          source: extensionDataProperty ) ;
					}

				if ( toReturn == null )
					{
					// A missing table and name combination is reported as ObjectNotFound against
					// the EXTENSION_DATA_PROPERTY file type.
					ProcessOperationFailure ( result: result ,
					                          status: DataStoreStatus.ObjectNotFound ,
					                          desc: null ,
					                          rawFileType: RawFileType.EXTENSION_DATA_PROPERTY ) ;
					}
				else
					{
					ProcessOperationSuccess ( ) ;
					}
				}
			catch ( Exception exception )
				{
				ProcessOperationException ( result: result ,
				                            ex: exception ) ;
				}
			finally
				{
				ProcessOperationComplete ( result: result ) ;
				}

			return toReturn ;
			}

		/// <summary>
		/// Reads one EXTENSION_DATA_VALUE record for a property ID and a data element ID. Returns
		/// null when absent or when the read throws.
		/// </summary>
		public DbExtensionDataValue ReadExtensionDataValue ( ExtensionDataPropertyID extDataPropID ,
		                                                                               Int64                      dataElementID )
			{
			if ( this.ReadExtensionDataValueInterceptor != null )
				{
				return this.ReadExtensionDataValueInterceptor.Invoke ( extDataPropID ,
				                                                                        dataElementID ) ;
				}



			DataStoreResult result = AllocateResult ( ) ;

			result.DbRecordType = DbRecordType.DbExtensionDataValue ;
			result.Function     = "ReadExtensionDataValue" ;

			// create filter and selectProperties objects
			DataStoreFilter  filter           = new DataStoreFilter ( ) ;
			List<String> selectProperties = new List<String> ( ) ;

			// record the method parameters for debugging
			result.Arguments.Add( "extDataPropID" , ( Int64 ) extDataPropID ) ;
			// dataElementID is already an Int64, so unlike the property ID it is recorded without
			// a cast.
			result.Arguments.Add( "dataElementID" , dataElementID ) ;

			// populate the filter with method parameters
			filter.Add( "ExtensionDataPropertyID" , TypeCode.Int64 , ( Int64 ) extDataPropID ) ;
			// Both filter entries are Int64, matching the cast applied to the property ID above.
			filter.Add( "DataElementID" , TypeCode.Int64 , dataElementID ) ;

			// log this invocation if desired
			if ( m_AccessorLoggingLevel > 0 )
				{
				LogAccessor ( result ) ;
				}

			DbExtensionDataValue toReturn = null ;

			try
				{
				BinaryDataSet bds ;

				if ( _LiveDatabaseReads )
					{
					bds = m_DbDataStore.ReadOneRecordDirect ( fileName: "EXTENSION_DATA_VALUE" ,
					                                          filter: filter) ;
					}
				else
					{
					bds = m_DbDataStore.ReadOneRecord ( fileName: "EXTENSION_DATA_VALUE" ,
					                                    filter: filter) ;
					}

				if ( bds == null ) { bds = m_DbDataStore.EmptyBDS ( "EXTENSION_DATA_VALUE" ) ; }

				if ( bds.Rows > 0 )
					{
					Elmetor.PosCore.Extensibility.DataStore.RawRecords.EXTENSION_DATA_VALUE extensionDataValue = new RawRecords.EXTENSION_DATA_VALUE ( bds: bds ,
					                                                                                                              row: 0 ) ;

					// The returned object is keyed by the ExtensionDataValueID from the row;
					// neither argument is used as that key.
					toReturn = DbExtensionDataValueFactory.Create ( ds: this ,
					                                                          extensionDataValueID: extensionDataValue.ExtensionDataValueID ,
					                                                          source: extensionDataValue ) ;
					}

				if ( toReturn == null )
					{
					// An absent value is recorded as ObjectNotFound, and the caller receives null.
					ProcessOperationFailure ( result: result ,
					                          status: DataStoreStatus.ObjectNotFound ,
					                          desc: null ,
					                          rawFileType: RawFileType.EXTENSION_DATA_VALUE ) ;
					}
				else
					{
					ProcessOperationSuccess ( ) ;
					}
				}
			catch ( Exception exception )
				{
				ProcessOperationException ( result: result ,
				                            ex: exception ) ;
				}
			finally
				{
				ProcessOperationComplete ( result: result ) ;
				}

			return toReturn ;
			}

		/// <summary>
		/// Reads the first ASSEMBLY_CONFIG row whose ObjectNumber matches, within the scope of the
		/// hierStrucID derived from revCtrID. Returns null when nothing matches or the read throws.
		/// </summary>
		public DbAssemblyConfig ReadAssemblyConfigByNum ( int               revCtrID ,
		                                                                               Int32             objectNumber )
			{
			if ( this.ReadAssemblyConfigByNumInterceptor != null )
				{
				return this.ReadAssemblyConfigByNumInterceptor.Invoke ( revCtrID ,
				                                                                        objectNumber ) ;
				}



			DataStoreResult result = AllocateResult ( ) ;

			result.DbRecordType = DbRecordType.DbAssemblyConfig ;
			result.Function     = "ReadAssemblyConfigByNum" ;

			// create filter and selectProperties objects
			DataStoreFilter  filter           = new DataStoreFilter ( ) ;
			List<String> selectProperties = new List<String> ( ) ;

			// record the method parameters for debugging
			result.Arguments.Add( "revCtrID" , revCtrID ) ;
			// objectNumber is an Int32 and is recorded without conversion; the filter below
			// declares TypeCode.Int32 for it.
			result.Arguments.Add( "objectNumber" , objectNumber ) ;

			// populate the filter with method parameters
			filter.Add( "ObjectNumber" , TypeCode.Int32 , objectNumber ) ;

			// get the hierStrucID from the database
			Int64 hierStrucID = RevCtrID_To_HierStrucID ( revCtrID ) ;

			// populate the selectProperties (arguments + this in edge cases)
			if ( "ObjectNumber".Length > 0 )
				{
				// ObjectNumber serves as both the filter key and the sole selected property.
				selectProperties.Add ( "ObjectNumber" ) ;
				}

			// log this invocation if desired
			if ( m_AccessorLoggingLevel > 0 )
				{
				LogAccessor ( result ) ;
				}

			DbAssemblyConfig toReturn = null ;

			try
				{
				BinaryDataSet bds ;

				if ( _LiveDatabaseReads )
					{
					bds = m_DbDataStore.ReadOneRecordDirect ( fileName: "ASSEMBLY_CONFIG" ,
					                                          hierStrucID: hierStrucID ,
					                                          filter: filter ,
					                                          selectProperties ) ;
					}
				else
					{
					bds = m_DbDataStore.ReadOneRecord ( fileName: "ASSEMBLY_CONFIG" ,
					                                    hierStrucID: hierStrucID ,
					                                    filter: filter ,
					                                    selectProperties ) ;
					}

				if ( bds == null ) { bds = m_DbDataStore.EmptyBDS ( "ASSEMBLY_CONFIG" ) ; }

				if ( bds.Rows > 0 )
					{
					Elmetor.PosCore.Extensibility.DataStore.RawRecords.ASSEMBLY_CONFIG assemblyConfig = new RawRecords.ASSEMBLY_CONFIG ( bds: bds ,
					                                                                                                              row: 0 ) ;

					// The factory keys the object by the AssemblyConfigID from row 0, not by the
					// object number that was searched for.
					toReturn = DbAssemblyConfigFactory.Create ( ds: this ,
					                                                          assemblyConfigID: assemblyConfig.AssemblyConfigID ,
					                                                          source: assemblyConfig ) ;
					}

				if ( toReturn == null )
					{
					// No matching object number within the scope ends as ObjectNotFound, and the
					// method returns null.
					ProcessOperationFailure ( result: result ,
					                          status: DataStoreStatus.ObjectNotFound ,
					                          desc: null ,
					                          rawFileType: RawFileType.ASSEMBLY_CONFIG ) ;
					}
				else
					{
					ProcessOperationSuccess ( ) ;
					}
				}
			catch ( Exception exception )
				{
				ProcessOperationException ( result: result ,
				                            ex: exception ) ;
				}
			finally
				{
				ProcessOperationComplete ( result: result ) ;
				}

			return toReturn ;
			}

		/// <summary>
		/// Reads ASSEMBLY_CONFIG rows for the hierStrucID derived from revCtrID. No filter entries
		/// are added, ObjectNumber is the only selected property, and each returned row is wrapped.
		/// </summary>
		public List<DbAssemblyConfig> ReadAssemblyConfigByType ( int               revCtrID )
			{
			if ( this.ReadAssemblyConfigByTypeInterceptor != null )
				{
				// The interceptor receives revCtrID alone, and its list is returned unchanged.
				return this.ReadAssemblyConfigByTypeInterceptor.Invoke ( revCtrID ) ;
				}



			DataStoreResult result = AllocateResult ( ) ;

			result.DbRecordType = DbRecordType.DbAssemblyConfig ;
			result.Function     = "ReadAssemblyConfigByType" ;

			// create filter and selectProperties objects
			DataStoreFilter  filter           = new DataStoreFilter ( ) ;
			List<String> selectProperties = new List<String> ( ) ;

			// record the method parameters for debugging
			result.Arguments.Add( "revCtrID" , revCtrID ) ;

			// get the hierStrucID from the database
			Int64 hierStrucID = RevCtrID_To_HierStrucID ( revCtrID ) ;

			// populate the selectProperties (arguments + this in edge cases)
			if ( "ObjectNumber".Length > 0 )
				{
				// ObjectNumber is selected, but it does not narrow the read, because the filter
				// stays empty.
				selectProperties.Add ( "ObjectNumber" ) ;
				}

			// log this invocation if desired
			if ( m_AccessorLoggingLevel > 0 )
				{
				LogAccessor ( result ) ;
				}

			List<DbAssemblyConfig> toReturn = null ;

			try
				{
				// The list exists before the read, so the caller gets a list even when the read
				// throws.
				toReturn = new List<DbAssemblyConfig> ( ) ;

				BinaryDataSet bds ;

				if ( _LiveDatabaseReads )
					{
					bds = m_DbDataStore.ReadRecordsDirect ( fileName: "ASSEMBLY_CONFIG" ,
					                                        hierStrucID: hierStrucID ,
					                                        filter: filter ,
					                                        selectProperties) ;
					}
				else
					{
					bds = m_DbDataStore.ReadRecords ( fileName: "ASSEMBLY_CONFIG" ,
					                                  hierStrucID: hierStrucID ,
					                                  filter: filter ,
					                                  selectProperties) ;
					}

				if ( bds == null ) { bds = m_DbDataStore.EmptyBDS ( "ASSEMBLY_CONFIG" ) ; }

				// Every returned row becomes one DbAssemblyConfig keyed by its own
				// AssemblyConfigID. For example, four rows produce four entries in store order.
				for ( int index = 0 ; index < bds.Rows ; index++ )
					{
					Elmetor.PosCore.Extensibility.DataStore.RawRecords.ASSEMBLY_CONFIG ac = new RawRecords.ASSEMBLY_CONFIG ( bds: bds ,
					                                                                                                              row: index ) ;

					toReturn.Add ( DbAssemblyConfigFactory.Create ( ds: this ,
					                                                          assemblyConfigID: ac.AssemblyConfigID ,
					                                                          source: ac ) ) ;
					}

				// Success is reported regardless of the row count, zero included.
				ProcessOperationSuccess ( ) ;
				}
			catch ( Exception exception )
				{
				ProcessOperationException ( result: result ,
				                            ex: exception ) ;
				}
			finally
				{
				ProcessOperationComplete ( result: result ) ;
				}

			return toReturn ;
			}
		}
	}
