/*
 * Runs the gx00y0 prompt's queries against a SQLite database. Main checks and parses five
 * command-line arguments, opens the connection and passes control to run. run prints the matching
 * rows from a list cursor, then prints the count from cursor 2, using the same constraints and
 * parameter values for both.
 */
using System;
using System.Data.Common;
using System.Globalization;
using System.IO;
using Microsoft.Data.Sqlite;
using GeneXus.Data.NTier.ADO;

namespace GeneXus.Programs {
	// Does the runtime's part for the prompt gx00y0: lists, then counts, the ResumenPendiente rows.
	public class gx00y0_run {
		public static int Main( String[] args )
		{
			// Any other argument count prints the usage line and exits with code 2. A malformed
			// number, or a date not in yyyy-MM-dd form, makes Parse or ParseExact throw instead.
			if ( args.Length != 5 )
			{
				Console.Error.WriteLine("usage: DATABASE EMPRESAID FECHA GENERAR SECUENCIA");
				return 2;
			}
			using SqliteConnection connection = new SqliteConnection("Data Source=" + args[0]);
			connection.Open();
			// Main always uses list cursor 0.
			run(connection, 0, long.Parse(args[1]), DateTime.ParseExact(args[2], "yyyy-MM-dd", CultureInfo.InvariantCulture), short.Parse(args[3]), short.Parse(args[4]), Console.Out);
			return 0;
		}

		public static void run( DbConnection connection ,
								int listCursor ,
								long empresaId ,
								DateTime fecha ,
								short generar ,
								short secuencia ,
								TextWriter output )
		{
			DataStoreRunner runner = new DataStoreRunner(connection, new gx00y0__default());
			// The dynConstraints go to the helper's getDynamicStatement, which chooses the SQL
			// text, and values are the parameters bound to it; generar and secuencia appear in
			// both.
			Object[] dynConstraints = new Object[] { generar, secuencia, (short)0, (short)0, empresaId, fecha };
			Object[] values = new Object[] { empresaId, fecha, generar, secuencia };
			foreach ( Object[] buf in runner.execute(listCursor, dynConstraints, values, new Object[] { new short[1], new short[1], new DateTime[1], new long[1] }) )
			{
				// Fields print in reverse buffer order, so a long 1, a date of 2024-01-05 and
				// shorts 2 and 1 give "1 2024-01-05 2 1".
				output.WriteLine(((long[]) buf[3])[0] + " " + ((DateTime[]) buf[2])[0].ToString("yyyy-MM-dd", CultureInfo.InvariantCulture) + " " + ((short[]) buf[1])[0] + " " + ((short[]) buf[0])[0]);
			}
			foreach ( Object[] buf in runner.execute(2, dynConstraints, values, new Object[] { new int[1] }) )
			{
				output.WriteLine(((int[]) buf[0])[0] + " rows");
			}
		}
	}
}
