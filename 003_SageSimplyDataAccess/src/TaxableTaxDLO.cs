using System;
using System.Text;
using System.Data;

using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.DataTypes;

using Sage.Simply.Common;
using Sage.Simply.DataAccess.KeyInfoWrapper;
using Sage.Simply.DataTypes.PropertyEnums;

namespace Sage.Simply.DataAccess
{
   /// <summary>
   /// Summary description for TaxableTaxDLO.
   /// </summary>
   public class TaxableTaxDLO : SimplyDLO
   {
      /// <summary>
      /// Constructor
      /// </summary>
      protected TaxableTaxDLO()
         : base()
      {  	
      }

      /// <summary>
      /// The name of the table that this class of DLO operates on.
      /// </summary>
      public override string TableName
      {
         get
         {
            return "tTaxdTax";
         }
      }

      /// <summary>
      /// Returns the primary key of the table on which we operate.
      /// </summary>
      public override string PrimaryKeyColumnNames
      {
         get
         {
            return "lFirstRev, lTaxedId, lTaxerId";
         }
      }

      /// <summary>
      /// Name of the column that is the revision.
      /// </summary>
      /// <remarks>
      /// If there is a revision column, this method gets overridden in the derived class.
      /// </remarks>
      public override string RevisionColumnNames 
      {
         get
         {
            // An empty string tells the base class this table has no revision column for
            // concurrency checks; lFirstRev and lLastRev are plain data columns here.
            return "";
         }
      }

      /// <summary>
      /// Create a DHO for this DLO.
      /// </summary>
      /// <returns>A newly created instance of the DHO that this DLO manages.</returns>
      public override EntityDHO CreateDHO()
      {
         return new TaxableTaxDHO();
      }

      /// <summary>
      /// Returns a primary key as a KeyInfo object that can be passed to a data collection.
      /// </summary>
      /// <param name="reader">Data from which to create the key.</param>
      /// <returns>A key object for the primary key</returns>
      public override KeyInfoBase GetKeyFromReader(IDataRecord reader)
      {
         // Key columns are read by ordinal 0, 1 and 2, so the reader must return lFirstRev,
         // lTaxedId and lTaxerId first and in the order of PrimaryKeyColumnNames; a null or
         // missing value reads as 0.
         int firstRev = EntityDLO.GetInt32(reader, 0, 0);
         int taxedId = EntityDLO.GetInt32(reader, 1, 0);
         int taxerId = EntityDLO.GetInt32(reader, 2, 0);
         return new KeyInfo<TaxdTaxKey>(new TaxdTaxKey(firstRev, taxedId, taxerId));
      }

      /// <summary>
      /// Converts an Enum instance identifying a property to a column name in this table.
      /// </summary>
      /// <param name="value">An enum identifying a property in this dho</param>
      /// <returns>The column name that the given property enum represents.</returns>
      protected override string ColumnNameFromEnum(Enum value)
      {
         string columnName = null;

         // Properties without a case return null rather than throwing, unlike
         // AppendValueParameter.
         switch ((TaxableTaxProperty)value)
         {
            case TaxableTaxProperty.FirstRev:
               columnName = "lFirstRev";
               break;
            case TaxableTaxProperty.LastRev:
               columnName = "lLastRev";
               break;
            case TaxableTaxProperty.TaxedId:
               columnName = "lTaxedId";
               break;
            case TaxableTaxProperty.TaxerId:
               columnName = "lTaxerId";
               break;
         }

         return columnName;
      }

