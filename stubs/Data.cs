// Stand-in for the GeneXus runtime's data access (GeneXus.Data, GeneXus.Data.NTier): the panels' cursors run
// through Npgsql against PostgreSQL, with the connection that web.config names.
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using GeneXus.Application;
using Npgsql;

namespace GeneXus.Data
{
   public interface IGxDataStore
   {
      NpgsqlConnection Connection { get; }
      DateTime ServerDate( );
      void Close( );
   }

   public class GxDataStore : IGxDataStore
   {
      readonly string connectionString;
      NpgsqlConnection connection;

      public GxDataStore( string connectionString ) { this.connectionString = connectionString; }

      public NpgsqlConnection Connection
      {
         get
         {
            if ( connection == null )
            {
               connection = new NpgsqlConnection(connectionString);
               connection.Open();
            }
            return connection;
         }
      }

      public DateTime ServerDate( )
      {
         // The server date comes from PostgreSQL's current_date over the Npgsql connection,
         // whereas the GeneXus runtime asks whichever DBMS the data store is configured for.
         using ( NpgsqlCommand cmd = new NpgsqlCommand("SELECT current_date", Connection) )
            return (DateTime)cmd.ExecuteScalar();
      }

      public void Close( )
      {
         if ( connection != null ) connection.Dispose();
         connection = null;
      }
   }

   public static class DataStoreUtil
   {
      // One data store for each connection string in the application's web.config.
      public static void LoadDataStores( IGxContext context )
      {
         GxContext gx = (GxContext)context;
         ExeConfigurationFileMap map = new ExeConfigurationFileMap { ExeConfigFilename = Path.Combine(gx.http.Request.PhysicalApplicationPath, "web.config") };
         foreach ( ConnectionStringSettings cs in ConfigurationManager.OpenMappedExeConfiguration(map, ConfigurationUserLevel.None).ConnectionStrings.ConnectionStrings )
            gx.dataStores[cs.Name] = new GxDataStore(cs.ConnectionString);
      }
   }
}

namespace GeneXus.Data.NTier
{
   // A cursor: its SQL and the names of its parameters, bound in the order that execute receives their values.
   public class Cursor
   {
      public readonly string Sql;
      public readonly string[] Parameters;
      public Cursor( string sql, string[] parameters ) { Sql = sql; Parameters = parameters; }
   }

   public interface IFieldGetter
   {
      DateTime getGXDate( int column );
      string getString( int column, int length );
      string getVarchar( int column );
      decimal getDecimal( int column );
      short getShort( int column );
      int getInt( int column );
      long getLong( int column );
      bool wasNull( int column );
   }

   // What a panel's "__default" class gives: its cursors, and how a row fills the panel's buffers.
   public abstract class DataStoreHelperBase
   {
      public abstract Cursor[] getCursors( );
      public abstract void getResults( int cursor, IFieldGetter rslt, Object[] buf );
   }

   public interface IDataStoreProvider
   {
      void execute( int cursor );
      void execute( int cursor, Object[] parms );
      void readNext( int cursor );
      int getStatus( int cursor );
      void close( int cursor );
   }

   public class DataStoreProvider : IDataStoreProvider
   {
      const int EndOfCursor = 101;
      readonly IGxContext context;
      readonly DataStoreHelperBase helper;
      readonly Cursor[] cursors;
      readonly Object[][] buffers;
      readonly NpgsqlDataReader[] readers;
      readonly int[] status;

      public DataStoreProvider( IGxContext context, DataStoreHelperBase helper, Object[][] buffers )
      {
         this.context = context;
         this.helper = helper;
         this.buffers = buffers;
         cursors = helper.getCursors();
         readers = new NpgsqlDataReader[cursors.Length];
         status = new int[cursors.Length];
      }

      public void execute( int cursor ) { execute(cursor, new Object[0]); }

      public void execute( int cursor, Object[] parms )
      {
         close(cursor);
         NpgsqlCommand cmd = new NpgsqlCommand(cursors[cursor].Sql, context.GetDataStore("Default").Connection);
         for ( int i = 0; i < parms.Length; i++ )
            cmd.Parameters.AddWithValue(cursors[cursor].Parameters[i], parms[i]);
         readers[cursor] = cmd.ExecuteReader();
         readNext(cursor);
      }

      public void readNext( int cursor )
      {
         if ( readers[cursor] != null && readers[cursor].Read() )
         {
            status[cursor] = 0;
            helper.getResults(cursor, new FieldGetter(readers[cursor]), buffers[cursor]);
         }
         else
         {
            close(cursor);
            status[cursor] = EndOfCursor;
         }
      }

      public int getStatus( int cursor ) { return status[cursor]; }

      public void close( int cursor )
      {
         if ( readers[cursor] != null ) readers[cursor].Dispose();
         readers[cursor] = null;
      }

      // Columns are numbered from 1; a null column gives its type's empty value.
      class FieldGetter : IFieldGetter
      {
         readonly NpgsqlDataReader reader;
         public FieldGetter( NpgsqlDataReader reader ) { this.reader = reader; }
         object Value( int column ) { return reader.IsDBNull(column - 1) ? null : reader.GetValue(column - 1); }
         public bool wasNull( int column ) { return reader.IsDBNull(column - 1); }
         public DateTime getGXDate( int column ) { return (DateTime)(Value(column) ?? DateTime.MinValue); }
         public string getString( int column, int length ) { return getVarchar(column).PadRight(length); }
         public string getVarchar( int column ) { return (string)(Value(column) ?? ""); }
         public decimal getDecimal( int column ) { return Convert.ToDecimal(Value(column) ?? 0); }
         public short getShort( int column ) { return Convert.ToInt16(Value(column) ?? 0); }
         public int getInt( int column ) { return Convert.ToInt32(Value(column) ?? 0); }
         public long getLong( int column ) { return Convert.ToInt64(Value(column) ?? 0); }
      }
   }
}
