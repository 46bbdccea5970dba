/*
 * Upload control record for a program: the upload date, a record count, a required file name of up
 * to 250 characters and the barcodes that reference it.
 */
namespace ElvitixPlus.DomainModel.Operacion
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using Catalogos;

    public class OPRT_UPLDCTRL
    {
        public OPRT_UPLDCTRL()
        {
            // Starts empty so barcodes can be linked before saving without a null check.
            CATT_BARCODE = new HashSet<CATT_BARCODE>();
        }

        [Key]
        public int UPLDCTRL_ID { get; set; }

        public int PROGRAM_ID { get; set; }

        public DateTime UPLDCTRL_DATE { get; set; }

        public int UPLDCTRL_RECORDS { get; set; }

        [Required]
        [StringLength(250)]
        public string UPLDCTRL_FILE { get; set; }

        public bool? UPLDCTRL_ACTIVE { get; set; }

        public int USER_ID { get; set; }

        public virtual ICollection<CATT_BARCODE> CATT_BARCODE { get; set; }
    }
}
