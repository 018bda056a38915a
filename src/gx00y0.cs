/*
 * Builds and runs three SQL Server queries on the ResumenPendiente table. Each query has inclusive
 * lower bounds on EmpresaId and ResumenPendienteFecha, plus optional bounds on
 * ResumenPendienteGenerar and ResumenPendienteSecuencia that are added only when their filter
 * value is nonzero. getDynamicStatement picks a conditional_ builder by cursor number, and the
 * builder returns the SQL text with a four-entry flag array marking which optional clauses were
 * left out. setParameters reads flags of that same shape from its parms array and binds only the
 * parameters whose placeholders exist, numbering them consecutively. getResults copies each
 * fetched row into the caller's one-element buffers.
 */
using System;
using System.Data;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Utils;
using GeneXus.Metadata;
using GeneXus.Application;

namespace GeneXus.Programs {
	/// <summary>
	/// Cursors 0 and 1 return matching rows ordered by EmpresaId then ResumenPendienteFecha; cursor
	/// 2 returns only the count of matching rows.
	/// </summary>
	public class gx00y0__default : DataStoreHelperBase, IDataStoreHelper {
		/// <summary>
		/// Static, so every instance shares it; cursorDefinitions fills it once and it is indexed
		/// by cursor number.
		/// </summary>
		private static CursorDef[] def ;
		/// <summary>
		/// Returns {sql, filterFlags}. A zero Generar or Secuencia filter leaves that column
		/// unfiltered, so zero cannot be used as a filter value for either column.
		/// </summary>
		protected  object[] conditional_H003D2( IGxContext context ,
											    short AV8cResumenPendienteGenerar ,
											    short AV9cResumenPendienteSecuencia ,
											    short A213ResumenPendienteGenerar ,
											    short A214ResumenPendienteSecuencia ,
											    long AV6cEmpresaId ,
											    DateTime AV7cResumenPendienteFecha )
		{
			// Entry i is 1 when the i-th declared parameter (EmpresaId, Fecha, Generar, Secuencia)
			// has no placeholder in the SQL; entries 0 and 1 always stay 0 because those
			// predicates are always present.
			short[] filterFlags ;
			filterFlags = new short[4] ;
			String scmdbuf = "" ;
			String sqlQueryString ;
			sqlQueryString = "SELECT [ResumenPendienteSecuencia], [ResumenPendienteGenerar], [ResumenPendienteFecha], [EmpresaId]";
			sqlQueryString = sqlQueryString + " FROM [ResumenPendiente] WITH (NOLOCK)";
			sqlQueryString = sqlQueryString + " WHERE ([EmpresaId] >= @AV6cEmpresaId and [ResumenPendienteFecha] >= @AV7cResumenPendienteFecha)";
			// Example: Generar 0 and Secuencia 5 add only the Secuencia clause, giving flags
			// {0,0,1,0}.
			if ( ! ( (0==AV8cResumenPendienteGenerar) ) )
			{
				scmdbuf += " and ([ResumenPendienteGenerar] >= @AV8cResumenPendienteGenerar)";
			}
			else
			{
				filterFlags[2] = 1;
			}
			if ( ! ( (0==AV9cResumenPendienteSecuencia) ) )
			{
				scmdbuf += " and ([ResumenPendienteSecuencia] >= @AV9cResumenPendienteSecuencia)";
			}
			else
			{
				filterFlags[3] = 1;
			}
			// The optional clauses follow the fixed WHERE in a set order, Generar before
			// Secuencia, which matches the bind order used in setParameters.
			sqlQueryString = sqlQueryString + scmdbuf;
			sqlQueryString = sqlQueryString + " ORDER BY [EmpresaId], [ResumenPendienteFecha]";
			return new Object[] { sqlQueryString ,filterFlags} ;
		}

