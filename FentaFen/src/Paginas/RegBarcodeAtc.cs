/*
 * Builds a Xamarin.Forms page where the user picks a reseller and a program, types or scans a
 * coupon barcode, and registers it through CodigoBarraServicio. The constructor lays out the
 * controls and starts two loads that fill the pickers with "id-name" strings. The picker handlers
 * copy the chosen string into fields, and the register handler later parses the leading id out of
 * each. Scanning pushes a ZXing scanner page, and its result fills the entry only after the user
 * confirms it in an alert.
 */
using ElvitixPlus.DomainModel.Catalogos;
using FentaFen.Controles;
using FentaFen.Servicios;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using Xamarin.Forms;
using ZXing.Mobile;
using ZXing.Net.Mobile.Forms;

namespace FentaFen.Paginas
{
	public class RegBarcodeAtc : ContentPage
	{
		Entry CodigoBarra;
		Picker pckPicker, pckPickerReseller;

		List<CATT_PROGRAM_DTO> programs;
		List<CATT_RESELLER_DTO> resellers;
		/// <summary>
		/// Holds the selected picker text in "id-name" form; it is null until the user picks
		/// something, which the register handler checks.
		/// </summary>
		string program;
		string reseller;

		Label lblRespuesta;

		ActivityIndicator procesando;
		/// <summary>
		/// The user id from the constructor, sent both when loading resellers and when registering
		/// a coupon.
		/// </summary>
		int user;
		public RegBarcodeAtc(int id)
		{
			user = id;
			
			NavigationPage.SetTitleIcon(this, "favicon.ico");

			var img = new Image
			{
				HorizontalOptions = LayoutOptions.FillAndExpand,
				WidthRequest = 150,
				HeightRequest = 100,
				Source = "logo.jpg"
			};

			var imgLogo = new Image
			{
				HorizontalOptions = LayoutOptions.FillAndExpand,
				WidthRequest = 150,
				HeightRequest = 100,
				Source = "logocrop.png"
			};

			pckPicker = new MyPicker() { AutomationId = "pckPickerProgAtc", Title = "Programa" , VerticalOptions = LayoutOptions.StartAndExpand,};
			pckPickerReseller = new MyPicker() { AutomationId = "pckPickerReseller", Title = "Reseller", VerticalOptions = LayoutOptions.StartAndExpand, };
			lblRespuesta = new Label { AutomationId = "lblRespuestaAtc", Text = "", HorizontalOptions = LayoutOptions.CenterAndExpand, TextColor = Color.Blue, FontSize = 15 };
			// These loads are async void and are not awaited. The constructor finishes before the
			// pickers are filled, and an error while loading is shown by the load in an alert.
			cargaPrograms();
			cargaResellers();

			pckPicker.SelectedIndexChanged += (sender, args) =>
			{
				// SelectedIndex is -1 when nothing is selected; the check avoids indexing
				// Items[-1] and keeps the previous choice.
				if (pckPicker.SelectedIndex != -1)
				{
					program = pckPicker.Items[pckPicker.SelectedIndex];
				}
			};

			pckPickerReseller.SelectedIndexChanged += (sender, args) =>
			{
				if (pckPickerReseller.SelectedIndex != -1)
				{
					reseller = pckPickerReseller.Items[pckPickerReseller.SelectedIndex];
				}
			};

			CodigoBarra = new Entry { AutomationId = "txtCodigoBarraAtc", Placeholder = "Cupón", VerticalOptions = LayoutOptions.Start, HorizontalOptions = LayoutOptions.CenterAndExpand, PlaceholderColor = Color.Gray, TextColor = Color.Black, FontSize = 30, WidthRequest = 280, BackgroundColor = Color.FromHex("#FAFAFA") };
			var btnEscaner = new Image
			{
				HorizontalOptions = LayoutOptions.Center,
				VerticalOptions = LayoutOptions.Start,
				WidthRequest = 70,
				HeightRequest = 70,
				Source = "scan.png"
			};

			var tapEscaner = new TapGestureRecognizer();
			tapEscaner.Tapped += btnEscanearTapped;
			btnEscaner.GestureRecognizers.Add(tapEscaner);

			var btnRegistrar = new Button
			{
				AutomationId = "btnRegistrarAtc", Text = "Registrar", VerticalOptions = LayoutOptions.CenterAndExpand, HorizontalOptions = LayoutOptions.CenterAndExpand, BackgroundColor = Color.FromHex("#f49131"), FontAttributes = FontAttributes.Bold, FontSize = 20
			};

			btnRegistrar.Clicked += OnButtonClicked;

			var slPickers = new StackLayout { Padding = new Thickness(10, 10,10, 20), Orientation = StackOrientation.Vertical, Children = { pckPickerReseller,pckPicker } };

			var slCampo = new StackLayout
			{
				VerticalOptions = LayoutOptions.StartAndExpand,
				Orientation = StackOrientation.Vertical,

				Children = { CodigoBarra, btnEscaner }
			};

			var slImagenes = new StackLayout
			{
				VerticalOptions = LayoutOptions.StartAndExpand,
				Orientation = StackOrientation.Horizontal,

				Children = { img, imgLogo}
			};

			var mainLayout = new AbsoluteLayout();

			var forms = new StackLayout { BackgroundColor = Color.White, Children = { slImagenes, slPickers, slCampo, lblRespuesta, btnRegistrar } };

			procesando = new ActivityIndicator
			{
				Color = Color.Green
			};
			
			// The form fills the whole absolute layout proportionally, and the activity indicator
			// is centred at its natural size.
			AbsoluteLayout.SetLayoutFlags(forms, AbsoluteLayoutFlags.All);
			AbsoluteLayout.SetLayoutBounds(forms, new Rectangle(
				0f,
				0f,
				1f,
				1f));

			AbsoluteLayout.SetLayoutFlags(procesando,AbsoluteLayoutFlags.PositionProportional);
			AbsoluteLayout.SetLayoutBounds(procesando,new Rectangle(
				0.5f, 
				0.5f, 
				AbsoluteLayout.AutoSize, 
				AbsoluteLayout.AutoSize)); 

			mainLayout.Children.Add(forms);
			// Added after the form so the indicator draws on top of it.
			mainLayout.Children.Add(procesando); 

			Title = "Representate";
			Content = mainLayout;
		}

