/*
 * User account record that carries a non-nullable PROFILE_ID and optional dealer and reseller ids,
 * of which only the reseller has a navigation property. It also holds the approvals and rejections
 * that point at the user, and requires a name and a password value.
 */
namespace ElvitixPlus.DomainModel.Seguridad
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using ElvitixPlus.DomainModel.Catalogos;
    using ElvitixPlus.DomainModel.Operacion;

    public class SECT_USER
    {
        public SECT_USER()
        {
            // Empty sets let approvals and rejections be added to a new user without a null check.
            OPRT_APPROVE = new HashSet<OPRT_APPROVE>();
            OPRT_REJECT = new HashSet<OPRT_REJECT>();
        }

        [Key]
        public int USER_ID { get; set; }

        public int PROFILE_ID { get; set; }

        public int? DEALER_ID { get; set; }

        public int? RESELLER_ID { get; set; }

        [Required]
        [StringLength(150)]
        public string USER_NAME { get; set; }

        /// <summary>
        /// The email has a length cap but no Required attribute, so it may be null.
        /// </summary>
        [StringLength(350)]
        public string USER_EMAIL { get; set; }

        public DateTime? USER_LAST { get; set; }

        public int? USER_HIT { get; set; }

        public bool? USER_FEMADEA { get; set; }

        public bool? USER_FEMARES { get; set; }

        public bool? USER_ACTIVE { get; set; }

        public DateTime? USER_DATCRE { get; set; }

        public DateTime? USER_DATREM { get; set; }

        [Required]
        [StringLength(250)]
        public string USER_PWD { get; set; }

        public virtual CATT_RESELLER CATT_RESELLER { get; set; }

        public virtual ICollection<OPRT_APPROVE> OPRT_APPROVE { get; set; }

        public virtual ICollection<OPRT_REJECT> OPRT_REJECT { get; set; }

        public virtual SECT_PROFILE SECT_PROFILE { get; set; }
    }
}