		/// <summary>
		/// Produces the same SQL and flags as conditional_H003D2; this one serves cursor 1.
		/// </summary>
		protected  object[] conditional_H003D3( IGxContext context ,
											    short AV8cResumenPendienteGenerar ,
											    short AV9cResumenPendienteSecuencia ,
											    short A213ResumenPendienteGenerar ,
											    short A214ResumenPendienteSecuencia ,
											    long AV6cEmpresaId ,
											    DateTime AV7cResumenPendienteFecha )
		{
			short[] filterFlags ;
			filterFlags = new short[4] ;
			String scmdbuf = "" ;
			String sqlQueryString ;
			sqlQueryString = "SELECT [ResumenPendienteSecuencia], [ResumenPendienteGenerar], [ResumenPendienteFecha], [EmpresaId]";
			sqlQueryString = sqlQueryString + " FROM [ResumenPendiente] WITH (NOLOCK)";
			sqlQueryString = sqlQueryString + " WHERE ([EmpresaId] >= @AV6cEmpresaId and [ResumenPendienteFecha] >= @AV7cResumenPendienteFecha)";
			if ( ! ( (0==AV8cResumenPendienteGenerar) ) )
			{
				scmdbuf += " and ([ResumenPendienteGenerar] >= @AV8cResumenPendienteGenerar)";
			}
			else
			{
				filterFlags[2] = 1;
			}
			if ( ! ( (0==AV9cResumenPendienteSecuencia) ) )
			{
				scmdbuf += " and ([ResumenPendienteSecuencia] >= @AV9cResumenPendienteSecuencia)";
			}
			else
			{
				filterFlags[3] = 1;
			}
			sqlQueryString = sqlQueryString + scmdbuf;
			sqlQueryString = sqlQueryString + " ORDER BY [EmpresaId], [ResumenPendienteFecha]";
			return new Object[] { sqlQueryString ,filterFlags} ;
		}

		/// <summary>
		/// Counts rows under the same filters; there is no ORDER BY because only one aggregate row
		/// comes back.
		/// </summary>
		protected  object[] conditional_H003D4( IGxContext context ,
											    short AV8cResumenPendienteGenerar ,
											    short AV9cResumenPendienteSecuencia ,
											    short A213ResumenPendienteGenerar ,
											    short A214ResumenPendienteSecuencia ,
											    long AV6cEmpresaId ,
											    DateTime AV7cResumenPendienteFecha )
		{
			short[] filterFlags ;
			filterFlags = new short[4] ;
			String scmdbuf = "" ;
			String sqlQueryString ;
			sqlQueryString = "SELECT COUNT(*) FROM [ResumenPendiente] WITH (NOLOCK)";
			sqlQueryString = sqlQueryString + " WHERE ([EmpresaId] >= @AV6cEmpresaId and [ResumenPendienteFecha] >= @AV7cResumenPendienteFecha)";
			if ( ! ( (0==AV8cResumenPendienteGenerar) ) )
			{
				scmdbuf += " and ([ResumenPendienteGenerar] >= @AV8cResumenPendienteGenerar)";
			}
			else
			{
				filterFlags[2] = 1;
			}
			if ( ! ( (0==AV9cResumenPendienteSecuencia) ) )
			{
				scmdbuf += " and ([ResumenPendienteSecuencia] >= @AV9cResumenPendienteSecuencia)";
			}
			else
			{
				filterFlags[3] = 1;
			}
			sqlQueryString = sqlQueryString + scmdbuf;
			return new Object[] { sqlQueryString ,filterFlags} ;
		}

