/*
 * Dealer catalog record whose name, agreement and SAP code are required strings capped at 350, 50
 * and 50 characters. Its active flag, creation and removal dates and user id are nullable.
 */
namespace ElvitixPlus.DomainModel.Catalogos
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    public class CATT_DEALER
    {
        public CATT_DEALER()
        {
            // Starts empty so resellers under this dealer can be added without a null check.
            CATT_RESELLER = new HashSet<CATT_RESELLER>();
        }

        [Key]
        public int DEALER_ID { get; set; }

        [StringLength(350)]
        [Required]
        public string DEALER_NAME { get; set; }

        [Required]
        [StringLength(50)]
        public string DEALER_AGREEMENT { get; set; }

        [Required]
        [StringLength(50)]
        public string DEALER_SAP { get; set; }

        public bool? DEALER_ACTIVE { get; set; }

        public DateTime? DEALER_DATCRE { get; set; }

        public DateTime? DEALER_DATREM { get; set; }

        public int? USER_ID { get; set; }

        public virtual ICollection<CATT_RESELLER> CATT_RESELLER { get; set; }
    }
}
