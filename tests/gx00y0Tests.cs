/*
 * Checks gx00y0_run.run against an in-memory SQLite table built from the schema script plus six
 * fixed rows, with company 1 and date 2024-01-05 as inputs. Each test reads the printed text,
 * where the list lines come first and the count line comes last.
 */
using System;
using System.IO;
using Microsoft.Data.Sqlite;
using Xunit;

namespace GeneXus.Programs {
	public class gx00y0Tests {
		// Runs the prompt's list cursor, then its count, on the table made from src/ResumenPendiente.sql.
		private static String run( int listCursor , short generar , short secuencia )
		{
			using SqliteConnection connection = new SqliteConnection("Data Source=:memory:");
			connection.Open();
			SqliteCommand cmd = connection.CreateCommand();
			// Of these six rows, (1,'2024-01-04') and (2,'2024-01-01') fall before the date and
			// (0,'2024-02-01') is below the company, so three rows are expected.
			cmd.CommandText = File.ReadAllText("ResumenPendiente.sql") + "INSERT INTO ResumenPendiente VALUES (2,'2024-01-10',3,5), (1,'2024-01-04',3,3), (1,'2024-01-20',1,2), (0,'2024-02-01',3,3), (1,'2024-01-05',2,1), (2,'2024-01-01',2,4);";
			cmd.ExecuteNonQuery();
			StringWriter output = new StringWriter();
			gx00y0_run.run(connection, listCursor, 1, new DateTime(2024, 1, 5), generar, secuencia, output);
			// WriteLine ends lines with the platform newline, so removing carriage returns lets
			// the expected strings use \n everywhere.
			return output.ToString().Replace("\r", "");
		}

		[Theory]
		[InlineData(0)]
		[InlineData(1)]
		public void ListsRowsFromCompanyAndDateOrderedByCompanyThenDate( int listCursor )
		{
			// StartsWith is used because the count line follows the list; cursors 0 and 1 must
			// give the same rows in the same order.
			Assert.StartsWith("1 2024-01-05 2 1\n1 2024-01-20 1 2\n2 2024-01-10 3 5\n", run(listCursor, 0, 0));
		}

		[Fact]
		public void CountsRowsFromCompanyAndDate( )
		{
			// The leading \n checks that the count sits on its own line after the listed rows.
			Assert.EndsWith("\n3 rows\n", run(0, 0, 0));
		}

		// A filter of 0 drops its condition and its parameter, which shifts the later one.
		[Theory]
		[InlineData(2, 0, "1 2024-01-05 2 1\n2 2024-01-10 3 5\n2 rows\n")]
		[InlineData(0, 2, "1 2024-01-20 1 2\n2 2024-01-10 3 5\n2 rows\n")]
		[InlineData(2, 2, "2 2024-01-10 3 5\n1 rows\n")]
		public void GenerarAndSecuenciaFilterListAndCount( short generar , short secuencia , String expected )
		{
			// With generar 2, the row whose third value is 1 drops out. With secuencia 2, the row
			// whose fourth value is 1 drops out. Both together leave only (2,'2024-01-10',3,5).
			Assert.Equal(expected, run(0, generar, secuencia));
		}
	}
}