		/// <summary>
		/// Casts the six constraint values by position: two short filters, two shorts, the long
		/// EmpresaId bound and the DateTime date bound. A value of the wrong type at any position
		/// throws InvalidCastException.
		/// </summary>
		public override Object [] getDynamicStatement( int cursor ,
													   IGxContext context ,
													   Object [] dynConstraints )
		{
			switch ( cursor )
			{
					case 0 :
					return conditional_H003D2(context, (short)dynConstraints[0] , (short)dynConstraints[1] , (short)dynConstraints[2] , (short)dynConstraints[3] , (long)dynConstraints[4] , (DateTime)dynConstraints[5] );
					case 1 :
					return conditional_H003D3(context, (short)dynConstraints[0] , (short)dynConstraints[1] , (short)dynConstraints[2] , (short)dynConstraints[3] , (long)dynConstraints[4] , (DateTime)dynConstraints[5] );
					case 2 :
					return conditional_H003D4(context, (short)dynConstraints[0] , (short)dynConstraints[1] , (short)dynConstraints[2] , (short)dynConstraints[3] , (long)dynConstraints[4] , (DateTime)dynConstraints[5] );
			}
			// Cursor numbers other than 0, 1 and 2 go to the base implementation.
			return base.getDynamicStatement(cursor, context, dynConstraints);
		}

		/// <summary>
		/// Each array position must match the cursor number used in the switches of
		/// getDynamicStatement, getResults and setParameters.
		/// </summary>
		public ICursor[] getCursors( )
		{
			// def must exist before the cursors are wrapped, so its definitions are built first.
			cursorDefinitions();
			Cursor[] cursors = new Cursor[3];
			cursors[0] = new ForEachCursor(def[0]);
			cursors[1] = new ForEachCursor(def[1]);
			cursors[2] = new ForEachCursor(def[2]);
			return cursors;
		}

		private void cursorDefinitions( )
		{
			// Built on the first call only; later calls reuse the same definitions.
			if ( def == null )
			{
				 Object[] prmH003D2;
				 // Each entry holds name, SQL type, size and scale, listed in the placeholder
				 // order that the flags in setParameters refer to. EmpresaId is declared
				 // Decimal(18) but is bound from a long.
				 prmH003D2 = new Object[] {
				new Object[] {"@AV6cEmpresaId",SqlDbType.Decimal,18,0} ,
				new Object[] {"@AV7cResumenPendienteFecha",SqlDbType.DateTime,8,0} ,
				new Object[] {"@AV8cResumenPendienteGenerar",SqlDbType.SmallInt,4,0} ,
				new Object[] {"@AV9cResumenPendienteSecuencia",SqlDbType.SmallInt,4,0}
				} ;
				 Object[] prmH003D3;
				 prmH003D3 = new Object[] {
				new Object[] {"@AV6cEmpresaId",SqlDbType.Decimal,18,0} ,
				new Object[] {"@AV7cResumenPendienteFecha",SqlDbType.DateTime,8,0} ,
				new Object[] {"@AV8cResumenPendienteGenerar",SqlDbType.SmallInt,4,0} ,
				new Object[] {"@AV9cResumenPendienteSecuencia",SqlDbType.SmallInt,4,0}
				} ;
				 Object[] prmH003D4;
				 prmH003D4 = new Object[] {
				new Object[] {"@AV6cEmpresaId",SqlDbType.Decimal,18,0} ,
				new Object[] {"@AV7cResumenPendienteFecha",SqlDbType.DateTime,8,0} ,
				new Object[] {"@AV8cResumenPendienteGenerar",SqlDbType.SmallInt,4,0} ,
				new Object[] {"@AV9cResumenPendienteSecuencia",SqlDbType.SmallInt,4,0}
				} ;
				 // The three definitions share the same parameter layout and error mask.
				 def= new CursorDef[] {
					new CursorDef("H003D2", "scmdbuf", false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmH003D2, 11,0,false,false )
					,new CursorDef("H003D3", "scmdbuf", false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmH003D3, 11,0,false,false )
					,new CursorDef("H003D4", "scmdbuf", false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmH003D4, 1,0,false,false )
				};
			}
		}

