/*
 * Award catalog record: AWARD_ID is the key, AWARD_NAME is required and capped at 250 characters,
 * and every other column is nullable.
 */
namespace ElvitixPlus.DomainModel.Catalogos
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    public class CATT_AWARD
    {
        public CATT_AWARD()
        {
            // An empty set lets a new award be given barcodes before it is saved, with no null
            // check.
            CATT_BARCODE = new HashSet<CATT_BARCODE>();
        }

        [Key]
        public int AWARD_ID { get; set; }

        [Required]
        [StringLength(250)]
        public string AWARD_NAME { get; set; }

        public decimal? AWARD_VALUE { get; set; }

        public bool? AWARD_ACTIVE { get; set; }

        public DateTime? AWARD_DATCRE { get; set; }

        public DateTime? AWARD_DATREM { get; set; }

        public int? USER_ID { get; set; }

        public virtual ICollection<CATT_BARCODE> CATT_BARCODE { get; set; }
    }
}
