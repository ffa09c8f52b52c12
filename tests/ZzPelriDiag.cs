using System; using System.Configuration; using System.Reflection;
[System.Web.Services.WebServiceBinding(Name="x", Namespace="http://x/")]
class ZzP : System.Web.Services.Protocols.SoapHttpClientProtocol { }
public class ZzPelriDiag { [Xunit.Fact] public void D() { 
Console.WriteLine("0 " + ConfigurationManager.AppSettings.Count);
var s = new ZzP();
var f = typeof(ConfigurationManager).GetField("configSystem", BindingFlags.NonPublic|BindingFlags.Static);
Console.WriteLine("1 " + ConfigurationManager.AppSettings.Count + " sys=" + f?.GetValue(null));
foreach (var a in AppDomain.CurrentDomain.GetAssemblies()) if (a.GetName().Name.StartsWith("System.Web")) Console.WriteLine("asm " + a.GetName().Name);
Console.WriteLine("appvpath=" + AppDomain.CurrentDomain.GetData(".appVPath") + " appPath=" + AppDomain.CurrentDomain.GetData(".appPath"));
} }
