// Stand-in for the GeneXus .NET runtime, which no registry serves: the base of a procedure.
using System;
using System.Globalization;
using System.Threading;
using GeneXus.Application;

namespace GeneXus.Procedure {
   public abstract class GXProcedure
   {
      public abstract void initialize( );

      public abstract void cleanup( );

      protected void exitApplication( )
      {
         // The stand-in runs inside its caller's process, which goes on after the procedure.
      }

      // The returned callback runs under the culture of the thread that made it.
      public static WaitCallback PropagateCulture( WaitCallback callback )
      {
         CultureInfo culture = CultureInfo.CurrentCulture;
         CultureInfo uiCulture = CultureInfo.CurrentUICulture;
         return state => {
            CultureInfo.CurrentCulture = culture;
            CultureInfo.CurrentUICulture = uiCulture;
            callback(state);
         };
      }

      protected IGxContext context ;
      protected bool IsMain ;
   }
}
