// Stand-in for ModernHttpClient's NativeMessageHandler, the phone platform's native HTTP handler,
// which no registry here serves. The framework's own handler does the real HTTP work.
using System.Net.Http;

namespace ModernHttpClient
{
    public class NativeMessageHandler : HttpClientHandler
    {
    }
}
