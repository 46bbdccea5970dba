using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using Phone;
using Xamarin.Forms;
using Xunit;

// One app and one set of Xamarin.Forms globals at a time, as on a phone.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace FentaFen.Tests
{
    /// <summary>
    /// Each test starts the app on the phone stand-in, against the API stand-in with its seed data,
    /// and works the screens as a user does.
    /// </summary>
    public class JobTests
    {
        /// <summary>
        /// Static, so the server starts once on first use of the class and all tests share its
        /// in-memory coupons. A coupon applied in one test stays applied for the others, so two
        /// tests registering the same code would depend on their order.
        /// </summary>
        static readonly string Api = StartApi();

        /// <summary>
        /// xUnit creates a new instance for each test, so every test starts pointed at the working
        /// server even after an earlier test broke the address.
        /// </summary>
        public JobTests() => Environment.SetEnvironmentVariable("FENTAFEN_API", Api);

        [Fact]
        public void SignInAsUser()
        {
            var phone = Phone("txtUsuario 100", "txtPsw wrong", "Acceder");
            Assert.Equal("Usuario/Contraseña inválidos", phone.Alerts.Last().Message);
            // The whole password is sent, even a character that ends a URL's path.
            phone.Do("txtPsw norte100#1");
            phone.Do("Acceder");
            // Still two alerts: if '#' had ended the path, the server would have seen 'norte100'
            // and signed in. The second rejection shows it received the whole text.
            Assert.Equal(2, phone.Alerts.Count);
            phone.Do("txtPsw norte100");
            phone.Do("Acceder");
            Assert.Equal("Distribuidor", phone.Top.Title);
        }

        [Fact]
        public void SignInAsRepresentative()
        {
            var phone = Phone("swtRepresentante", "txtUsuario 201", "txtPsw luis201", "Acceder");
            Assert.Equal("Representate", phone.Top.Title);
            // Only resellers whose ATC_ID is 201 are listed, each shown as id-name.
            Assert.Equal(new[] { "12-Botica del Puerto" }, ((Picker)phone.Find("pckPickerReseller")).Items);
            // The page opens while the server fails: each list that can't load is reported.
            Environment.SetEnvironmentVariable("FENTAFEN_API", Api + "/nada/");
            // Pushed directly, because signing in would itself fail against the bad path.
            phone.Top.Navigation.PushAsync(new Paginas.RegBarcodeAtc(201));
            phone.Do("txtCodigoBarraAtc 7501000000011");
            // Two alerts, one for each list the page loads: programs and resellers.
            Assert.Equal(2, phone.Alerts.Count(a => a.Message == "El servidor respondió con error 404"));
        }

        [Fact]
        public void RegisterCouponAsUser()
        {
            var phone = Phone("txtUsuario 100", "txtPsw norte100", "Acceder", "pckPickerProgramm 1-Verano", "txtCodigoBarraUser 7501000000028", "Registrar");
            var answer = (Label)phone.Find("lblRespuesta");
            Assert.Contains("Aprobado", answer.Text);
            // An approval shows in blue and empties the code field for the next coupon.
            Assert.Equal(Color.Blue, answer.TextColor);
            Assert.Equal("", ((Entry)phone.Find("txtCodigoBarraUser")).Text);
            phone.Do("txtCodigoBarraUser 7501000000028");
            phone.Do("Registrar");
            // The server now answers that the same code was already applied, shown in red.
            Assert.DoesNotContain("Aprobado", answer.Text);
            Assert.Equal(Color.Red, answer.TextColor);
            Environment.SetEnvironmentVariable("FENTAFEN_API", Api + "/nada/");
            phone.Do("txtCodigoBarraUser 7501000000035");
            phone.Do("Registrar");
            Assert.Equal("El servidor respondió con error 404", answer.Text);
            // After a failed call the button must be usable again.
            Assert.True(phone.Find("btnRegistrarUser").IsEnabled);
        }

        [Fact]
        public void RegisterCouponAsRepresentative()
        {
            var phone = Phone("swtRepresentante", "txtUsuario 200", "txtPsw ana200", "Acceder", "pckPickerProgAtc 2-Invierno", "txtCodigoBarraAtc 7501000000059", "Registrar");
            // The later approval of this same code shows this attempt never reached the server;
            // otherwise the code would be rejected as already applied.
            Assert.Equal("Debe seleccionar un distribuidor", phone.Alerts.Last().Message);
            phone.Do("pckPickerReseller 10-Farmacia Centro");
            phone.Do("Registrar");
            Assert.Contains("Aprobado", ((Label)phone.Find("lblRespuestaAtc")).Text);
            Environment.SetEnvironmentVariable("FENTAFEN_API", Api + "/nada/");
            phone.Do("txtCodigoBarraAtc 7501000000042");
            phone.Do("Registrar");
            Assert.Equal("El servidor respondió con error 404", ((Label)phone.Find("lblRespuestaAtc")).Text);
        }

        [Fact]
        public void ScanCoupon()
        {
            // 'scan.png' taps the image that opens the scanner. The next line is the code the
            // camera read, and 'Sí' accepts the confirmation alert, which copies the code into the
            // field.
            var phone = Phone("txtUsuario 100", "txtPsw norte100", "Acceder", "scan.png", "7501000000035", "Sí");
            var field = (Entry)phone.Find("txtCodigoBarraUser");
            Assert.Equal("7501000000035", field.Text);
            phone.Do("scan.png");
            phone.Do("123");
            phone.Do("No");
            Assert.Equal("Es correcto 123?", phone.Alerts.Last().Message);
            // Answering 'No' to a second scan leaves the earlier code in place.
            Assert.Equal("7501000000035", field.Text);
        }

        [Fact]
        public void EmptyFieldsAreReportedInThePagesOrder()
        {
            var phone = Phone("Acceder");
            Assert.Equal("Debe ingresar un usuario", phone.Alerts.Last().Message);
            phone.Do("txtUsuario 100");
            phone.Do("Acceder");
            Assert.Equal("Debe ingresar una contraseña", phone.Alerts.Last().Message);
            phone.Do("txtPsw norte100");
            phone.Do("Acceder");
            // With neither code nor program given, only the missing code is reported.
            phone.Do("Registrar");
            Assert.Equal("Debe ingresar un código de barras", phone.Alerts.Last().Message);
            phone.Do("txtCodigoBarraUser 7501000000011");
            phone.Do("Registrar");
            Assert.Equal("Debe seleccionar un programa", phone.Alerts.Last().Message);
        }

        [Fact]
        public void NoServerIsReported()
        {
            // A port that was free a moment ago has no listener, so the connection is refused
            // instead of answered with an HTTP error.
            Environment.SetEnvironmentVariable("FENTAFEN_API", $"http://127.0.0.1:{FreePort()}");
            var phone = Phone("txtUsuario 100", "txtPsw norte100", "Acceder");
            Assert.StartsWith("No se tiene conexión", phone.Alerts.Last().Message);
            Assert.Equal("Elvitix", phone.Top.Title);
        }

        /// <summary>
        /// Builds a handset that writes its screen nowhere and plays the lines in order. Each Do
        /// waits for the app to go idle, so the assertions that follow see finished work.
        /// </summary>
        static Handset Phone(params string[] lines)
        {
            var phone = new Handset(TextWriter.Null);
            foreach (var line in lines)
            {
                phone.Do(line);
            }
            return phone;
        }

        /// <summary>
        /// Binding to port 0 lets the OS pick an unused port. The port is released before
        /// returning, so it is only likely, not certain, to be free when the server binds it.
        /// </summary>
        static int FreePort()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        static string StartApi()
        {
            var address = $"http://127.0.0.1:{FreePort()}";
            var entry = Assembly.Load("ElvitixPlusApi").EntryPoint;
            // The API's Main runs on a background thread, so it ends with the test run, and --urls
            // binds it to the chosen address.
            new Thread(() => entry.Invoke(null, new object[] { new[] { "--urls", address } })) { IsBackground = true }.Start();
            using var client = new HttpClient();
            // Polls for up to 30 seconds. .Result wraps a refused connection in
            // AggregateException, which counts as not ready yet.
            SpinWait.SpinUntil(() =>
            {
                try { return client.GetAsync(address + "/api/Program").Result.IsSuccessStatusCode; }
                catch (AggregateException) { return false; }
            }, TimeSpan.FromSeconds(30));
            // Returned even if the server never answered, in which case the tests fail on their
            // own assertions.
            return address;
        }
    }
}
