/*
 * Inserts one PCPolizaND row into the Default data store for every item of a payment-plan
 * collection, stamping each row with the current web session id, the given broker id and the
 * current time. execute runs on the caller's thread, while executeSubmit copies the arguments into
 * a fresh instance and runs it on a thread-pool worker. executePrivate walks the collection by
 * 1-based index and copies each item's fields into column fields with their null flags cleared. It
 * then runs the insert cursor, reads back the generated key and records success or failure, and
 * after the loop it commits once and calls cleanup. The SC3 and SOF helpers define no cursors, and
 * the Default helper holds the insert statement and binds its flag and value pairs.
 */
using System;
using GeneXus.Application;
using GeneXus.Utils;
using GeneXus.Http;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using System.Threading;

namespace GeneXus.Programs {
   public class prcagregarpolizasnd : GXProcedure
   {
      /// <summary>
      /// Creates its own context and loads the data stores itself, and IsMain set to true makes
      /// cleanup close that context's connections afterwards; executeSubmit uses this constructor.
      /// </summary>
      public prcagregarpolizasnd( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         dsSC3 = this.context.GetDataStore("SC3");
         dsSOF = this.context.GetDataStore("SOF");
         dsDefault = this.context.GetDataStore("Default");
         IsMain = true;
         context.SetDefaultTheme("WorkWithPlusTheme");
      }

      /// <summary>
      /// Reuses the caller's context, and IsMain set to false means cleanup leaves the shared
      /// connections open for the caller.
      /// </summary>
      public prcagregarpolizasnd( IGxContext context )
      {
         this.context = context;
         IsMain = false;
         dsSC3 = this.context.GetDataStore("SC3");
         dsSOF = this.context.GetDataStore("SOF");
         dsDefault = this.context.GetDataStore("Default");
      }

      public void release( )
      {
      }

      /// <summary>
      /// initialize must run before executePrivate because it creates the session handle, the item
      /// holder and the data-store providers that the loop uses; the caller waits until the rows
      /// are inserted and committed.
      /// </summary>
      public void execute( long aP0_CorredorId ,
                           GXBaseCollection<SdtSdtPlanPagoCorredor_SdtPlanPagoCorredorItem> aP1_SDTPlanPagoCorredor )
      {
         this.AV10CorredorId = aP0_CorredorId;
         this.AV12SDTPlanPagoCorredor = aP1_SDTPlanPagoCorredor;
         initialize();
         executePrivate();
      }

      /// <summary>
      /// Returns as soon as the work is queued, so the caller gets no completion signal and no
      /// exception from the background run.
      /// </summary>
      public void executeSubmit( long aP0_CorredorId ,
                                 GXBaseCollection<SdtSdtPlanPagoCorredor_SdtPlanPagoCorredorItem> aP1_SDTPlanPagoCorredor )
      {
         prcagregarpolizasnd objprcagregarpolizasnd;
         objprcagregarpolizasnd = new prcagregarpolizasnd();
         objprcagregarpolizasnd.AV10CorredorId = aP0_CorredorId;
         objprcagregarpolizasnd.AV12SDTPlanPagoCorredor = aP1_SDTPlanPagoCorredor;
         // The new instance has its own context, which is configured from the caller's context
         // before initialize builds its providers on it.
         objprcagregarpolizasnd.context.SetSubmitInitialConfig(context);
         objprcagregarpolizasnd.initialize();
         // The new instance is passed as the state object, so executePrivateCatch runs the inserts
         // on that instance and not on this one.
         ThreadPool.QueueUserWorkItem(GXProcedure.PropagateCulture(new WaitCallback( executePrivateCatch )), objprcagregarpolizasnd);
      }

