/*
 * Builds a page where a user picks a program, types or scans a coupon barcode, and registers it
 * through a service call. The constructor lays out the controls and starts filling the picker in
 * the background from ProgramServicio. The picker's selection handler stores the chosen item's
 * text in program. Registering takes the number before the first hyphen of that text as the
 * program id and sends it with the code and the user id given to the constructor. Scanning pushes
 * a ZXing scanner page and, after the user confirms, copies the scanned text into the entry, so
 * registering still needs a button press.
 */
using ElvitixPlus.DomainModel.Catalogos;
using FentaFen.Controles;
using FentaFen.Servicios;
using System;
using System.Collections.Generic;
using Xamarin.Forms;
using ZXing.Mobile;
using ZXing.Net.Mobile.Forms;

namespace FentaFen.Paginas
{
    public class RegBarcodeUser : ContentPage
    {
        Entry CodigoBarra;
        Picker pckPicker;
        List<CATT_PROGRAM_DTO> programs;
        /// <summary>
        /// Text of the selected picker item, in the form id-name. It stays null until a selection
        /// is made, and registration is refused while it is null or empty.
        /// </summary>
        String program;
        Label lblRespuesta;
        ActivityIndicator procesando;
        /// <summary>
        /// User id from the constructor, sent with each registration request.
        /// </summary>
        int user;
        public RegBarcodeUser(int id)
        {
            user = id;
            NavigationPage.SetTitleIcon(this, "favicon.ico");
            var logoImg = new Image
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                WidthRequest = 150,
                HeightRequest = 100
            };
            logoImg.Source = "logo.jpg";
            var logoImg2 = new Image
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                WidthRequest = 150,
                HeightRequest = 100
            };
            logoImg2.Source = "logocrop.png";
            pckPicker = new MyPicker
            {
                AutomationId = "pckPickerProgramm",
                Title = "Programa",
                VerticalOptions = LayoutOptions.StartAndExpand
            };
            // Loading is fire-and-forget, so the constructor returns before the picker is filled
            // and items appear once the service replies, or an alert shows why they can't.
            cargaPrograms();
            lblRespuesta = new Label
            {
                AutomationId = "lblRespuesta",
                Text = "",
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                TextColor = Color.Blue,
                FontSize = 15
            };
            pckPicker.SelectedIndexChanged += (object sender, EventArgs args) =>
            {
                // SelectedIndex is -1 when nothing is selected, and indexing Items with it would
                // throw, so in that case program keeps its previous value.
                if (pckPicker.SelectedIndex != -1)
                {
                    program = pckPicker.Items[pckPicker.SelectedIndex];
                }
            };
            StackLayout cpProgram = new StackLayout { Padding = new Thickness(10, 10, 10, 20),Orientation = StackOrientation.Vertical, Children = { pckPicker } };
            CodigoBarra = new Entry
            {
                AutomationId = "txtCodigoBarraUser",
                Placeholder = "Cupón",
                VerticalOptions = LayoutOptions.FillAndExpand,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                PlaceholderColor = Color.Gray,
                TextColor = Color.Black,
                FontSize = 30,
                BackgroundColor = Color.FromHex("#FAFAFA")

            };
            var escanear = new Image
            {
                HorizontalOptions = LayoutOptions.Center,
                VerticalOptions = LayoutOptions.Center,
                WidthRequest = 70,
                HeightRequest = 70
            };
            escanear.Source = "scan.png";

