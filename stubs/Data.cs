// Stand-in for the GeneXus .NET runtime, which no registry serves: a data store on PostgreSQL.
using System;
using System.Collections.Generic;
using Npgsql;

namespace GeneXus.Data {
   public interface IGxDataStore
   {
      SmartCacheProvider SmartCacheProvider { get; }
   }

   public class SmartCacheProvider
   {
      public void SetUpdated( String table )
      {
         lock ( updated )
         {
            updated[table] = DateTime.Now;
         }
      }

      private Dictionary<String, DateTime> updated = new Dictionary<String, DateTime>();
   }

   public class GxDataStore : IGxDataStore
   {
      public GxDataStore( String connectionString )
      {
         this.connectionString = connectionString;
      }

      public SmartCacheProvider SmartCacheProvider { get; } = new SmartCacheProvider();

      // The connection and a transaction open at the store's first statement.
      internal NpgsqlTransaction Transaction( )
      {
         if ( connection == null )
         {
            connection = new NpgsqlConnection(connectionString);
            connection.Open();
         }
         if ( transaction == null )
         {
            transaction = connection.BeginTransaction();
         }
         return transaction;
      }

      internal void Commit( )
      {
         transaction?.Commit();
         transaction = null;
      }

      // What was not committed is rolled back.
      internal void Close( )
      {
         transaction?.Dispose();
         connection?.Dispose();
         transaction = null;
         connection = null;
      }

      private String connectionString ;
      private NpgsqlConnection connection ;
      private NpgsqlTransaction transaction ;
   }
}