      /// <summary>
      /// Casts the state object back to the procedure and runs it; any exception is written to the
      /// event log under a fixed source name and then rethrown out of the worker callback.
      /// </summary>
      private void executePrivateCatch( Object stateInfo )
      {
         try
         {
            ((prcagregarpolizasnd)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog("Upgrades for Test", e);
            throw;
         }
      }

      private void executePrivate( )
      {
         // The collection is indexed from 1, so with Count 3 the loop reads items 1, 2 and 3; an
         // empty collection skips the loop but still reaches the commit and cleanup.
         AV16ItemIndex = 1;
         while ( AV16ItemIndex <= AV12SDTPlanPagoCorredor.Count )
         {
            AV13itemSDTPlanPagoCorredor = AV12SDTPlanPagoCorredor.Item(AV16ItemIndex);
            // Every row inserted in one call gets the same session id, taken from the session
            // obtained in initialize.
            A63NDSesion = AV11WebSession.Id;
            // A false flag means the paired value is bound as-is; setParameters binds null only
            // for a true flag, and every flag here is set false, so no column is sent as null.
            n63NDSesion = false;
            A64NDPlanPagoId = AV13itemSDTPlanPagoCorredor.gxTpr_Planpagoid;
            n64NDPlanPagoId = false;
            A80NDPlanPagoCantidadCuotas = AV13itemSDTPlanPagoCorredor.gxTpr_Planpagocantidadcuotas;
            n80NDPlanPagoCantidadCuotas = false;
            A81NDPlanPagoFecha = AV13itemSDTPlanPagoCorredor.gxTpr_Planpagofecha;
            n81NDPlanPagoFecha = false;
            A82NDPlanPagoDiaVencimientoMes = AV13itemSDTPlanPagoCorredor.gxTpr_Planpagodiavencimientomes;
            n82NDPlanPagoDiaVencimientoMes = false;
            A83NDPlanPagoPrimerVencimiento = AV13itemSDTPlanPagoCorredor.gxTpr_Planpagoprimervencimiento;
            n83NDPlanPagoPrimerVencimiento = false;
            A84NDFormaPagoPlanCodigo = AV13itemSDTPlanPagoCorredor.gxTpr_Formapagoplancodigo;
            n84NDFormaPagoPlanCodigo = false;
            A85NDFormaPagoPlanDescripcion = AV13itemSDTPlanPagoCorredor.gxTpr_Formapagoplandescripcion;
            n85NDFormaPagoPlanDescripcion = false;
            A70NDPlanPagoMonto = AV13itemSDTPlanPagoCorredor.gxTpr_Planpagomonto;
            n70NDPlanPagoMonto = false;
            A86NDPlanPagoTasaInteres = AV13itemSDTPlanPagoCorredor.gxTpr_Planpagotasainteres;
            n86NDPlanPagoTasaInteres = false;
            A87NDPlanPagoInteresTotal = AV13itemSDTPlanPagoCorredor.gxTpr_Planpagointerestotal;
            n87NDPlanPagoInteresTotal = false;
            A88NDPlanPagoMontoFinal = AV13itemSDTPlanPagoCorredor.gxTpr_Planpagomontofinal;
            n88NDPlanPagoMontoFinal = false;
            A89NDMonedaPlanPagoCodigo = AV13itemSDTPlanPagoCorredor.gxTpr_Monedaplanpagocodigo;
            n89NDMonedaPlanPagoCodigo = false;
            A90NDMonedaPlanPagoDescripcion = AV13itemSDTPlanPagoCorredor.gxTpr_Monedaplanpagodescripcion;
            n90NDMonedaPlanPagoDescripcion = false;
            A91NDPlanPagoDocumentado = AV13itemSDTPlanPagoCorredor.gxTpr_Planpagodocumentado;
            n91NDPlanPagoDocumentado = false;
            A65NDPlanPagoDocumentadoFolio = AV13itemSDTPlanPagoCorredor.gxTpr_Planpagodocumentadofolio;
            n65NDPlanPagoDocumentadoFolio = false;
            A92NDPlanPagoFolio = AV13itemSDTPlanPagoCorredor.gxTpr_Planpagofolio;
            n92NDPlanPagoFolio = false;
            A93NDPlanPagoVigenciaDesde = AV13itemSDTPlanPagoCorredor.gxTpr_Planpagovigenciadesde;
            n93NDPlanPagoVigenciaDesde = false;
            A94NDPlanPagoVigenciaHasta = AV13itemSDTPlanPagoCorredor.gxTpr_Planpagovigenciahasta;
            n94NDPlanPagoVigenciaHasta = false;
            A95NDContratanteCodIdentificador = AV13itemSDTPlanPagoCorredor.gxTpr_Contratantecodidentificador;
            n95NDContratanteCodIdentificador = false;
            A69NDContratanteNombreCompleto = AV13itemSDTPlanPagoCorredor.gxTpr_Contratantenombrecompleto;
            n69NDContratanteNombreCompleto = false;
            A66NDPolizaNumero = AV13itemSDTPlanPagoCorredor.gxTpr_Polizanumero;
            n66NDPolizaNumero = false;
            // The item's endorsement number is narrowed to short; under C#'s default unchecked
            // context a value above 32767 would wrap.
            A67NDPolizaEndosoNumeros = (short)(AV13itemSDTPlanPagoCorredor.gxTpr_Polizaendosonumero);
            n67NDPolizaEndosoNumeros = false;
            A97NDPlanPagoMontoCLP = AV13itemSDTPlanPagoCorredor.gxTpr_Planpagomontoclp;
            n97NDPlanPagoMontoCLP = false;
            A129NDPlanPagoFechaEmision = AV13itemSDTPlanPagoCorredor.gxTpr_Polizafechaemision;
            n129NDPlanPagoFechaEmision = false;
            // The broker id comes from the procedure argument rather than from the item, so all
            // rows of one call share it.
            A73NDCorredorId = AV10CorredorId;
            n73NDCorredorId = false;
            A130NDDeudorId = AV13itemSDTPlanPagoCorredor.gxTpr_Deudorid;
            n130NDDeudorId = false;
            A131NDPreguntaFacturarA = AV13itemSDTPlanPagoCorredor.gxTpr_Preguntafacturara;
            n131NDPreguntaFacturarA = false;
            A153NDPolizaParticipacion = AV13itemSDTPlanPagoCorredor.gxTpr_Polizaparticipacion;
            n153NDPolizaParticipacion = false;
            A154NDPolizaParticipacionDes = AV13itemSDTPlanPagoCorredor.gxTpr_Polizaparticipaciondes;
            n154NDPolizaParticipacionDes = false;
            A159NDPolizaReaseguroFacultativo = AV13itemSDTPlanPagoCorredor.gxTpr_Polizareasegurofacultativo;
            n159NDPolizaReaseguroFacultativo = false;
            // The timestamp is read per item, so rows inserted in one call can carry slightly
            // different times.
            A72NDConsultaFechaHora = DateTimeUtil.Now( context);
            n72NDConsultaFechaHora = false;
            /* Using cursor P001X2 */
            pr_default.execute(0, new Object[] {n63NDSesion, A63NDSesion, n64NDPlanPagoId, A64NDPlanPagoId, n65NDPlanPagoDocumentadoFolio, A65NDPlanPagoDocumentadoFolio, n69NDContratanteNombreCompleto, A69NDContratanteNombreCompleto, n70NDPlanPagoMonto, A70NDPlanPagoMonto, n72NDConsultaFechaHora, A72NDConsultaFechaHora, n73NDCorredorId, A73NDCorredorId, n80NDPlanPagoCantidadCuotas, A80NDPlanPagoCantidadCuotas, n81NDPlanPagoFecha, A81NDPlanPagoFecha, n82NDPlanPagoDiaVencimientoMes, A82NDPlanPagoDiaVencimientoMes, n83NDPlanPagoPrimerVencimiento, A83NDPlanPagoPrimerVencimiento, n84NDFormaPagoPlanCodigo, A84NDFormaPagoPlanCodigo, n85NDFormaPagoPlanDescripcion, A85NDFormaPagoPlanDescripcion, n86NDPlanPagoTasaInteres, A86NDPlanPagoTasaInteres, n87NDPlanPagoInteresTotal, A87NDPlanPagoInteresTotal, n88NDPlanPagoMontoFinal, A88NDPlanPagoMontoFinal, n89NDMonedaPlanPagoCodigo, A89NDMonedaPlanPagoCodigo, n90NDMonedaPlanPagoDescripcion, A90NDMonedaPlanPagoDescripcion, n91NDPlanPagoDocumentado, A91NDPlanPagoDocumentado, n92NDPlanPagoFolio, A92NDPlanPagoFolio, n93NDPlanPagoVigenciaDesde, A93NDPlanPagoVigenciaDesde, n94NDPlanPagoVigenciaHasta, A94NDPlanPagoVigenciaHasta, n95NDContratanteCodIdentificador, A95NDContratanteCodIdentificador, n66NDPolizaNumero, A66NDPolizaNumero, n67NDPolizaEndosoNumeros, A67NDPolizaEndosoNumeros, n97NDPlanPagoMontoCLP, A97NDPlanPagoMontoCLP, n129NDPlanPagoFechaEmision, A129NDPlanPagoFechaEmision, n130NDDeudorId, A130NDDeudorId, n131NDPreguntaFacturarA, A131NDPreguntaFacturarA, n153NDPolizaParticipacion, A153NDPolizaParticipacion, n154NDPolizaParticipacionDes, A154NDPolizaParticipacionDes, n159NDPolizaReaseguroFacultativo, A159NDPolizaReaseguroFacultativo});
            // The insert's RETURNING key is written by the Default helper's getResults into the
            // one-element buffer, and it is read right after execute because the next iteration
            // overwrites it.
            A62PCPolizaNDId = P001X2_A62PCPolizaNDId[0];
            // Closing cursor 0 before the next iteration lets the same cursor run again for the
            // following item.
            pr_default.close(0);
            // Marks PCPolizaND as updated in the Default store's smart cache provider after every
            // insert.
            dsDefault.SmartCacheProvider.SetUpdated("PCPolizaND");
            // Status 1 from cursor 0 sets Gx_err to 1 and loads the GXM_noupdate message; the loop
            // continues either way, so after the loop only the last item's outcome remains in
            // Gx_err and Gx_emsg.
            if ( (pr_default.getStatus(0) == 1) )
            {
               context.Gx_err = 1;
               Gx_emsg = context.GetMessage( "GXM_noupdate", "");
            }
            else
            {
               context.Gx_err = 0;
               Gx_emsg = "";
            }
            AV16ItemIndex = AV16ItemIndex+1;
         }
         // One commit covers all inserts of the call; if an exception is thrown mid-loop, the
         // earlier inserts are not committed by this code.
         context.CommitDataStores( "prcagregarpolizasnd", pr_default);
         // cleanup ends the run here, so an instance is used for one execution.
         cleanup();
      }

      /// <summary>
      /// Connections are closed only when this instance created its own context; a context shared
      /// with the caller stays open.
      /// </summary>
      public override void cleanup( )
      {
         CloseOpenCursors();
         if ( IsMain )
         {
            context.CloseConnections();
         }
         exitApplication();
      }

      protected void CloseOpenCursors( )
      {
      }

      /// <summary>
      /// Resets the column fields to empty strings and DateTime.MinValue and takes the session from
      /// the context. It also builds the three providers, which the loop needs before its first
      /// insert.
      /// </summary>
      public override void initialize( )
      {
         AV13itemSDTPlanPagoCorredor = new SdtSdtPlanPagoCorredor_SdtPlanPagoCorredorItem(context);
         A63NDSesion = "";
         AV11WebSession = context.GetSession();
         A81NDPlanPagoFecha = DateTime.MinValue;
         A83NDPlanPagoPrimerVencimiento = DateTime.MinValue;
         A84NDFormaPagoPlanCodigo = "";
         A85NDFormaPagoPlanDescripcion = "";
         A89NDMonedaPlanPagoCodigo = "";
         A90NDMonedaPlanPagoDescripcion = "";
         A65NDPlanPagoDocumentadoFolio = "";
         A92NDPlanPagoFolio = "";
         A93NDPlanPagoVigenciaDesde = DateTime.MinValue;
         A94NDPlanPagoVigenciaHasta = DateTime.MinValue;
         A95NDContratanteCodIdentificador = "";
         A69NDContratanteNombreCompleto = "";
         A66NDPolizaNumero = "";
         A129NDPlanPagoFechaEmision = DateTime.MinValue;
         A153NDPolizaParticipacion = "";
         A154NDPolizaParticipacionDes = "";
         A72NDConsultaFechaHora = DateTime.MinValue;
         // One-element array shared with the Default provider; getResults writes the generated key
         // into slot 0.
         P001X2_A62PCPolizaNDId = new long[1] ;
         Gx_emsg = "";
         pr_sc3 = new DataStoreProvider(context, new prcagregarpolizasnd__sc3(),
            new Object[][] {
            }
         );
         pr_sof = new DataStoreProvider(context, new prcagregarpolizasnd__sof(),
            new Object[][] {
            }
         );
         // The buffer list has one entry per cursor, so entry 0 hands P001X2_A62PCPolizaNDId to
         // cursor 0 as its result buffer.
         pr_default = new DataStoreProvider(context, new prcagregarpolizasnd__default(),
            new Object[][] {
                new Object[] {
               P001X2_A62PCPolizaNDId
               }
            }
         );
         /* GeneXus formulas. */
         context.Gx_err = 0;
      }

      private short A80NDPlanPagoCantidadCuotas ;
      private short A82NDPlanPagoDiaVencimientoMes ;
      private short A67NDPolizaEndosoNumeros ;
      /// <summary>
      /// 1-based position in the input collection, advanced once per inserted item.
      /// </summary>
      private int AV16ItemIndex ;
      private long AV10CorredorId ;
      private long A64NDPlanPagoId ;
      private long A73NDCorredorId ;
      private long A130NDDeudorId ;
      /// <summary>
      /// Key returned by the most recent insert; it is replaced on every iteration.
      /// </summary>
      private long A62PCPolizaNDId ;
      private decimal A70NDPlanPagoMonto ;
      private decimal A86NDPlanPagoTasaInteres ;
      private decimal A87NDPlanPagoInteresTotal ;
      private decimal A88NDPlanPagoMontoFinal ;
      private decimal A97NDPlanPagoMontoCLP ;
      private String A153NDPolizaParticipacion ;
      private String Gx_emsg ;
      private DateTime A72NDConsultaFechaHora ;
      private DateTime A81NDPlanPagoFecha ;
      private DateTime A83NDPlanPagoPrimerVencimiento ;
      private DateTime A93NDPlanPagoVigenciaDesde ;
      private DateTime A94NDPlanPagoVigenciaHasta ;
      private DateTime A129NDPlanPagoFechaEmision ;
      /// <summary>
      /// Each n-prefixed flag pairs with the A-prefixed field of the same name and is sent just
      /// before it in the parameter array.
      /// </summary>
      private bool n63NDSesion ;
      private bool n64NDPlanPagoId ;
      private bool n80NDPlanPagoCantidadCuotas ;
      private bool n81NDPlanPagoFecha ;
      private bool n82NDPlanPagoDiaVencimientoMes ;
      private bool n83NDPlanPagoPrimerVencimiento ;
      private bool n84NDFormaPagoPlanCodigo ;
      private bool n85NDFormaPagoPlanDescripcion ;
      private bool n70NDPlanPagoMonto ;
      private bool n86NDPlanPagoTasaInteres ;
      private bool n87NDPlanPagoInteresTotal ;
      private bool n88NDPlanPagoMontoFinal ;
      private bool n89NDMonedaPlanPagoCodigo ;
      private bool n90NDMonedaPlanPagoDescripcion ;
      private bool A91NDPlanPagoDocumentado ;
      private bool n91NDPlanPagoDocumentado ;
      private bool n65NDPlanPagoDocumentadoFolio ;
      private bool n92NDPlanPagoFolio ;
      private bool n93NDPlanPagoVigenciaDesde ;
      private bool n94NDPlanPagoVigenciaHasta ;
      private bool n95NDContratanteCodIdentificador ;
      private bool n69NDContratanteNombreCompleto ;
      private bool n66NDPolizaNumero ;
      private bool n67NDPolizaEndosoNumeros ;
      private bool n97NDPlanPagoMontoCLP ;
      private bool n129NDPlanPagoFechaEmision ;
      private bool n73NDCorredorId ;
      private bool n130NDDeudorId ;
      private bool A131NDPreguntaFacturarA ;
      private bool n131NDPreguntaFacturarA ;
      private bool n153NDPolizaParticipacion ;
      private bool n154NDPolizaParticipacionDes ;
      private bool A159NDPolizaReaseguroFacultativo ;
      private bool n159NDPolizaReaseguroFacultativo ;
      private bool n72NDConsultaFechaHora ;
      private String A63NDSesion ;
      private String A84NDFormaPagoPlanCodigo ;
      private String A85NDFormaPagoPlanDescripcion ;
      private String A89NDMonedaPlanPagoCodigo ;
      private String A90NDMonedaPlanPagoDescripcion ;
      private String A65NDPlanPagoDocumentadoFolio ;
      private String A92NDPlanPagoFolio ;
      private String A95NDContratanteCodIdentificador ;
      private String A69NDContratanteNombreCompleto ;
      private String A66NDPolizaNumero ;
      private String A154NDPolizaParticipacionDes ;
      private IDataStoreProvider pr_default ;
      /// <summary>
      /// Result buffer reached through the Default provider, so its length of one matches the
      /// single value read in getResults.
      /// </summary>
      private long[] P001X2_A62PCPolizaNDId ;
      private IDataStoreProvider pr_sc3 ;
      private IDataStoreProvider pr_sof ;
      private IGxDataStore dsSC3 ;
      private IGxDataStore dsSOF ;
      private IGxDataStore dsDefault ;
      private IGxSession AV11WebSession ;
      private GXBaseCollection<SdtSdtPlanPagoCorredor_SdtPlanPagoCorredorItem> AV12SDTPlanPagoCorredor ;
      private SdtSdtPlanPagoCorredor_SdtPlanPagoCorredorItem AV13itemSDTPlanPagoCorredor ;
   }

