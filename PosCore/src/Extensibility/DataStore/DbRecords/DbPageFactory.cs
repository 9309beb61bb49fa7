/*
 * Turns a PAGE raw record into a DbPage, using the record given as source or fetching it by pageID
 * and throwing PartNotFound when none is found. It copies the page's keys, object number, template
 * settings and change-set number, and initializes the name through the data store. The page
 * template is referenced by key only, and its content is not loaded here.
 */
using Elmetor.PosCore.Extensibility.DataStore.RawRecords;

namespace Elmetor.PosCore.Extensibility.DataStore.DbRecords
{
    internal class DbPageFactory
    {
        internal static DbPage Create( DataStoreClient ds, 
                                       int             pageID,
                                       object          source )
        {
            DbPage cLocalDbRecord = new DbPage();
            PAGE cRawRecord;

            // A null source, or one that is not a PAGE, sends the call to the pageID lookup.
            if ( source is RawRecords.PAGE ) 
            { 
                cRawRecord = (RawRecords.PAGE) source;
            }
            else if ( (cRawRecord = ds.Find_PAGE_By_PageID(pageID)) == null )
            {
                string error = $"'Find_PAGE_By_PageID( pageID )' called with {pageID}";
                throw new DataStoreFailedException(DataStoreStatus.PartNotFound, error, RawFileType.PAGE);
            }

            cLocalDbRecord.PageID                = new DbKey.PageID( cRawRecord.PageID );
            cLocalDbRecord.ObjectNumber          = cRawRecord.ObjectNumber;
            cLocalDbRecord.HierStrucID           = new DbKey.HierStrucID( cRawRecord.HierStrucID );
            // Name is initialized from NameID through the store rather than assigned.
            cLocalDbRecord.Name.Initialize(ds, cRawRecord.NameID);
            cLocalDbRecord.PageTemplateID        = new DbKey.PageTemplateID( cRawRecord.PageTemplateID );
            cLocalDbRecord.ChangeSetObjNum       = cRawRecord.ChangeSetObjNum;
            cLocalDbRecord.TemplateType          = cRawRecord.TemplateType;
            cLocalDbRecord.InternalTemplate      = cRawRecord.InternalTemplate;
            cLocalDbRecord.TemplateConfiguration = cRawRecord.TemplateConfiguration;
            cLocalDbRecord.PageTemplateNum       = cRawRecord.PageTemplateNum;
                        
            return cLocalDbRecord;
        }
    }
}
