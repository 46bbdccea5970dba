// Stand-in for ZXing.Net.Mobile.Forms' scanner page, which no registry here serves. No camera
// runs here: the device side reports the code the camera read through ReportScan.
using Xamarin.Forms;
using ZXing.Mobile;

namespace ZXing.Net.Mobile.Forms
{
    public delegate void ScanResultDelegate(Result result);

    public class ZXingScannerPage : ContentPage
    {
        readonly Label topText = new Label();
        readonly Label bottomText = new Label();

        public ZXingScannerPage(MobileBarcodeScanningOptions options = null, View customOverlay = null)
        {
            Content = customOverlay ?? new StackLayout { Children = { topText, bottomText } };
        }

        public event ScanResultDelegate OnScanResult;

        public bool IsScanning { get; set; } = true;

        public string DefaultOverlayTopText { get => topText.Text; set => topText.Text = value; }

        public string DefaultOverlayBottomText { get => bottomText.Text; set => bottomText.Text = value; }

        /// <summary>
        /// Called by the device side with the code the camera read; heard only while scanning.
        /// </summary>
        public void ReportScan(string text)
        {
            if (IsScanning)
            {
                OnScanResult?.Invoke(new Result(text, null, null, BarcodeFormat.All_1D));
            }
        }
    }
}