   /// <summary>
   /// Supplies the SC3 store with no cursors, so getCursors returns an empty array and getResults
   /// and setParameters do nothing.
   /// </summary>
   public class prcagregarpolizasnd__sc3 : DataStoreHelperBase, IDataStoreHelper
   {
      public ICursor[] getCursors( )
      {
         cursorDefinitions();
         return new Cursor[] {
          };
      }

      private void cursorDefinitions( )
      {
         // def is static, so the definitions are built on the first call and then reused by every
         // instance.
         if ( def == null )
         {
            def = new CursorDef[] {
            };
         }
      }

      public void getResults( int cursor ,
                              IFieldGetter rslt ,
                              Object[] buf )
      {
      }

      public void setParameters( int cursor ,
                                 IFieldSetter stmt ,
                                 Object[] parms )
      {
      }

      public String getDataStoreName( )
      {
         return "SC3";
      }

      private static CursorDef[] def;
   }

   /// <summary>
   /// Same empty helper as for SC3, bound to the SOF store by the name it returns.
   /// </summary>
   public class prcagregarpolizasnd__sof : DataStoreHelperBase, IDataStoreHelper
   {
      public ICursor[] getCursors( )
      {
         cursorDefinitions();
         return new Cursor[] {
          };
      }

      private void cursorDefinitions( )
      {
         if ( def == null )
         {
            def = new CursorDef[] {
            };
         }
      }

