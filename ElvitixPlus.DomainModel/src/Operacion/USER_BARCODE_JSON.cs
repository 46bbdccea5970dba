/*
 * Request body that names a barcode together with the program and user ids it is submitted under.
 */
namespace ElvitixPlus.DomainModel.Operacion
{
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    public class USER_BARCODE_JSON
    {
        [Required]
        public string barcode { get; set; }

        [Required]
        public int program { get; set; }

        [Required]
        public int user { get; set; }
    }
}
