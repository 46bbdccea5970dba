/*
 * Request body that names a barcode and the program, ATC and reseller ids it is submitted under;
 * all four members are marked Required.
 */
namespace ElvitixPlus.DomainModel.Operacion
{
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    public class ATC_BARCODE_JSON
    {
        [Required]
        public string barcode { get; set; }

        [Required]
        public int program { get; set; }

        [Required]
        public int atc { get; set; }

        [Required]
        public int reseller { get; set; }
    }
}
