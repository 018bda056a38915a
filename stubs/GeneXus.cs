// Stand-in for the GeneXus .NET runtime, written from what src/ calls: the types that a
// generated data store helper is written against. The runtime itself loads and calls the helper.
using System;

namespace GeneXus.Utils { }
namespace GeneXus.Metadata { }

namespace GeneXus.Application {
	public interface IGxContext { }
}

namespace GeneXus.Data {
	public interface IFieldGetter
	{
		short getShort( int id ) ;
		int getInt( int id ) ;
		long getLong( int id ) ;
		DateTime getGXDate( int id ) ;
	}

	public interface IFieldSetter
	{
		void SetParameter( int id , short parm ) ;
		void SetParameter( int id , long parm ) ;
		void SetParameter( int id , DateTime parm ) ;
	}
}

namespace GeneXus.Data.NTier {
	using GeneXus.Application;

	public enum GxErrorMask { GX_NOMASK = 1, GX_MASKLOOPLOCK = 2 }

	public interface IDataStoreHelper
	{
		ICursor[] getCursors( ) ;
		Object[] getDynamicStatement( int cursor , IGxContext context , Object[] dynConstraints ) ;
		void getResults( int cursor , IFieldGetter rslt , Object[] buf ) ;
		void setParameters( int cursor , IFieldSetter stmt , Object[] parms ) ;
	}

	public abstract class DataStoreHelperBase
	{
		public virtual Object[] getDynamicStatement( int cursor , IGxContext context , Object[] dynConstraints )
		{
			return null ;
		}
	}

	public class CursorDef
	{
		public Object[] ParameterDefinitions ;

		public CursorDef( String name , String statement , bool option1 , GxErrorMask errorMask , bool option2 , IDataStoreHelper helper , Object[] parameterDefinitions , int fetchSize , int option3 , bool option4 , bool option5 )
		{
			ParameterDefinitions = parameterDefinitions ;
		}
	}

	public interface ICursor
	{
		CursorDef Def { get; }
	}

	public class Cursor : ICursor
	{
		public CursorDef Def { get; }

		public Cursor( CursorDef def )
		{
			Def = def ;
		}
	}

	public class ForEachCursor : Cursor
	{
		public ForEachCursor( CursorDef def ) : base(def)
		{
		}
	}
}
