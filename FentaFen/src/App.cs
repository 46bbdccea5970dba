/*
 * Makes the navigation stack that opens on the login screen the app's root page; the lifecycle
 * hooks do nothing.
 */
using FentaFen.Paginas;
using Xamarin.Forms;

namespace FentaFen
{
    public class App : Application
    {
        public App()
        {
            MainPage = new Navigation();
        }

        protected override void OnStart()
        {
        }

        protected override void OnSleep()
        {
        }

        protected override void OnResume()
        {
        }
    }
}
