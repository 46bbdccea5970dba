/*
 * Makes the HTTP calls to the backend API for the service classes. Each method builds a new
 * HttpClient over the native handler and sends one request relative to the base address. The
 * return value reports success, and Mensaje holds the response body or an error text. Callers
 * create one instance per call, await a method, then read Mensaje. No method throws; any failure
 * becomes false plus a message.
 */
using Newtonsoft.Json;
using System;
using System.Net.Http;
using System.Threading.Tasks;

namespace FentaFen.Servicios
{
    class HelperAPI
    {
        /// <summary>
        /// Holds the response body after a successful request, otherwise the server-error text with
        /// the status code or the no-connection text; it is null until a method has run.
        /// </summary>
        public string Mensaje { get; private set; }

        /// <summary>
        /// Read on every access, so the environment variable can change the target between calls. A
        /// missing variable falls back to the fixed address, and an invalid value makes new Uri
        /// throw inside the try, which is reported as no connection.
        /// </summary>
        static string BaseAddress => Environment.GetEnvironmentVariable("FENTAFEN_API") ?? "https://api.servicio.example";

        /// <summary>
        /// Prefix for non-success responses; a 404 produces this text followed by 404.
        /// </summary>
        const string ErrorDelServidor = "El servidor respondió con error ";

        public async Task<bool> ClientRequestGet(string RequestURI)
        {
            try
            {
                HttpClient oRequestClient = new HttpClient(new ModernHttpClient.NativeMessageHandler());
                oRequestClient.BaseAddress = new Uri(BaseAddress);
                oRequestClient.DefaultRequestHeaders.Accept.Clear();
                oRequestClient.DefaultRequestHeaders.Accept.Add(
                new System.Net.Http.Headers.MediaTypeWithQualityHeaderValue("application/json"));
                var response = await oRequestClient.GetAsync(RequestURI).ConfigureAwait(false);
                if (response.IsSuccessStatusCode)
                {
                    var data = await response.Content.ReadAsStringAsync().ConfigureAwait(false);
                    Mensaje = data;
                } 
                else
                {
                    // The cast to int records the numeric code rather than the enum name.
                    Mensaje = ErrorDelServidor + (int)response.StatusCode;
                }
                return response.IsSuccessStatusCode;
            }
            catch (Exception)
            {
                Mensaje = "No se tiene conexión, favor de revisar su conexión a internet";
                return false;
            }
        }


        public async Task<bool> ClientRequestGetAuth(string RequestURI, int id, string psw)
        {
            try
            {
                HttpClient oRequestClient = new HttpClient(new ModernHttpClient.NativeMessageHandler());
                oRequestClient.BaseAddress = new Uri(BaseAddress);
                oRequestClient.DefaultRequestHeaders.Accept.Clear();
                oRequestClient.DefaultRequestHeaders.Accept.Add(
                new System.Net.Http.Headers.MediaTypeWithQualityHeaderValue("application/json"));
                // The password is escaped so that characters such as a slash or a space stay
                // inside one path segment; for api/User, id 42 and password a/b the path is
                // api/User/42/a%2Fb.
                var response = await oRequestClient.GetAsync(string.Format("{0}/{1}/{2}",RequestURI,id,Uri.EscapeDataString(psw))).ConfigureAwait(false);
                if (response.IsSuccessStatusCode)
                {
                    var data = await response.Content.ReadAsStringAsync().ConfigureAwait(false);
                    Mensaje = data;
                }
                else
                {
                    Mensaje = ErrorDelServidor + (int)response.StatusCode;
                }
                return response.IsSuccessStatusCode;
            }
            catch (Exception)
            {
                Mensaje ="No se tiene conexión, favor de revisar su conexión a internet";
                return false;
            }
        }


        public async Task<bool> ClientRequestGetResellers(string RequestURI, int id)
        {
            try
            {
                HttpClient oRequestClient = new HttpClient(new ModernHttpClient.NativeMessageHandler());
                oRequestClient.BaseAddress = new Uri(BaseAddress);
                oRequestClient.DefaultRequestHeaders.Accept.Clear();
                oRequestClient.DefaultRequestHeaders.Accept.Add(
                new System.Net.Http.Headers.MediaTypeWithQualityHeaderValue("application/json"));
                // Builds a path such as api/Reseller/7 for id 7.
                var response = await oRequestClient.GetAsync(string.Format("{0}/{1}", RequestURI, id)).ConfigureAwait(false);
                if (response.IsSuccessStatusCode)
                {
                    var data = await response.Content.ReadAsStringAsync().ConfigureAwait(false);
                    Mensaje = data;
                }
                else
                {
                    Mensaje = ErrorDelServidor + (int)response.StatusCode;
                }
                return response.IsSuccessStatusCode;
            }
            catch (Exception)
            {
                Mensaje ="No se tiene conexión, favor de revisar su conexión a internet";
                return false;
            }
        }

        public async Task<bool> ClientePostBarCode(string request)
        {
            try
            {
                System.Net.Http.HttpClient oRequestClient = new System.Net.Http.HttpClient(new ModernHttpClient.NativeMessageHandler());
                oRequestClient.BaseAddress = new Uri(BaseAddress);

                // StringContent without a media type is sent as text/plain in UTF-8, and no Accept
                // header is set here, unlike in the GET methods.
                var stringContent = new StringContent(request);
                var response = await oRequestClient.PostAsync("api/Barcode/", stringContent).ConfigureAwait(false);
                if (response.IsSuccessStatusCode)
                {
                    var data = await response.Content.ReadAsStringAsync().ConfigureAwait(false);
                    Mensaje = data;
                }
                else
                {
                    Mensaje = ErrorDelServidor + (int)response.StatusCode;
                }
                return response.IsSuccessStatusCode;
            }
            catch (Exception)
            {
                Mensaje = "No se tiene conexión, favor de revisar su conexión a internet";
                return false;
            }            
        }

        
    }
}