		async void OnButtonClicked(object sender, EventArgs e)
		{

			// Checks run in this order: coupon, program, reseller. The first empty value shows an
			// alert, focuses its control and returns before anything is disabled.
			if (String.IsNullOrEmpty(CodigoBarra.Text))
			{
				await this.DisplayAlert("Error", "Debe ingresar un código de barras", "Aceptar");
				CodigoBarra.Focus();
				return;
			}

			if (String.IsNullOrEmpty(program))
			{
				await this.DisplayAlert("Error", "Debe seleccionar un programa", "Aceptar");
				pckPicker.Focus();
				return;
			}

			if (String.IsNullOrEmpty(reseller))
			{
				await this.DisplayAlert("Error", "Debe seleccionar un distribuidor", "Aceptar");
				pckPickerReseller.Focus();
				return;
			}

			// The cast holds because this handler is attached only to btnRegistrar.
			var btn = (Button)sender;
			procesando.IsRunning = true;
			lblRespuesta.Text = "";
			// Disabling the button during the await stops a second registration from starting; it
			// is enabled again at the end.
			btn.IsEnabled = false;
			var servicioCupon = new CodigoBarraServicio();
			var cupon = CodigoBarra.Text;
			// The id is the text before the first hyphen, so "12-Name" gives 12; anything after
			// the first hyphen is ignored.
			var programId = Convert.ToInt32(program.Split('-')[0]);
			var resellerId = Convert.ToInt32(reseller.Split('-')[0]);
			var mensaje = await servicioCupon.registrarCodigoBarraAtc(cupon, programId, user,resellerId);

			// The reply text alone sets the colour: blue when it contains "Aprobado"
			// (case-sensitive), red otherwise.
			if (!mensaje.Contains("Aprobado"))
			{
				lblRespuesta.TextColor = Color.Red;
			}
			else
			{
				lblRespuesta.TextColor = Color.Blue;
			}

			lblRespuesta.Text = mensaje;
			// The entry is cleared and refocused after every reply, approved or not, ready for the
			// next coupon.
			CodigoBarra.Text = "";
			CodigoBarra.Focus();
			btn.IsEnabled = true;
			procesando.IsRunning = false;

		}

		async void btnEscanearTapped(object sender, EventArgs e)
		{
			var opciones = new MobileBarcodeScanningOptions() { TryHarder = true };
			var scanPage = new ZXingScannerPage(opciones) { DefaultOverlayTopText = "Alinea el código de barra", DefaultOverlayBottomText = "El escaneo se realizará automaticamente" };

			scanPage.OnScanResult += (result) =>
			{
				// Stops scanning so no further results are raised while the page is being removed.
				scanPage.IsScanning = false;

				// The scan callback may run off the UI thread, so navigation and the alert are
				// moved onto the main thread.
				Device.BeginInvokeOnMainThread(async () =>
				{
					// The scanner is popped before asking, so the alert shows on this page;
					// answering No leaves the entry unchanged.
					await Navigation.PopAsync();
					bool answer = await DisplayAlert("Cupón", "Es correcto " + result.Text + "?", "Sí", "No");

					if (answer)
					{
						CodigoBarra.Text = result.Text;
					}
				});
			};

			// The result handler is attached before the push, so it is in place when scanning
			// starts.
			await this.Navigation.PushAsync(scanPage);

		}

		private async void cargaResellers()
		{

			try
			{
				var servicioReseller = new ResellerServicio();

				resellers = await servicioReseller.GetResellers(user);

				// Each reseller becomes "RESELLER_ID-RESELLER_NAME", the format OnButtonClicked
				// splits on '-'. An empty list leaves the picker empty, and registration then
				// stops at the reseller check.
				foreach (var r in resellers)
				{
					pckPickerReseller.Items.Add(r.RESELLER_ID + "-" + r.RESELLER_NAME);
				}
			}
			catch (Exception oError)
			{
				// The exception message is shown as is; any items added before the failure stay in
				// the picker.
				await DisplayAlert("Error", oError.Message, "Aceptar");
			}

		}

		private async void cargaPrograms()
		{

			try
			{
				var servicioProgram = new ProgramServicio();

				programs = await servicioProgram.GetPrograms();

				foreach (var p in programs)
				{
					// Same "id-name" format as the reseller list; unlike the reseller load, this
					// one does not pass the user id.
					pckPicker.Items.Add(p.PROGRAM_ID + "-" + p.PROGRAM_NAME);
				}
			}
			catch (Exception oError)
			{
				await DisplayAlert("Error", oError.Message, "Aceptar");
			}

		}

	}

}
