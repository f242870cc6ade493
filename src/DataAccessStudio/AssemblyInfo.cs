using System.Reflection;
using System.Resources;
using DataAccessStudio;

[assembly: AssemblyVersion( BuilderHelper.VersionString )]
[assembly: AssemblyCompany( BuilderHelper.CompanyName )]
[assembly: AssemblyProduct( BuilderHelper.ProductName )]
[assembly: AssemblyCopyright( BuilderHelper.CopyrightString )]
[assembly: AssemblyTrademark( BuilderHelper.TrademarkString )]
[assembly: NeutralResourcesLanguage( BuilderHelper.NeutralResourcesLanguageAttribute )]
