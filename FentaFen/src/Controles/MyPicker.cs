/*
 * Declares a Picker subclass that adds nothing to the base control.
 */
using Xamarin.Forms;

namespace FentaFen.Controles
{
    public class MyPicker : Picker
    {
        public MyPicker()
        {
        }
    }
}
