// Stand-in for the GeneXus .NET runtime, which no registry serves: data store helpers and
// cursors, run through Npgsql.
using System;
using System.IO;
using System.Collections.Generic;
using System.Text.Json;
using Npgsql;
using GeneXus.Application;
using GeneXus.Data;

namespace GeneXus.Data.NTier {
   public class DataStoreUtil
   {
      // Each store's connection string comes from datastores.json beside the program.
      public static void LoadDataStores( IGxContext context )
      {
         String json = File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "datastores.json"));
         foreach ( KeyValuePair<String, String> store in JsonSerializer.Deserialize<Dictionary<String, String>>(json) )
         {
            ((GxContext)context).dataStores[store.Key] = new GxDataStore(store.Value);
         }
      }
   }

   public interface IDataStoreProvider
   {
      void execute( int cursor , Object[] parms );
      void close( int cursor );
      int getStatus( int cursor );
   }

   public class DataStoreProvider : IDataStoreProvider
   {
      public DataStoreProvider( IGxContext context ,
                                IDataStoreHelper helper ,
                                Object[][] buffers )
      {
         this.context = context;
         this.helper = helper;
         this.buffers = buffers;
         cursors = helper.getCursors();
         status = new int[cursors.Length];
      }

      // A row that the database refuses as a duplicate key sets the status to 1 and is rolled
      // back alone, so the transaction goes on; any other error throws.
      public void execute( int cursor ,
                           Object[] parms )
      {
         NpgsqlTransaction transaction = ((GxDataStore)context.GetDataStore(helper.getDataStoreName())).Transaction();
         using NpgsqlCommand command = new NpgsqlCommand(cursors[cursor].Def.Statement, transaction.Connection, transaction);
         helper.setParameters(cursor, new FieldSetter(command), parms);
         transaction.Save("gxcursor");
         try
         {
            using ( NpgsqlDataReader reader = command.ExecuteReader() )
            {
               if ( reader.Read() )
               {
                  helper.getResults(cursor, new FieldGetter(reader), buffers[cursor]);
               }
            }
            transaction.Release("gxcursor");
            status[cursor] = 0;
         }
         catch ( PostgresException e ) when ( e.SqlState == PostgresErrorCodes.UniqueViolation )
         {
            transaction.Rollback("gxcursor");
            status[cursor] = 1;
         }
      }

      public void close( int cursor )
      {
         // execute reads and closes the statement's results before it returns.
      }

      public int getStatus( int cursor )
      {
         return status[cursor];
      }

      private IGxContext context ;
      private IDataStoreHelper helper ;
      private Object[][] buffers ;
      private ICursor[] cursors ;
      private int[] status ;
   }

   public interface IDataStoreHelper
   {
      ICursor[] getCursors( );
      void getResults( int cursor , IFieldGetter rslt , Object[] buf );
      void setParameters( int cursor , IFieldSetter stmt , Object[] parms );
      String getDataStoreName( );
   }

   public class DataStoreHelperBase
   {
   }

   public interface ICursor
   {
      CursorDef Def { get; }
   }

   public class Cursor : ICursor
   {
      public Cursor( CursorDef def )
      {
         Def = def;
      }

      public CursorDef Def { get; }
   }

   public class CursorDef
   {
      /// <summary>
      /// The name argument is dropped in this stub, while the GeneXus runtime's CursorDef keeps it
      /// as the cursor's name.
      /// </summary>
      public CursorDef( String name ,
                        String statement )
      {
         Statement = statement;
      }

      public String Statement { get; }
   }

   // Columns and parameters are counted from 1.
   public interface IFieldGetter
   {
      long getLong( int id );
   }

   public interface IFieldSetter
   {
      void SetParameter( int id , Object value );
   }

   class FieldGetter : IFieldGetter
   {
      public FieldGetter( NpgsqlDataReader reader )
      {
         this.reader = reader;
      }

      public long getLong( int id )
      {
         return reader.GetInt64(id - 1);
      }

      private NpgsqlDataReader reader ;
   }

   // A null value binds NULL.
   class FieldSetter : IFieldSetter
   {
      public FieldSetter( NpgsqlCommand command )
      {
         this.command = command;
      }

      public void SetParameter( int id , Object value )
      {
         while ( command.Parameters.Count < id )
         {
            command.Parameters.Add(new NpgsqlParameter());
         }
         command.Parameters[id - 1].Value = value ?? DBNull.Value;
      }

      private NpgsqlCommand command ;
   }
}
