using System.Reflection;
using System.Resources;
using Xunit;

public class DataAccessStudioTests
{
	[Fact]
	public void DataAccessStudioCarriesBuilderHelpersStamp()
	{
		// These literals mirror the BuilderHelper constants behind the assembly attributes. Change
		// both together or this test fails.
		Assembly assembly = Assembly.Load( "DataAccessStudio" );
		Assert.Equal( "5.4.1.5", assembly.GetName().Version.ToString() );
		Assert.Equal( "CalbeTix, Inc.", assembly.GetCustomAttribute<AssemblyCompanyAttribute>().Company );
		Assert.Equal( "Data Access Studio", assembly.GetCustomAttribute<AssemblyProductAttribute>().Product );
		Assert.Equal( "Copyright (c) 2003-2011. CalbeTix, Inc. All Rights Reserved.", assembly.GetCustomAttribute<AssemblyCopyrightAttribute>().Copyright );
		Assert.Equal( "Data Access Studio", assembly.GetCustomAttribute<AssemblyTrademarkAttribute>().Trademark );
		// The neutral culture is read back by name, so any change to that constant must be matched
		// here.
		Assert.Equal( "en-US", assembly.GetCustomAttribute<NeutralResourcesLanguageAttribute>().CultureName );
	}
}
