/*
 * Sub-region catalog record: it belongs to one region through REGION_ID and CATT_REGION, and
 * groups the resellers whose SREGION_ID points at it.
 */
namespace ElvitixPlus.DomainModel.Catalogos
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    public class CATT_SREGION
    {
        public CATT_SREGION()
        {
            // An empty set lets resellers be added before the sub-region is saved.
            CATT_RESELLER = new HashSet<CATT_RESELLER>();
        }

        [Key]
        public int SREGION_ID { get; set; }

        /// <summary>
        /// Non-nullable, so every sub-region carries a region id.
        /// </summary>
        public int REGION_ID { get; set; }

        [Required]
        [StringLength(100)]
        public string SREGION_NAME { get; set; }

        public bool? SREGION_ACTIVE { get; set; }

        public DateTime? SREGION_DATCRE { get; set; }

        public DateTime? SREGION_DATREM { get; set; }

        public int? USER_ID { get; set; }

        public virtual CATT_REGION CATT_REGION { get; set; }

        public virtual ICollection<CATT_RESELLER> CATT_RESELLER { get; set; }
    }
}