      public void getResults( int cursor ,
                              IFieldGetter rslt ,
                              Object[] buf )
      {
      }

      public void setParameters( int cursor ,
                                 IFieldSetter stmt ,
                                 Object[] parms )
      {
      }

      public String getDataStoreName( )
      {
         return "SOF";
      }

      private static CursorDef[] def;
   }

   /// <summary>
   /// Helper for the Default store; cursor 0 inserts one PCPolizaND row and returns its key.
   /// </summary>
   public class prcagregarpolizasnd__default : DataStoreHelperBase, IDataStoreHelper
   {
      /// <summary>
      /// Cursor 0 wraps def[0], which is the index that executePrivate passes to execute, close and
      /// getStatus.
      /// </summary>
      public ICursor[] getCursors( )
      {
         cursorDefinitions();
         return new Cursor[] {
          new Cursor(def[0])
          };
      }

      private void cursorDefinitions( )
      {
         if ( def == null )
         {
            // The 32 columns are listed in the same order as the flag and value pairs in
            // executePrivate's parameter array. The statement uses positional $n placeholders and
            // returns the generated PCPolizaNDId as its single result column.
            def = new CursorDef[] {
                new CursorDef("P001X2", "INSERT INTO PCPolizaND(NDSesion, NDPlanPagoId, NDPlanPagoDocumentadoFolio, NDContratanteNombreCompleto, NDPlanPagoMonto, NDConsultaFechaHora, NDCorredorId, NDPlanPagoCantidadCuotas, NDPlanPagoFecha, NDPlanPagoDiaVencimientoMes, NDPlanPagoPrimerVencimiento, NDFormaPagoPlanCodigo, NDFormaPagoPlanDescripcion, NDPlanPagoTasaInteres, NDPlanPagoInteresTotal, NDPlanPagoMontoFinal, NDMonedaPlanPagoCodigo, NDMonedaPlanPagoDescripcion, NDPlanPagoDocumentado, NDPlanPagoFolio, NDPlanPagoVigenciaDesde, NDPlanPagoVigenciaHasta, NDContratanteCodIdentificador, NDPolizaNumero, NDPolizaEndosoNumeros, NDPlanPagoMontoCLP, NDPlanPagoFechaEmision, NDDeudorId, NDPreguntaFacturarA, NDPolizaParticipacion, NDPolizaParticipacionDes, NDPolizaReaseguroFacultativo) VALUES($1, $2, $3, $4, $5, $6, $7, $8, $9, $10, $11, $12, $13, $14, $15, $16, $17, $18, $19, $20, $21, $22, $23, $24, $25, $26, $27, $28, $29, $30, $31, $32) RETURNING PCPolizaNDId")
            };
         }
      }

