// Stand-in for the GeneXus .NET runtime, which no registry serves: the context of one run.
using System;
using System.Collections.Generic;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Http;

namespace GeneXus.Application {
   public interface IGxContext
   {
      IGxDataStore GetDataStore( String name );
      void SetDefaultTheme( String name );
      void SetSubmitInitialConfig( IGxContext caller );
      int Gx_err { get; set; }
      String GetMessage( String id , String defaultText );
      void CommitDataStores( String name , IDataStoreProvider provider );
      void CloseConnections( );
      IGxSession GetSession( );
   }

   public class GxContext : IGxContext
   {
      public int Gx_err { get; set; }

      public IGxDataStore GetDataStore( String name )
      {
         return dataStores[name];
      }

      public void SetDefaultTheme( String name )
      {
         // Themes style web pages, which this runtime does not render.
      }

      public void SetSubmitInitialConfig( IGxContext caller )
      {
         session = caller.GetSession();
      }

      public String GetMessage( String id , String defaultText )
      {
         // No message texts ship with the stand-in, so the caller's default is the text.
         return defaultText;
      }

      public void CommitDataStores( String name , IDataStoreProvider provider )
      {
         foreach ( GxDataStore ds in dataStores.Values )
         {
            ds.Commit();
         }
      }

      public void CloseConnections( )
      {
         foreach ( GxDataStore ds in dataStores.Values )
         {
            ds.Close();
         }
      }

      public IGxSession GetSession( )
      {
         if ( session == null )
         {
            session = new GxSession();
         }
         return session;
      }

      internal Dictionary<String, GxDataStore> dataStores = new Dictionary<String, GxDataStore>();
      private IGxSession session ;
   }
}
