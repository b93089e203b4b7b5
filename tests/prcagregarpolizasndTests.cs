/*
 * Runs prcagregarpolizasnd against the PostgreSQL database keyed "Default" in datastores.json,
 * then reads PCPolizaND through separate Npgsql connections to check what was written. Each test
 * finds its own rows by a random broker id or by its context's session id, so rows left by other
 * tests or earlier runs are not counted. Plans builds items from the Fields table, Context gives a
 * context with data stores loaded, Sql changes the schema for a test, and Rows reads rows back.
 * Tests that pass their own context close its connections before reading rows.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text.Json;
using System.Threading;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Utils;
using Npgsql;
using Xunit;

namespace GeneXus.Programs.Tests {
   public class prcagregarpolizasndTests
   {
      // A plan item's property, the column it is written to and the value the tests give it.
      static readonly Object[][] Fields = {
         new Object[] { "Planpagoid", "NDPlanPagoId", 101L },
         new Object[] { "Planpagocantidadcuotas", "NDPlanPagoCantidadCuotas", (short)12 },
         new Object[] { "Planpagofecha", "NDPlanPagoFecha", new DateTime(2026, 1, 2) },
         new Object[] { "Planpagodiavencimientomes", "NDPlanPagoDiaVencimientoMes", (short)5 },
         new Object[] { "Planpagoprimervencimiento", "NDPlanPagoPrimerVencimiento", new DateTime(2026, 2, 5) },
         new Object[] { "Formapagoplancodigo", "NDFormaPagoPlanCodigo", "FP" },
         new Object[] { "Formapagoplandescripcion", "NDFormaPagoPlanDescripcion", "Forma de pago" },
         new Object[] { "Planpagomonto", "NDPlanPagoMonto", 1000.50m },
         new Object[] { "Planpagotasainteres", "NDPlanPagoTasaInteres", 1.25m },
         new Object[] { "Planpagointerestotal", "NDPlanPagoInteresTotal", 12.5m },
         new Object[] { "Planpagomontofinal", "NDPlanPagoMontoFinal", 1013m },
         new Object[] { "Monedaplanpagocodigo", "NDMonedaPlanPagoCodigo", "UF" },
         new Object[] { "Monedaplanpagodescripcion", "NDMonedaPlanPagoDescripcion", "Unidad de fomento" },
         new Object[] { "Planpagodocumentado", "NDPlanPagoDocumentado", true },
         new Object[] { "Planpagodocumentadofolio", "NDPlanPagoDocumentadoFolio", "DF-9" },
         new Object[] { "Planpagofolio", "NDPlanPagoFolio", "F-8" },
         new Object[] { "Planpagovigenciadesde", "NDPlanPagoVigenciaDesde", new DateTime(2026, 3, 1) },
         new Object[] { "Planpagovigenciahasta", "NDPlanPagoVigenciaHasta", new DateTime(2027, 3, 1) },
         new Object[] { "Contratantecodidentificador", "NDContratanteCodIdentificador", "76123456-7" },
         new Object[] { "Contratantenombrecompleto", "NDContratanteNombreCompleto", "Ana Rojas" },
         new Object[] { "Polizaendosonumero", "NDPolizaEndosoNumeros", 3 },
         new Object[] { "Planpagomontoclp", "NDPlanPagoMontoCLP", 38000000m },
         new Object[] { "Polizafechaemision", "NDPlanPagoFechaEmision", new DateTime(2025, 12, 20) },
         new Object[] { "Deudorid", "NDDeudorId", 55L },
         new Object[] { "Preguntafacturara", "NDPreguntaFacturarA", false },
         new Object[] { "Polizaparticipacion", "NDPolizaParticipacion", "P" },
         new Object[] { "Polizaparticipaciondes", "NDPolizaParticipacionDes", "Participa" },
         new Object[] { "Polizareasegurofacultativo", "NDPolizaReaseguroFacultativo", true },
      };

      [Fact]
      public void OwnContextCommitsOneRowPerPlan( )
      {
         // A random broker id from 1 up stays clear of the fixed ids -1, -2 and 7 used by the
         // other tests.
         long corredor = Random.Shared.NextInt64(1, long.MaxValue);
         // With no context passed, the test expects both rows to be readable as soon as execute
         // returns, with no CloseConnections call.
         new prcagregarpolizasnd().execute(corredor, Plans("P-1", "P-2"));
         List<Dictionary<String, Object>> rows = Rows("NDCorredorId", corredor);
         Assert.Equal(2, rows.Count);
         Assert.Equal(new[] { "P-1", "P-2" }, new[] { rows[0]["NDPolizaNumero"], rows[1]["NDPolizaNumero"] });
         // Only the second row is checked field by field; comparing invariant text lets boxed
         // types differ, so (short)12 matches an integer column read back as 12, since both give
         // "12".
         foreach ( Object[] field in Fields )
         {
            Assert.Equal(Text(field[2]), Text(rows[1][(String)field[1]]));
         }
         // Both rows of one call must carry the same non-empty session.
         Assert.NotEqual("", rows[0]["NDSesion"]);
         Assert.Equal(rows[0]["NDSesion"], rows[1]["NDSesion"]);
      }

      [Fact]
      public void CallerContextWritesUnderItsSession( )
      {
         GxContext context = Context();
         long corredor = Random.Shared.NextInt64(1, long.MaxValue);
         new prcagregarpolizasnd(context).execute(corredor, Plans("C-1"));
         context.CloseConnections();
         // Assert.Single fails unless exactly one row has this broker id, and that row's session
         // must be the caller context's.
         Assert.Equal(context.GetSession().Id, Assert.Single(Rows("NDCorredorId", corredor))["NDSesion"]);
      }

      [Fact]
      public void SubmitWritesInTheBackgroundUnderTheCallersSession( )
      {
         GxContext context = Context();
         // Broker 7 is fixed, so rows are found by session instead; the loop polls up to 100 times
         // at 100 ms, about ten seconds, because the submitted write is expected to finish after
         // executeSubmit returns.
         new prcagregarpolizasnd(context).executeSubmit(7, Plans("S-1", "S-2"));
         for ( int i = 0 ; i < 100 && Rows("NDSesion", context.GetSession().Id).Count < 2 ; i++ )
         {
            Thread.Sleep(100);
         }
         Assert.Equal(2, Rows("NDSesion", context.GetSession().Id).Count);
      }

      [Fact]
      public void DuplicatesAreSkippedAndTheLastSetsGxErr( )
      {
         // The partial unique index covers only broker -1, so only this test hits duplicate keys;
         // because it includes NDSesion, rows from earlier runs, which have other sessions, never
         // collide, and IF NOT EXISTS lets reruns skip creating it.
         Sql("CREATE UNIQUE INDEX IF NOT EXISTS pcpolizand_test_duplicates ON PCPolizaND (NDSesion, NDPolizaNumero) WHERE NDCorredorId = -1");
         GxContext context = Context();
         // Traced for A, A, B, B: the second A and the second B are refused as duplicates, so the
         // test expects rows A and B only, with Gx_err left at 1.
         new prcagregarpolizasnd(context).execute(-1, Plans("A", "A", "B", "B"));
         context.CloseConnections();
         List<Dictionary<String, Object>> rows = Rows("NDSesion", context.GetSession().Id);
         Assert.Equal(new[] { "A", "B" }, rows.ConvertAll(row => row["NDPolizaNumero"]));
         Assert.Equal(1, context.Gx_err);
      }

      [Fact]
      public void OtherDatabaseErrorsThrowAndNothingIsCommitted( )
      {
         // The constraint is dropped and re-added so reruns succeed; it refuses only broker -2
         // with policy X, a check violation rather than a duplicate key, which the stub rethrows.
         Sql("ALTER TABLE PCPolizaND DROP CONSTRAINT IF EXISTS pcpolizand_test_refused; ALTER TABLE PCPolizaND ADD CONSTRAINT pcpolizand_test_refused CHECK (NDCorredorId <> -2 OR NDPolizaNumero <> 'X')");
         GxContext context = Context();
         Assert.Throws<PostgresException>(() => new prcagregarpolizasnd(context).execute(-2, Plans("W", "X")));
         context.CloseConnections();
         // W is inserted before X fails, so an empty result means W's row was not committed
         // either.
         Assert.Empty(Rows("NDSesion", context.GetSession().Id));
      }

      static GXBaseCollection<SdtSdtPlanPagoCorredor_SdtPlanPagoCorredorItem> Plans( params String[] polizas )
      {
         GXBaseCollection<SdtSdtPlanPagoCorredor_SdtPlanPagoCorredorItem> plans = new GXBaseCollection<SdtSdtPlanPagoCorredor_SdtPlanPagoCorredorItem>();
         foreach ( String poliza in polizas )
         {
            SdtSdtPlanPagoCorredor_SdtPlanPagoCorredorItem plan = new SdtSdtPlanPagoCorredor_SdtPlanPagoCorredorItem(null);
            foreach ( Object[] field in Fields )
            {
               // No conversion happens here, which is why Fields values carry exact types.
               plan.GetType().GetProperty("gxTpr_" + field[0]).SetValue(plan, field[2]);
            }
            // Set after the Fields loop, so each item gets its own policy number.
            plan.gxTpr_Polizanumero = poliza;
            plans.Add(plan);
         }
         return plans;
      }

      static GxContext Context( )
      {
         GxContext context = new GxContext();
         DataStoreUtil.LoadDataStores(context);
         return context;
      }

      static String Text( Object value )
      {
         // Invariant culture prints 1.25m as "1.25" whatever the machine's culture.
         return Convert.ToString(value, CultureInfo.InvariantCulture);
      }

      static NpgsqlConnection Open( )
      {
         String json = File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "datastores.json"));
         // Only the store keyed "Default" is read, the same file and key that LoadDataStores
         // loads.
         NpgsqlConnection connection = new NpgsqlConnection(JsonSerializer.Deserialize<Dictionary<String, String>>(json)["Default"]);
         connection.Open();
         return connection;
      }

      static void Sql( String sql )
      {
         using NpgsqlConnection connection = Open();
         new NpgsqlCommand(sql, connection).ExecuteNonQuery();
      }

      static List<Dictionary<String, Object>> Rows( String column , Object value )
      {
         using NpgsqlConnection connection = Open();
         // Ordering by PCPolizaNDId is what lets tests expect P-1 before P-2 and A before B.
         NpgsqlCommand command = new NpgsqlCommand("SELECT * FROM PCPolizaND WHERE " + column + " = $1 ORDER BY PCPolizaNDId", connection);
         command.Parameters.Add(new NpgsqlParameter { Value = value });
         List<Dictionary<String, Object>> rows = new List<Dictionary<String, Object>>();
         using NpgsqlDataReader reader = command.ExecuteReader();
         while ( reader.Read() )
         {
            // Keys ignore case because PostgreSQL folds unquoted column names to lower case, so
            // "NDPolizaNumero" still finds ndpolizanumero.
            Dictionary<String, Object> row = new Dictionary<String, Object>(StringComparer.OrdinalIgnoreCase);
            for ( int i = 0 ; i < reader.FieldCount ; i++ )
            {
               row[reader.GetName(i)] = reader.GetValue(i);
            }
            rows.Add(row);
         }
         return rows;
      }
   }
}
