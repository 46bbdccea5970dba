// Stand-in for ZXing.Net.Mobile's scanning options, which no registry here serves.
namespace ZXing.Mobile
{
    public class MobileBarcodeScanningOptions
    {
        public bool TryHarder { get; set; }
    }
}
