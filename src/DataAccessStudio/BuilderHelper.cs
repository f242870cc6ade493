namespace DataAccessStudio
{
	/// <summary>
	/// Const values are compiled into each caller, so changing one needs those callers rebuilt.
	/// </summary>
	internal static class BuilderHelper
	{
		public const string VersionString = "5.4.1.5";
		public const string CompanyName = "CalbeTix, Inc.";
		public const string ProductName = "Data Access Studio";
		public const string CopyrightString = "Copyright (c) 2003-2011. CalbeTix, Inc. All Rights Reserved.";
		public const string TrademarkString = "Data Access Studio";
		public const string NeutralResourcesLanguageAttribute = "en-US";
	}
}
