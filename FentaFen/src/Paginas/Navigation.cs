using Xamarin.Forms;

namespace FentaFen.Paginas
{
    public class Navigation : NavigationPage
    {
        public Navigation()
        {
            Page starup = new LogIn();
            PushAsync(starup);
            var icon = "favicon.ico";
            NavigationPage.SetTitleIcon(starup, icon);
        }
    }
}