      /// <summary>
      /// Appends an explicit IDbDataParameter to the passed in IDbCommand.
      /// </summary>
      /// <param name="command">IDbCommand that gets the parameter.</param>
      /// <param name="parameterName">The name that is to get set in the parameter.</param>
      /// <param name="sortOrder">The property and sort order enums.</param>
      /// <param name="dho">An instance of the TaxableTaxDHO holding the values for the parameter</param>
      /// <returns>The created parameter.</returns>
      protected override IDbDataParameter AppendValueParameter(
         IDbCommand command,
         string parameterName,
         PropertySortOrder sortOrder,
         EntityDHO dho)
      {
         var theDHO = (TaxableTaxDHO)dho;

         IDbDataParameter param = command.CreateParameter();

         // Every column of this table is a 32-bit integer, so each case sets DbType.Int32.
         switch ((TaxableTaxProperty)sortOrder.Property)
         {
            case TaxableTaxProperty.FirstRev:
               param.Value = theDHO.FirstRev;
               param.DbType = DbType.Int32;
               break;
            case TaxableTaxProperty.LastRev:
               param.Value = theDHO.LastRev;
               param.DbType = DbType.Int32;
               break;
            case TaxableTaxProperty.TaxedId:
               param.Value = theDHO.TaxedId;
               param.DbType = DbType.Int32;
               break;
            case TaxableTaxProperty.TaxerId:
               param.Value = theDHO.TaxerId;
               param.DbType = DbType.Int32;
               break;
            default:
               // Any property outside the four columns of this table is rejected before a
               // parameter is added to the command.
               throw new InvalidCastException("Unknown property given.");
         } // switch

         param.ParameterName = parameterName;
         command.Parameters.Add(param);

         return param;
      }

      /// <summary>
      /// Returns the sequence of column names that make up the where clause filter per the given Key info.
      /// </summary>
      /// <param name="key">A specific key object to use for info on what key the user wants.</param>
      /// <returns>Collection of column names in order as they are defined in the key info object.</returns>
      protected override string[] LookupKeyColumnNames(KeyInfoBase key)
      {
         string[] names = null;

         if (key is KeyInfo<TaxdTaxKey>)
         {
            // The order here must match the order of the values inside TaxdTaxKey (first revision,
            // taxed id, taxer id), because the names are paired with the key values by position.
            names = new string[] { "lFirstRev", "lTaxedId", "lTaxerId" };
         }
         else
         {
            Log.Error(LogCategory.Program, "Bad key type given for TaxableTax");
            throw new ArgumentException("Unknown key type", "key");
         }

         return names;
      }

      /// <summary>
      /// Loads the DHO for the specified group with the fields that match the SelectFieldsForGroup() results.
      /// </summary>
      /// <param name="groupNumber">The group number that identifies which fields comprise the dho's data from the result record.</param>
      /// <param name="record">The result record.</param>
      /// <param name="baseDHO">The base interface for the DHO to be loaded from the given record.</param>
      /// <param name="currentColumn">The column number within the record from which to start retrieving data.</param>
      protected override void FillDHOFromReader(
         int groupNumber,
         IDataRecord record,
         EntityDHO baseDHO,
         ref int currentColumn)
      {
         // The base class reads its columns first and moves currentColumn past them, so this
         // table's fields start where it stops.
         base.FillDHOFromReader(groupNumber, record, baseDHO, ref currentColumn);
         var dho = (TaxableTaxDHO)baseDHO;

         // Load the DHO from the returned row.
         switch (groupNumber)
         {
            case 0:
               // Column order here must match SelectFieldsForGroup group 0, since currentColumn
               // advances by one per field after the base class has consumed its own columns.
               dho.FirstRev = GetInt32(record, currentColumn++, 0);
               dho.LastRev = GetInt32(record, currentColumn++, 0);
               dho.TaxedId = GetInt32(record, currentColumn++, 0);
               dho.TaxerId = GetInt32(record, currentColumn++, 0);
               // Marks the freshly loaded DHO as matching the database so it is not treated as a
               // pending change.
               dho.IsUnchanged = true;
               break;
            default:
               // Only group 0 exists for this table; any other group number is a caller error.
               throw new ApplicationException(
                  string.Format("Group {0} is not supported by {1}.",
                  groupNumber.ToString(),
                  GetType().Name));
         }  // switch      
      }

      /// <summary>
      /// Returns a string containing the column names corresponding to the desired group.
      /// </summary>
      /// <param name="groupNumber">The group number to retrieve columns for.</param>
      /// <returns>A string containing the column names for the desired group.</returns>
      protected override string SelectFieldsForGroup(int groupNumber)
      {
         // Base columns come first and a comma is added only when the base returned some, so the
         // list never starts with ", ".
         string fieldsForSelection = base.SelectFieldsForGroup(groupNumber);
         if (fieldsForSelection != null && fieldsForSelection.Length > 0)
         {
            fieldsForSelection += ", ";
         }

         switch (groupNumber)
         {
            case 0:
               // Must stay in step with FillDHOFromReader, which reads these four columns in this
               // order.
               fieldsForSelection += "lFirstRev, lLastRev, lTaxedId, lTaxerId";
               break;
            default:
               throw new ApplicationException(
                  string.Format("Group {0} is not supported by {1}.",
                  groupNumber.ToString(),
                  GetType().Name));
         }  // switch

         return fieldsForSelection;
      }

