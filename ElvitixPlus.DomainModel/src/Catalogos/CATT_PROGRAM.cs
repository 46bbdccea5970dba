/*
 * Program catalog record with a required name of up to 100 characters, nullable status columns and
 * the barcodes that belong to the program.
 */
namespace ElvitixPlus.DomainModel.Catalogos
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    public class CATT_PROGRAM
    {
        public CATT_PROGRAM()
        {
            // An empty barcode set lets code add items to a new program without a null check.
            CATT_BARCODE = new HashSet<CATT_BARCODE>();
        }

        [Key]
        public int PROGRAM_ID { get; set; }

        [Required]
        [StringLength(100)]
        public string PROGRAM_NAME { get; set; }

        public bool? PROGRAM_ACTIVE { get; set; }

        public DateTime? PROGRAM_DATCRE { get; set; }

        public DateTime? PROGRAM_DATREM { get; set; }

        public int? USER_ID { get; set; }

        public virtual ICollection<CATT_BARCODE> CATT_BARCODE { get; set; }
    }
}
