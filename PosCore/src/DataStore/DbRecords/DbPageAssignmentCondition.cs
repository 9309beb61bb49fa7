using System;
using System.Collections.Generic;
using Elmetor.PosCore.DataStore.RawRecords;
using Elmetor.PosCore.Text;

namespace Elmetor.PosCore.DataStore.DbRecords
{
  public class DbPageAssignmentCondition : DbRecordBase
  {
    public DbKey.PageAssignmentCondID PageAssignmentCondID;
    public DbKey.HierStrucID HierStrucID;
    public int StateType;
    public int SortingIndex;
    public string ConditionField;
    public string ConditionValue;
    public int PageNum;

    // Make a list of DbPageAssignmentConditions based on the RevCenter, and a
    // StateType.
    public static List<DbPageAssignmentCondition> ReadPageAssignmentCondition( DataStoreClient ds, int revCtrID, int stateType )
    {
      // Get all of the HierStrucIDs for the revcenter.
      IList<long> hierStrucIDs = ds.GetAncestors( revCtrID );

      // Read all of the PageAssignmentCondition records
      List<DbPageAssignmentCondition> allConditions = 
        ds.ReadPageAssignmentConditionsByHS( revCtrID );
      
      // Iterate and find the conditions for the revcenter and/or parent hier.
      foreach ( long hierStrucID in hierStrucIDs )
      {
        // Keyed by SortingIndex so the values come out sorted; a repeated index keeps the first
        // condition found.
        SortedDictionary<int, DbPageAssignmentCondition> conditions = 
          new SortedDictionary<int, DbPageAssignmentCondition>();
        
        foreach ( DbPageAssignmentCondition condition in allConditions )
        {
          if ( condition.StateType == stateType &&
            condition.HierStrucID.Value == hierStrucID && 
            !conditions.ContainsKey( condition.SortingIndex ) )
          {
            conditions.Add( condition.SortingIndex, condition );
          }
        }
        
        if ( conditions.Count > 0 )
        {
          List<DbPageAssignmentCondition> orderedConditions =
            new List<DbPageAssignmentCondition>();

          foreach ( DbPageAssignmentCondition cond in conditions.Values )
          {
            orderedConditions.Add( cond );
          }

          return orderedConditions;
        }
      }

      return null;
    }

    #region internal methods
    /// <summary>
    /// Create a new DbPageAssignmentCondition from this if the record is a PAGE_ASSIGNMENT_CONDITION.
    /// </summary>
    /// <param name="ds">The DataStoreClient that will eventually own this record, for context.</param>
    /// <param name="pageAssignmentCondID">The target PageAssignmentCondID.</param>
    /// <param name="source">The actual record to wrap.</param>
    /// <returns>A new DbPageAssignmentCondition prior to addition to ds's record list.</returns>
    internal static DbPageAssignmentCondition Create( DataStoreClient ds, int pageAssignmentCondID, object source )
    {
      DbPageAssignmentCondition pageAssignmentCondition = new DbPageAssignmentCondition();
      if ( source is PAGE_ASSIGNMENT_CONDITION )
      {
        PAGE_ASSIGNMENT_CONDITION rawRecord = (PAGE_ASSIGNMENT_CONDITION)source;
        pageAssignmentCondition.PageAssignmentCondID = new DbKey.PageAssignmentCondID( rawRecord.PageAssignmentCondID );
        pageAssignmentCondition.HierStrucID = new DbKey.HierStrucID( rawRecord.HierStrucID );
        pageAssignmentCondition.StateType = rawRecord.StateType;
        pageAssignmentCondition.SortingIndex = rawRecord.SortingIndex;
        pageAssignmentCondition.ConditionField = rawRecord.ConditionField;
        pageAssignmentCondition.ConditionValue = rawRecord.ConditionValue;
        pageAssignmentCondition.PageNum = rawRecord.PageNum;
      }
      else
      {
        throw new DataStoreFailedException( DataStoreStatus.PartNotFound, RawFileType.PAGE_ASSIGNMENT_CONDITION.ToString(), RawFileType.PAGE_ASSIGNMENT_CONDITION );
      }

      return pageAssignmentCondition;
    }
    #endregion

    #region public methods
    /// <summary>
    /// Case-insensitive file name match; a null args throws.
    /// </summary>
    public static bool ReferencesFile( string args )
    {
      if ( args.ToUpper() == "PAGE_ASSIGNMENT_CONDITION" ) { return true; }

      return false;
    }
    #endregion
  }
}
