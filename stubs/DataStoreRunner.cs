// Stand-in for the GeneXus runtime's data store provider: runs one cursor of a data store
// helper over an ADO.NET connection (SQLite here, in place of SQL Server).
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Globalization;

namespace GeneXus.Data.NTier.ADO {
	public class DataStoreRunner
	{
		private readonly DbConnection connection ;
		private readonly IDataStoreHelper helper ;

		public DataStoreRunner( DbConnection connection , IDataStoreHelper helper )
		{
			this.connection = connection ;
			this.helper = helper ;
		}

		// Fills buf through getResults once a row and yields it.
		public IEnumerable<Object[]> execute( int cursor , Object[] dynConstraints , Object[] values , Object[] buf )
		{
			Object[] dynStatement = helper.getDynamicStatement(cursor, null, dynConstraints);
			short[] filterFlags = (short[]) dynStatement[1];
			Object[] parmDefs = helper.getCursors()[cursor].Def.ParameterDefinitions;
			using DbCommand cmd = connection.CreateCommand();
			// SQLite rejects the SQL Server table hint WITH (NOLOCK), so this runner strips it,
			// unlike SQL Server, which runs it.
			cmd.CommandText = ((String) dynStatement[0]).Replace(" WITH (NOLOCK)", "");
			Object[] parms = new Object[filterFlags.Length + values.Length];
			for ( int i = 0 ; i < filterFlags.Length ; i++ )
			{
				parms[i] = filterFlags[i];
				if ( filterFlags[i] == 0 )
				{
					DbParameter parm = cmd.CreateParameter();
					parm.ParameterName = (String) ((Object[]) parmDefs[i])[0];
					cmd.Parameters.Add(parm);
				}
			}
			values.CopyTo(parms, filterFlags.Length);
			helper.setParameters(cursor, new FieldSetter(cmd), parms);
			using DbDataReader reader = cmd.ExecuteReader();
			FieldGetter getter = new FieldGetter(reader);
			while ( reader.Read() )
			{
				helper.getResults(cursor, getter, buf);
				yield return buf;
			}
		}

		private class FieldSetter : IFieldSetter
		{
			private readonly DbCommand cmd ;

			public FieldSetter( DbCommand cmd )
			{
				this.cmd = cmd ;
			}

			public void SetParameter( int id , short parm ) { cmd.Parameters[id-1].Value = parm; }
			public void SetParameter( int id , long parm ) { cmd.Parameters[id-1].Value = parm; }
			// SQLite keeps dates as 'yyyy-MM-dd' text, the form that sorts and compares as the dates do.
			public void SetParameter( int id , DateTime parm ) { cmd.Parameters[id-1].Value = parm.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture); }
		}

		private class FieldGetter : IFieldGetter
		{
			private readonly DbDataReader reader ;

			public FieldGetter( DbDataReader reader )
			{
				this.reader = reader ;
			}

			public short getShort( int id ) { return reader.GetInt16(id-1); }
			public int getInt( int id ) { return reader.GetInt32(id-1); }
			public long getLong( int id ) { return reader.GetInt64(id-1); }
			public DateTime getGXDate( int id ) { return reader.GetDateTime(id-1); }
		}
	}
}
