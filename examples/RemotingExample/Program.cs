using System;
using System.IO;
using System.Runtime.Remoting;

namespace RemotingExample
{
	/// <summary>
	/// The remote object: it upper-cases the text that it is given.
	/// </summary>
	public class Upper : MarshalByRefObject
	{
		public string Call( string text )
		{
			return text.ToUpper();
		}
	}

	public class Program
	{
		public static void Main( string[] args )
		{
			RemotingConfiguration.Configure( Path.Combine( AppDomain.CurrentDomain.BaseDirectory, args[ 0 ] + ".config" ), false );
			if( args[ 0 ] == "server" )
			{
				Console.WriteLine( "Serving; press Enter to stop." );
				Console.ReadLine();
			}
			else
			{
				Console.WriteLine( new Upper().Call( args[ 1 ] ) );
			}
		}
	}
}
