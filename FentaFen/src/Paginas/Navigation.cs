/*
 * Navigation stack whose first page is the login screen, shown with a title icon.
 */
using Xamarin.Forms;

namespace FentaFen.Paginas
{
    public class Navigation : NavigationPage
    {
        public Navigation()
        {
            Page startup = new LogIn();
            PushAsync(startup);
            NavigationPage.SetTitleIcon(startup, "favicon.ico");
        }
    }
}