		/// <summary>
		/// Column positions are 1-based and follow the SELECT list order; each buf entry is a
		/// one-element array that the caller reads after the fetch.
		/// </summary>
		public void getResults( int cursor ,
								IFieldGetter rslt ,
								Object[] buf )
		{
			switch ( cursor )
			{
					// Order matches the SELECT list: Secuencia, Generar, Fecha, EmpresaId.
					case 0 :
					((short[]) buf[0])[0] = rslt.getShort(1);
					((short[]) buf[1])[0] = rslt.getShort(2);
					((DateTime[]) buf[2])[0] = rslt.getGXDate(3);
					((long[]) buf[3])[0] = rslt.getLong(4);
					return;
					case 1 :
					((short[]) buf[0])[0] = rslt.getShort(1);
					((short[]) buf[1])[0] = rslt.getShort(2);
					((DateTime[]) buf[2])[0] = rslt.getGXDate(3);
					((long[]) buf[3])[0] = rslt.getLong(4);
					return;
					// The COUNT(*) result is read as an int into buf[0].
					case 2 :
					((int[]) buf[0])[0] = rslt.getInt(1);
					return;
			}
		}

		/// <summary>
		/// parms[0..3] are flags in which 0 means the matching placeholder exists in the SQL;
		/// parms[4..7] hold the EmpresaId, Fecha, Generar and Secuencia values in that order.
		/// </summary>
		public void setParameters( int cursor ,
									IFieldSetter stmt ,
									Object[] parms )
		{
			short sIdx;
			switch ( cursor )
			{
					case 0 :
					// sIdx counts only the parameters actually bound, so positions close up over
					// skipped ones. With flags {0,0,1,0}, EmpresaId binds at 1, Fecha at 2 and
					// Secuencia at 3.
					sIdx = 0;
					if ((short)parms[0] == 0)
					{
						sIdx = (short)(sIdx+1);
						stmt.SetParameter((int)(sIdx), (long)parms[4]);
					}
					if ((short)parms[1] == 0)
					{
						sIdx = (short)(sIdx+1);
						stmt.SetParameter((int)(sIdx), (DateTime)parms[5]);
					}
					if ((short)parms[2] == 0)
					{
						sIdx = (short)(sIdx+1);
						stmt.SetParameter((int)(sIdx), (short)parms[6]);
					}
					if ((short)parms[3] == 0)
					{
						sIdx = (short)(sIdx+1);
						stmt.SetParameter((int)(sIdx), (short)parms[7]);
					}
					return;
					// Binding matches cursor 0 because both cursors build identical SQL.
					case 1 :
					sIdx = 0;
					if ((short)parms[0] == 0)
					{
						sIdx = (short)(sIdx+1);
						stmt.SetParameter((int)(sIdx), (long)parms[4]);
					}
					if ((short)parms[1] == 0)
					{
						sIdx = (short)(sIdx+1);
						stmt.SetParameter((int)(sIdx), (DateTime)parms[5]);
					}
					if ((short)parms[2] == 0)
					{
						sIdx = (short)(sIdx+1);
						stmt.SetParameter((int)(sIdx), (short)parms[6]);
					}
					if ((short)parms[3] == 0)
					{
						sIdx = (short)(sIdx+1);
						stmt.SetParameter((int)(sIdx), (short)parms[7]);
					}
					return;
					// The count query uses the same placeholders in the same order, so binding is
					// the same as for cursors 0 and 1.
					case 2 :
					sIdx = 0;
					if ((short)parms[0] == 0)
					{
						sIdx = (short)(sIdx+1);
						stmt.SetParameter((int)(sIdx), (long)parms[4]);
					}
					if ((short)parms[1] == 0)
					{
						sIdx = (short)(sIdx+1);
						stmt.SetParameter((int)(sIdx), (DateTime)parms[5]);
					}
					if ((short)parms[2] == 0)
					{
						sIdx = (short)(sIdx+1);
						stmt.SetParameter((int)(sIdx), (short)parms[6]);
					}
					if ((short)parms[3] == 0)
					{
						sIdx = (short)(sIdx+1);
						stmt.SetParameter((int)(sIdx), (short)parms[7]);
					}
					return;
			}
		}

	}

}
