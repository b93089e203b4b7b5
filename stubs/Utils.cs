// Stand-in for the GeneXus .NET runtime, which no registry serves: collections, time and logging.
using System;
using System.Collections.Generic;
using GeneXus.Application;

namespace GeneXus.Utils {
   public class GXBaseCollection<T>
   {
      public int Count
      {
         get {
            return items.Count;
         }
      }

      // Items are counted from 1.
      public T Item( int i )
      {
         return items[i - 1];
      }

      public void Add( T item )
      {
         items.Add(item);
      }

      private List<T> items = new List<T>();
   }

   public class DateTimeUtil
   {
      public static DateTime Now( IGxContext context )
      {
         return DateTime.Now;
      }
   }

   public class GXUtil
   {
      public static void SaveToEventLog( String source , Exception e )
      {
         Console.Error.WriteLine(source + ": " + e);
      }
   }
}
