// Stand-in for the GeneXus .NET runtime, which no registry serves: the session of a context.
using System;

namespace GeneXus.Http {
   public interface IGxSession
   {
      String Id { get; }
   }

   public class GxSession : IGxSession
   {
      public String Id { get; } = Guid.NewGuid().ToString("N");
   }
}
