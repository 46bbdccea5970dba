/*
 * Region catalog record with a required name of up to 100 characters and the sub-regions whose
 * REGION_ID points at it.
 */
namespace ElvitixPlus.DomainModel.Catalogos
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    public class CATT_REGION
    {
        public CATT_REGION()
        {
            // An empty set lets sub-regions be attached to a new region without a null check.
            CATT_SREGION = new HashSet<CATT_SREGION>();
        }

        [Key]
        public int REGION_ID { get; set; }

        [Required]
        [StringLength(100)]
        public string REGION_NAME { get; set; }

        public bool? REGION_ACTIVE { get; set; }

        public DateTime? REGION_DATCRE { get; set; }

        public DateTime? REGION_DATREM { get; set; }

        public int? USER_ID { get; set; }

        public virtual ICollection<CATT_SREGION> CATT_SREGION { get; set; }
    }
}