            var tapEscaner = new TapGestureRecognizer();
            tapEscaner.Tapped += btnEscanearTapped;
            escanear.GestureRecognizers.Add(tapEscaner);
            var btnRegistrar = new Button { AutomationId = "btnRegistrarUser", VerticalOptions = LayoutOptions.CenterAndExpand, Text = "Registrar", HorizontalOptions = LayoutOptions.CenterAndExpand, BackgroundColor = Color.FromHex("#f49131"), FontAttributes = FontAttributes.Bold, FontSize = 20 };
            btnRegistrar.Clicked += OnButtonClicked;
            StackLayout cpDatosBarra = new StackLayout { Padding = new Thickness(10, 10, 10, 20),VerticalOptions=LayoutOptions.StartAndExpand ,Orientation = StackOrientation.Vertical, Children = { CodigoBarra, escanear } };
            StackLayout cpLogo = new StackLayout
            {
                VerticalOptions = LayoutOptions.StartAndExpand,
                Orientation = StackOrientation.Horizontal,
                Children = { logoImg, logoImg2 }
            };
            AbsoluteLayout abslayout = new AbsoluteLayout();
            StackLayout cpCaptura = new StackLayout
            {
                BackgroundColor = Color.White,
                Children = { cpLogo, cpProgram, cpDatosBarra, lblRespuesta,btnRegistrar }
            };
            procesando = new ActivityIndicator();
            // The form fills the whole absolute layout through the proportional bounds 0,0,1,1.
            // The activity indicator is added after it, so it is drawn on top, centred at 0.5,0.5
            // at its natural size.
            AbsoluteLayout.SetLayoutFlags(cpCaptura, AbsoluteLayoutFlags.All);
            AbsoluteLayout.SetLayoutBounds(cpCaptura, new Rectangle(0f, 0f, 1f, 1f));
            AbsoluteLayout.SetLayoutFlags(procesando,
                AbsoluteLayoutFlags.PositionProportional);
            AbsoluteLayout.SetLayoutBounds(procesando,
                new Rectangle(0.5, 0.5, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));
            abslayout.Children.Add(cpCaptura);
            abslayout.Children.Add(procesando);
            Title = "Distribuidor";
            Content = abslayout;
        }
        async void OnButtonClicked(Object sender, EventArgs e)
        {
            // The checks run in order: an empty code is reported first, and the program check only
            // runs once a code is present.
            if (String.IsNullOrEmpty(CodigoBarra.Text))
            {
                await DisplayAlert("Error", "Debe ingresar un código de barras", "Aceptar");
                CodigoBarra.Focus();
            }
            else
            {
                if (String.IsNullOrEmpty(program))
                {
                    await DisplayAlert("Error", "Debe seleccionar un programa", "Aceptar");
                    pckPicker.Focus();
                }
                else
                {
                    // The sender is the Registrar button. It stays disabled until the response
                    // arrives, so it cannot raise Clicked again mid-request.
                    var btnRegistrar = (Button)sender;
                    procesando.IsRunning = true;
                    lblRespuesta.Text = "";
                    btnRegistrar.IsEnabled = false;
                    CodigoBarraServicio cbs = new CodigoBarraServicio();
                    var codigo = CodigoBarra.Text;
                    // The id is the text before the first hyphen, so the item "12-Name" gives 12.
                    // Any hyphens inside the name do not matter, because only the first segment is
                    // used.
                    int programId = Convert.ToInt32(program.Split('-')[0]);
                    var res = await cbs.registrarCodigoBarraUser(codigo, programId, user);
                    // A response containing "Aprobado" is shown in blue; any other response text
                    // is shown in red.
                    if (!res.Contains("Aprobado"))
                    {
                        lblRespuesta.TextColor = Color.Red;
                    }
                    else
                    {
                        lblRespuesta.TextColor = Color.Blue;
                    }
                    lblRespuesta.Text = res;
                    // Clearing and refocusing the entry readies the page for the next code, while
                    // the result stays visible in the label.
                    CodigoBarra.Text = "";
                    CodigoBarra.Focus();
                    btnRegistrar.IsEnabled = true;
                    procesando.IsRunning = false;
                }
            }
        }
        async void btnEscanearTapped(Object sender, EventArgs e)
        {
            var opts = new ZXing.Mobile.MobileBarcodeScanningOptions();

            // TryHarder makes ZXing spend more effort on each frame, which improves detection.
            opts.TryHarder = true;
            var scanPage = new ZXingScannerPage(opts, null);
            scanPage.DefaultOverlayTopText = "Alinea el código de barra";
            scanPage.DefaultOverlayBottomText = "El escaneo se realizará automaticamente";
            scanPage.OnScanResult += (result) =>
            {

                // Scanning is switched off at the first result, so no more results are reported
                // while the page is being closed.
                scanPage.IsScanning = false;
                // The result callback can run off the UI thread, so navigation and the alert are
                // moved onto the main thread.
                Device.BeginInvokeOnMainThread(async () =>
                {
                    // The scanner page is popped before the confirmation so the alert appears on
                    // this page. Answering No leaves the entry text unchanged.
                    await Navigation.PopAsync();
                    var action = await DisplayAlert("Cupón", "Es correcto " + result.Text + "?", "Sí", "No");
                    if (action)
                    {
                        CodigoBarra.Text = result.Text;
                    }

                });
            };
            await Navigation.PushAsync(scanPage);
        }
        async void cargaPrograms()
        {
            try
            {
                ProgramServicio prServ = new ProgramServicio();
                programs = await prServ.GetPrograms();
                // Each item's text is the id, a hyphen and the name. OnButtonClicked splits this
                // text to recover the numeric id.
                foreach (CATT_PROGRAM_DTO c in programs)
                {
                    pckPicker.Items.Add(c.PROGRAM_ID + "-" + c.PROGRAM_NAME);
                }
            }
            catch (Exception oError)
            {
                // Any failure, either from the service call or while adding items, is shown as an
                // alert. The picker keeps any items added before the failure.
                await DisplayAlert("Error", oError.Message, "Aceptar");
            }
        }
    }
}