      /// <summary>
      /// Fills a StringBuilder object with the names of the columns to insert.
      /// </summary>
      /// <param name="columnNames">Reference to the StringBuilder object.</param>
      /// <param name="paramStr">The parameter marker string corresponding to the columns in columnNames.</param>
      protected override void GetInsertColumns(StringBuilder columnNames, StringBuilder paramStr)
      {
         base.GetInsertColumns(columnNames, paramStr);
         // Both builders get a separator together so the column list and the marker list stay
         // aligned one to one.
         if (columnNames.Length > 0)
         {
            columnNames.Append(", ");
            paramStr.Append(", ");
         }
         columnNames.Append("lFirstRev, lLastRev, lTaxedId, lTaxerId");
         // Marker names must match the parameter names added in AddInsertCommandParametersForDHO.
         paramStr.Append("?lFirstRev, ?lLastRev, ?lTaxedId, ?lTaxerId");
      }

      /// <summary>
      /// Adds insert command parameters for the given DHO.
      /// </summary>
      /// <param name="baseDHO">The DHO to add parameters for.  Should always be the same
      /// type as that handled by this DLO.</param>
      /// <param name="command">The DbCommand to add the parameters to.</param>
      /// <param name="dbOperation">A DbOperationContext indicating the operation parameters for the
      /// resulting update statement underlying the command.  This can be ignored by most DLOs.</param>
      /// <param name="isReusingCmd">True if reusing a command, false if not.</param>
      protected override void AddInsertCommandParametersForDHO(EntityDHO baseDHO, IDbCommand command, DbOperationContext dbOperation, bool isReusingCmd)
      {
         base.AddInsertCommandParametersForDHO(baseDHO, command, dbOperation, isReusingCmd);
         var dho = (TaxableTaxDHO)baseDHO;

         // isReusingCmd is passed through so a reused command is given new values instead of
         // duplicate parameters.
         AddParameter(command, isReusingCmd, "?lFirstRev", DbType.Int32, dho.FirstRev);
         AddParameter(command, isReusingCmd, "?lLastRev", DbType.Int32, dho.LastRev);
         AddParameter(command, isReusingCmd, "?lTaxedId", DbType.Int32, dho.TaxedId);
         AddParameter(command, isReusingCmd, "?lTaxerId", DbType.Int32, dho.TaxerId);
      }

      /// <summary>
      /// Adds command parameters for the given DHO and group.
      /// </summary>
      /// <param name="groupNumber">The group to add parameters for.</param>
      /// <param name="baseDHO">The DHO to add parameters for.  Should always be the same
      /// type as that handled by this DLO.</param>
      /// <param name="command">The DbCommand to add the parameters to.</param>
      /// <param name="dbOperation">A DbOperationContext indicating the operation parameters for the
      /// resulting update statement underlying the command.  This can be ignored by most DLOs.</param>
      /// <param name="isReusingCmd">True if reusing a command, false if not.</param>
      protected override void AddUpdateCommandParametersForDHO(int groupNumber, EntityDHO baseDHO,
         IDbCommand command, DbOperationContext dbOperation, bool isReusingCmd)
      {
         base.AddUpdateCommandParametersForDHO(groupNumber, baseDHO, command, dbOperation, isReusingCmd);
         var dho = (TaxableTaxDHO)baseDHO;

         switch (groupNumber)
         {
            case 0:
               AddParameter(command, isReusingCmd, "?lFirstRev", DbType.Int32, dho.FirstRev);
               AddParameter(command, isReusingCmd, "?lLastRev", DbType.Int32, dho.LastRev);
               AddParameter(command, isReusingCmd, "?lTaxedId", DbType.Int32, dho.TaxedId);
               AddParameter(command, isReusingCmd, "?lTaxerId", DbType.Int32, dho.TaxerId);
               break;
            default:
               throw new ApplicationException(
                  string.Format("Group {0} is not supported by {1}.",
                  groupNumber.ToString(),
                  GetType().Name));

         }  // switch
      }

