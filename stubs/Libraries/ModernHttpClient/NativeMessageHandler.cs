// Stand-in for ModernHttpClient's NativeMessageHandler (OkHttp on Android): here the .NET
// HttpClientHandler, which also honours the http_proxy setting that points the app at the local
// backend.
using System.Net.Http;

namespace ModernHttpClient
{
	public class NativeMessageHandler : HttpClientHandler
	{
	}
}
