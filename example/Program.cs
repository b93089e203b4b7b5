/*
 * Builds a collection of plan items from a CSV file and passes it, with the broker id from the
 * first argument, to prcagregarpolizasnd. It then prints the session id and Gx_err that the call
 * leaves on the context. Data stores must be loaded into the context before execute, and
 * connections are closed only after the results are printed.
 */
using System;
using System.Globalization;
using System.IO;
using System.Reflection;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Programs;
using GeneXus.Utils;

namespace GeneXus.Programs.Example {
   /// <summary>
   /// Calls prcagregarpolizasnd as a calling program does: dotnet run -- CORREDORID PLANS.csv. The
   /// CSV's header names plan-item properties (gxTpr_ less the prefix), one plan a line.
   /// </summary>
   public class Program
   {
      public static void Main( String[] args )
      {
         String[] lines = File.ReadAllLines(args[1]);
         String[] header = lines[0].Split(',');
         GxContext context = new GxContext();
         DataStoreUtil.LoadDataStores(context);
         GXBaseCollection<SdtSdtPlanPagoCorredor_SdtPlanPagoCorredorItem> plans = new GXBaseCollection<SdtSdtPlanPagoCorredor_SdtPlanPagoCorredorItem>();
         for ( int i = 1 ; i < lines.Length ; i++ )
         {
            String[] values = lines[i].Split(',');
            SdtSdtPlanPagoCorredor_SdtPlanPagoCorredorItem plan = new SdtSdtPlanPagoCorredor_SdtPlanPagoCorredorItem(context);
            for ( int j = 0 ; j < header.Length ; j++ )
            {
               PropertyInfo property = plan.GetType().GetProperty("gxTpr_" + header[j]);
               // Convert.ChangeType turns the text into the property's own type using invariant
               // culture, so "1.25" reads as a decimal on any machine; a header that names no such
               // property leaves property null, and this line throws.
               property.SetValue(plan, Convert.ChangeType(values[j], property.PropertyType, CultureInfo.InvariantCulture));
            }
            plans.Add(plan);
         }
         new prcagregarpolizasnd(context).execute(long.Parse(args[0]), plans);
         Console.WriteLine("Session: " + context.GetSession().Id);
         Console.WriteLine("Gx_err: " + context.Gx_err);
         context.CloseConnections();
      }
   }
}
