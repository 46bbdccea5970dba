/*
 * Approval record for one barcode under a program and transaction, stamped with its date and the
 * reseller and dealer involved. APPROVE_EXTRACT and APPROVE_DATEXT are nullable and stay empty
 * until set.
 */
namespace ElvitixPlus.DomainModel.Operacion
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using Catalogos;
    using Seguridad;

    public class OPRT_APPROVE
    {
        [Key]
        public int APPROVE_ID { get; set; }

        /// <summary>
        /// Text barcode id capped at 50 characters, paired with PROGRAM_ID and the CATT_BARCODE
        /// navigation.
        /// </summary>
        [Required]
        [StringLength(50)]
        public string BARCODE_ID { get; set; }

        public int PROGRAM_ID { get; set; }

        public int TRANSACTION_ID { get; set; }

        public DateTime APPROVE_DATE { get; set; }

        public int APP_ID { get; set; }

        /// <summary>
        /// USER_ID and ATC_ID are both nullable, so a row can carry either, both or neither.
        /// </summary>
        public int? USER_ID { get; set; }

        public int RESELLER_ID { get; set; }

        public int DEALER_ID { get; set; }

        public int? APPROVE_EXTRACT { get; set; }

        public DateTime? APPROVE_DATEXT { get; set; }

        public int? ATC_ID { get; set; }

        public virtual CATT_BARCODE CATT_BARCODE { get; set; }

        public virtual CATT_RESELLER CATT_RESELLER { get; set; }

        public virtual CATT_TRANSACTION CATT_TRANSACTION { get; set; }

        public virtual SECT_ATC SECT_ATC { get; set; }

        public virtual SECT_USER SECT_USER { get; set; }
    }
}
