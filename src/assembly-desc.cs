using System.Reflection;

[assembly: AssemblyTitle("DALSALIX.ECAP.DataDefination.TagValidator")]
[assembly: AssemblyDescription("ECAP DataDefination TagValidator Project")]
[assembly: AssemblyConfiguration("Production")]
[assembly: AssemblyProduct("DALSALIX.eCAP.DataDefination.TagValidator")]
[assembly: AssemblyCopyright("Copyright © DALSALIX 2017")]
[assembly: AssemblyCompany("DALSALIX AG")]
[assembly: AssemblyTrademark("")]