      public void getResults( int cursor ,
                              IFieldGetter rslt ,
                              Object[] buf )
      {
         // Only cursor 0 exists; it copies column 1 of the returned row into slot 0 of the long
         // array registered in initialize.
         switch ( cursor )
         {
               case 0 :
                  ((long[]) buf[0])[0] = rslt.getLong(1) ;
                  return;
         }
      }

      // The parameters come in pairs, a null flag and then the value, one pair a column.
      public void setParameters( int cursor ,
                                 IFieldSetter stmt ,
                                 Object[] parms )
      {
         switch ( cursor )
         {
               case 0 :
                  // The insert array holds 64 entries, so the loop runs 32 times; for example i =
                  // 0 takes the flag at parms[0] and the session id at parms[1] and binds $1,
                  // NDSesion, and i = 31 binds $32 from parms[62] and parms[63].
                  for ( int i = 0 ; i < parms.Length / 2 ; i++ )
                  {
                     // A true flag sends null in place of the value; a false flag sends the value.
                     stmt.SetParameter(i + 1, (bool)parms[2 * i] ? null : parms[2 * i + 1]);
                  }
                  return;
         }
      }

      /// <summary>
      /// This name must match the one that the procedure's constructors pass to GetDataStore for
      /// the Default store.
      /// </summary>
      public String getDataStoreName( )
      {
         return "Default";
      }

      private static CursorDef[] def;
   }

}
