/*
 * Login screen that checks that a user and a password were typed and signs in through one of two
 * services, chosen by a switch. On success it opens the matching barcode page. The user field is
 * parsed as an integer, both for the call and for the next page, so non-numeric input throws and
 * ends in the catch, which shows the exception message.
 */
using System;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using FentaFen.Paginas;
using FentaFen.Servicios;

namespace FentaFen
{
    public partial class LogIn : ContentPage
    {
        /// <summary>
        /// Set by the switch handler: false selects the user service and RegBarcodeUser, true
        /// selects the Atc service and RegBarcodeAtc.
        /// </summary>
        private bool representante = false;
        public LogIn()
        {
            InitializeComponent();
        }

        private void swtRepresentanteToggled(object sender, ToggledEventArgs e)
        {
            representante = e.Value;
        }
        private async void OnButtonClicked(object sender, EventArgs args)
        {
            if (string.IsNullOrEmpty(txtUsuario.Text))
            {
                await DisplayAlert("Error", "Debe ingresar un usuario", "Aceptar");
                txtUsuario.Focus();
                return;
            }
            if (string.IsNullOrEmpty(txtPsw.Text))
            {
                await DisplayAlert("Error", "Debe ingresar una contraseña", "Aceptar");
                txtPsw.Focus();
                return; 
            }

            // The button is disabled while the request runs so it cannot be tapped twice, and
            // every path below enables it again.
            var Login = (Button)sender;
            waitActivityIndicator.IsRunning = true;
            Login.IsEnabled = false;
            try
            {
                bool isValidUsr;
                if (!representante)
                {
                    UserServicio oUserServicio = new UserServicio();
                    isValidUsr = await oUserServicio.GetAuth(Convert.ToInt32(txtUsuario.Text), txtPsw.Text);
                }
                else
                {
                    AtcServicio oAtcServicio = new AtcServicio();
                    isValidUsr = await oAtcServicio.GetAuth(Convert.ToInt32(txtUsuario.Text), txtPsw.Text);
                }
                Login.IsEnabled = true;
                waitActivityIndicator.IsRunning = false;
                if (isValidUsr)
                {
                    if (!representante)
                    {
                        RegBarcodeUser oRegBarcodeUser = new RegBarcodeUser(Convert.ToInt32(txtUsuario.Text));
                        // Navigation here is the page's own navigation property, not the
                        // Paginas.Navigation class, so the barcode page goes onto the current
                        // stack.
                        await Navigation.PushAsync(oRegBarcodeUser);
                    }
                    else
                    {
                        RegBarcodeAtc oRegBarcodeAtc = new RegBarcodeAtc(Convert.ToInt32(txtUsuario.Text));
                        await Navigation.PushAsync(oRegBarcodeAtc);
                    }
                }
                else
                {
                    await DisplayAlert("Sistema","Usuario/Contraseña inválidos","OK");
                    txtPsw.Focus();
                }
            }
            catch (Exception oError)
            {
                Login.IsEnabled = true;
                waitActivityIndicator.IsRunning = false;
                await DisplayAlert("Error", oError.Message, "OK");
                txtPsw.Focus();
            }
        }
    }
}
