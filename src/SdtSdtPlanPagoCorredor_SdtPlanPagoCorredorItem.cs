/*
 * Carries one plan item as plain auto-properties that the example program and the tests set by
 * reflection, finding each one as "gxTpr_" plus a name from a CSV header or from the tests' Fields
 * table.
 */
using System;
using GeneXus.Application;

namespace GeneXus.Programs {
   /// <summary>
   /// One item of a broker's payment plan, as prcagregarpolizasnd reads it.
   /// </summary>
   public class SdtSdtPlanPagoCorredor_SdtPlanPagoCorredorItem
   {
      /// <summary>
      /// The context is neither stored nor read, so the tests can build items with null.
      /// </summary>
      public SdtSdtPlanPagoCorredor_SdtPlanPagoCorredorItem( IGxContext context )
      {
      }

      /// <summary>
      /// Properties are looked up by string, so renaming one breaks every CSV header and Fields
      /// entry that names it, with no compile error.
      /// </summary>
      public long gxTpr_Planpagoid { get; set; }
      /// <summary>
      /// From CSV text, "12" converts to this short, while a value past 32767 throws
      /// OverflowException.
      /// </summary>
      public short gxTpr_Planpagocantidadcuotas { get; set; }
      public DateTime gxTpr_Planpagofecha { get; set; }
      public short gxTpr_Planpagodiavencimientomes { get; set; }
      public DateTime gxTpr_Planpagoprimervencimiento { get; set; }
      /// <summary>
      /// Strings start empty rather than null; the other properties start at their type's default.
      /// </summary>
      public String gxTpr_Formapagoplancodigo { get; set; } = "";
      public String gxTpr_Formapagoplandescripcion { get; set; } = "";
      public decimal gxTpr_Planpagomonto { get; set; }
      public decimal gxTpr_Planpagotasainteres { get; set; }
      public decimal gxTpr_Planpagointerestotal { get; set; }
      public decimal gxTpr_Planpagomontofinal { get; set; }
      public String gxTpr_Monedaplanpagocodigo { get; set; } = "";
      public String gxTpr_Monedaplanpagodescripcion { get; set; } = "";
      public bool gxTpr_Planpagodocumentado { get; set; }
      public String gxTpr_Planpagodocumentadofolio { get; set; } = "";
      public String gxTpr_Planpagofolio { get; set; } = "";
      public DateTime gxTpr_Planpagovigenciadesde { get; set; }
      public DateTime gxTpr_Planpagovigenciahasta { get; set; }
      public String gxTpr_Contratantecodidentificador { get; set; } = "";
      public String gxTpr_Contratantenombrecompleto { get; set; } = "";
      /// <summary>
      /// This property is not in the tests' Fields table; Plans sets it per item so the tests can
      /// tell rows apart.
      /// </summary>
      public String gxTpr_Polizanumero { get; set; } = "";
      public int gxTpr_Polizaendosonumero { get; set; }
      public decimal gxTpr_Planpagomontoclp { get; set; }
      public DateTime gxTpr_Polizafechaemision { get; set; }
      public long gxTpr_Deudorid { get; set; }
      public bool gxTpr_Preguntafacturara { get; set; }
      public String gxTpr_Polizaparticipacion { get; set; } = "";
      public String gxTpr_Polizaparticipaciondes { get; set; } = "";
      public bool gxTpr_Polizareasegurofacultativo { get; set; }
   }
}
