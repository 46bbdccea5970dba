/*
 * Rejection record with the same columns as OPRT_APPROVE plus REJTYPE_ID, which ties each
 * rejection to one CATT_REJTYPE reason.
 */
namespace ElvitixPlus.DomainModel.Operacion
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using Catalogos;
    using Seguridad;

    public class OPRT_REJECT
    {
        [Key]
        public int REJECT_ID { get; set; }

        /// <summary>
        /// Non-nullable, so each rejection must name a rejection type.
        /// </summary>
        public int REJTYPE_ID { get; set; }

        [StringLength(50)]
        [Required]
        public string BARCODE_ID { get; set; }

        public int PROGRAM_ID { get; set; }

        public int TRANSACTION_ID { get; set; }

        public DateTime REJECT_DATE { get; set; }

        public int APP_ID { get; set; }

        /// <summary>
        /// Nullable user and ATC ids let a rejection be recorded with either one, both or neither.
        /// </summary>
        public int? USER_ID { get; set; }

        public int RESELLER_ID { get; set; }

        public int DEALER_ID { get; set; }

        /// <summary>
        /// REJECT_EXTRACT and REJECT_DATEXT are nullable and stay empty until set.
        /// </summary>
        public int? REJECT_EXTRACT { get; set; }

        public DateTime? REJECT_DATEXT { get; set; }

        public int? ATC_ID { get; set; }

        public virtual CATT_BARCODE CATT_BARCODE { get; set; }

        public virtual CATT_REJTYPE CATT_REJTYPE { get; set; }

        public virtual CATT_RESELLER CATT_RESELLER { get; set; }

        public virtual CATT_TRANSACTION CATT_TRANSACTION { get; set; }

        public virtual SECT_ATC SECT_ATC { get; set; }

        public virtual SECT_USER SECT_USER { get; set; }
    }
}
