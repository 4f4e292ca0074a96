using System;
using MySql.Data.MySqlClient;

using Sage.DALRONO.RALNONO.Framework.DataTypes;
using Sage.Simply.DataTypes;

namespace Sage.Simply.DataAccess
{
    public class MySqlExceptionMapper
    {
        /// <summary>
        /// Only MySqlException is translated. Any other exception is returned as the same instance,
        /// unwrapped.
        /// </summary>
        public static Exception MapException(Exception e)
        {
            Exception mappedException = e;
            var e2 = e as MySqlException;
           
            if(e2 != null)
                mappedException = MapMySQLErrorToException(e2);
 
            return  mappedException;
        }

        private static Exception MapMySQLErrorToException(MySqlException e)
        {
            Exception mappedException;
            // Each code maps to exactly one product exception type. A code listed twice will not
            // compile, so moving a code means taking it out of its old group.
            switch (e.Number)
            {
                // Connection errors - map to connection exception
                case 0:     // Connection Error
                case 1044:  // Access denied for user '%s'@'%s' to database '%s'
                case 1142:  // %-.64s command denied to user '%-.48s'@'%-.64s' for table '%-.64s'
                case 1143:  // %-.64s command denied to user '%-.48s'@'%-.64s' for column '%-.64s' in table '%-.64s'
                case 1227:  // Access denied; you need the %-.128s privilege for this operation
                case 2002:
                case 2003:  // Can't connect to server on '{0}' (10061)
                case 2004:
                case 2005:  // Unknown MySQL Server Host
                case 2006:
                case 2007:
                case 2009:  // Wrong host info
                case 2010:
                case 2011:  // Give this back as a connection error
                case 2012:  // Give this back as a connection error
                case 2013:  // Gives this back as a connection error
                    mappedException = new ConnectionException(e.Message, e);
                    break;
                // Out of memory
                case 1037:
                case 1038:
                case 1039:
                case 1040:
                case 1041:
                case 1135:
                case 1257:
                case 2008:
                    mappedException = new OutOfMemoryException(e.Message, e);
                    break;
                // Database Locked
                case 1025:
                case 1026:
                case 1205:
                // A deadlock is reported as a record lock, so callers handling
                // RecordLockedException also see deadlocks.
                case 1213:  // Resolved deadlock...may need to re-try
                    mappedException = new RecordLockedException(e.Message, e);
                    break;
                // Table locked exception
                case 1027:
                case 1165:
                case 1192:
                    mappedException = new TableLockedException(e.Message, e);
                    break;
                // Duplicate key exception
                case 1022:  // Can't write - duplicate key
                case 1062:  // Duplicate entry '%s' for key %d
                case 1088:
                case 1092:
                case 1291:
                    mappedException = new DuplicateKeyException(e.Message, e);
                    break;
                // Security error
                case 1045:  // Access Denied
                    // Only 1045 becomes a login failure. The other access-denied codes above are
                    // mapped as connection errors.
                    mappedException = new InvalidLogInException(e.Message, e);
                    break;
                // Table not found exception
                case 1017:  // Can't find File '%s' (errno: %d)
                case 1029:
                    mappedException = new TableNotFoundException(e.Message, e);
                    break;
                // Disk Full error
                case 1021:  // Disk is full
                    mappedException  = new DiskFullException(e.Message, e);
                    break;
                // Syntax Error
                case 1049:  // Unknown database
                case 1054:  // Unknown column in 'field list'
                case 1050:  // Table already exists
                case 1051:  // Unknown table '%s'
                case 1052:  // Column '%s' in %s is ambiguous
                case 1055:  // '%-.192s' isn't in GROUP BY
                case 1056:  // Can't group on '%-.192s'
                case 1057:  // Statement has sum functions and columns in same statement
                case 1058:  // Column count doesn't match value count
                case 1059:  // Identifier name '%-.100s' is too long
                case 1060:  // Duplicate column name '%-.100s'
                case 1061:  // Duplicate key name '%-.100s'
                case 1063:  // Incorrect column specifier for column
                case 1064:  // %s near '%s' at line %d
                case 1065:  // Query was empty
                case 1066:  // Not unique table/alias: '%-.64s'
                case 1067:
                case 1068:  // Multiple primary key defined
                case 1069:  // Too many keys specified. Max %d keys allowed
                case 1070:  // Too many key parts specified. Max %d parts allowed
                case 1071:  // Specified key was too long; max key length is %d bytes
                case 1072:  // Key column '%-.192s' doesn't exist in table
                case 1073:  // BLOB column '%-.192s' can't be used in key specification with the used table type
                case 1074:  // Column length too big for column '%-.192s' (max = %d); use BLOB or TEXT instead
                case 1075:  // Incorrect table definition; there can be only in auto column and it must be defined as a key
                case 1146:  // Table '%-.192s.%-.192s' doesn't exist
                case 1101:  // BLOB/TEXT column '%-.192s' can't have a default value
                case 1102:  // Incorrect database name '%-.100s'
                case 1103:  // Incorrect table name '%-.100s'
                case 1104:  // The SELECT would examine more than MAX_JOIN_SIZE rows; check your WHERE and use SET SQL_BIG_SELECTS=1 or SET SQL_MAX_JOIN_SIZE=# if the SELECT is okay
                case 1106:
                case 1107:
                case 1108:
                case 1109:
                case 1110:
                case 1111:
                case 1112:
                case 1149:  // You have an error in your SQL syntax; check the manual that corresponds to your MySQL server version for the right syntax to use near '%s' at line %d
                case 1287:
                    mappedException = new SqlSyntaxException(e.Message, e);
                    break;
                // Data Corruption
                case 1256:
                case 1258:
                case 1259:
                    mappedException = new DataCorruptionException(e.Message, e);
                    break;
                // Default to the general exception type
                default:
                    // Any code not listed falls back to the general DatabaseException, so new
                    // codes still surface as a database error.
                    mappedException = new DatabaseException(e.Message, e);
                    break;
            }

            // Copy any extra details from the server error so callers reading Data on the mapped
            // exception still see them. Data.Add throws on a duplicate key, but the new exception
            // starts with an empty Data, so keys from one dictionary cannot clash.
            if (mappedException != null && e.Data != null && e.Data.Count > 0)
            {
                foreach (System.Collections.DictionaryEntry de in e.Data)
                {
                    mappedException.Data.Add(de.Key, de.Value);
                }
            }

            return mappedException;
        }
    }
}