      /// <summary>
      /// Adds update command where-clause parameters for the given DHO and group.
      /// </summary>
      /// <param name="groupNumber">The group to add parameters for.</param>
      /// <param name="baseDHO">The DHO to add parameters for.  Should always be the same
      /// type as that handled by this DLO.</param>
      /// <param name="command">The DbCommand to add the parameters to.</param>
      /// <param name="dbOperation">A DbOperationContext indicating the operation parameters for the
      /// resulting update statement underlying the command.  This can be ignored by most DLOs.</param>
      /// <param name="isReusingCmd">True if reusing a command, false if not.</param>
      protected override void AddUpdateWhereParametersForDHO(int groupNumber, EntityDHO baseDHO,
         IDbCommand command, DbOperationContext dbOperation, bool isReusingCmd)
      {
         base.AddUpdateWhereParametersForDHO(groupNumber, baseDHO, command, dbOperation, isReusingCmd);
         var dho = (TaxableTaxDHO)baseDHO;

         // These "Wh" parameters carry the key values for the where clause, kept apart from the
         // "?l..." set parameters so an update can change key columns while still finding the row
         // by its old values.
         AddParameter(command, isReusingCmd, "?WhlFirstRev", DbType.Int32, dho.FirstRev);
         AddParameter(command, isReusingCmd, "?WhlTaxedId", DbType.Int32, dho.TaxedId);
         AddParameter(command, isReusingCmd, "?WhlTaxerId", DbType.Int32, dho.TaxerId);

      }

      /// <summary>
      /// Given a group number, returns the update columns string for the table.
      /// </summary>
      /// <param name="groupNumber">The group number of columns to retrieve.</param>
      /// <returns>A string holding the update columns.</returns>
      protected override string GetUpdateColumnsForGroup(int groupNumber)
      {
         string updateColumns = base.GetUpdateColumnsForGroup(groupNumber);
         if (updateColumns != null && updateColumns.Length > 0)
         {
            updateColumns += ", ";
         }

         switch (groupNumber)
         {
            case 0:
               // Every column, key columns included, is rewritten from the DHO; the row is located
               // by the separate ?Wh parameters.
               updateColumns += "lFirstRev = ?lFirstRev, lLastRev = ?lLastRev, lTaxedId = ?lTaxedId, lTaxerId = ?lTaxerId";
               break;
            default:
               throw new ApplicationException(
               string.Format("Group {0} is not supported by {1}.",
               groupNumber.ToString(),
               GetType().Name));
         }  // switch

         return updateColumns;
      }

      /// <summary>
      /// Retrieves the where clause for our table.
      /// </summary>
      /// <returns>A string holding the where clause.</returns>
      protected override string GetWhereClause()
      {
         string whereClause = base.GetWhereClause();
         // Matches a single row by the full three-column primary key; lLastRev is left out because
         // it is not part of the key.
         string localClause = "lFirstRev = ?WhlFirstRev AND lTaxedId = ?WhlTaxedId AND lTaxerId = ?WhlTaxerId";
         if (whereClause == null || whereClause.Length == 0)
         {
            whereClause = localClause;
         }
         else
         {
            // Each side is wrapped in parentheses so an OR in the base clause cannot bind to this
            // table's key conditions.
            whereClause = string.Format("({0}) AND ({1})", whereClause, localClause);
         }
         return whereClause;
      }

      #region Static Members


      private static TaxableTaxDLO s_DLO;

      /// <summary>
      /// Singleton instance getter.
      /// </summary>
      public static TaxableTaxDLO Instance
      {
         get
         {
            // Lazy creation with no lock, so two threads reaching this together can each create an
            // instance; the constructor keeps no state, so either instance works.
            if (s_DLO == null)
            {
               s_DLO = new TaxableTaxDLO();
            }
            return s_DLO;
         }
      }



      #endregion
   }
}
