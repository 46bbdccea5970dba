/*
 * Reseller catalog record tied by integer ids to one sub-region, one dealer and one ATC, each with
 * a matching navigation property. It also holds the approvals, rejections and users that refer to
 * it, and its required agreement code is capped at 50 characters.
 */
namespace ElvitixPlus.DomainModel.Catalogos
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using Operacion;
    using Seguridad;

    public class CATT_RESELLER
    {
        public CATT_RESELLER()
        {
            OPRT_APPROVE = new HashSet<OPRT_APPROVE>();
            OPRT_REJECT = new HashSet<OPRT_REJECT>();
            SECT_USER = new HashSet<SECT_USER>();
        }

        [Key]
        public int RESELLER_ID { get; set; }

        /// <summary>
        /// SREGION_ID, DEALER_ID and ATC_ID are non-nullable ints, so every reseller carries a
        /// value for each.
        /// </summary>
        public int SREGION_ID { get; set; }

        public int DEALER_ID { get; set; }

        /// <summary>
        /// Unlike the agreement code, the name has no Required or length attribute.
        /// </summary>
        public string RESELLER_NAME { get; set; }

        [StringLength(50)]
        [Required]
        public string RESELLER_AGREEMENT { get; set; }

        public bool? RESELLER_ACTIVE { get; set; }

        public DateTime? RESELLER_DATCRE { get; set; }

        public DateTime? RESELLER_DATREM { get; set; }

        public int? USER_ID { get; set; }

        public int ATC_ID { get; set; }

        public virtual CATT_DEALER CATT_DEALER { get; set; }

        public virtual CATT_SREGION CATT_SREGION { get; set; }

        public virtual SECT_ATC SECT_ATC { get; set; }

        public virtual ICollection<OPRT_APPROVE> OPRT_APPROVE { get; set; }

        public virtual ICollection<OPRT_REJECT> OPRT_REJECT { get; set; }

        public virtual ICollection<SECT_USER> SECT_USER { get; set; }
    }
}
