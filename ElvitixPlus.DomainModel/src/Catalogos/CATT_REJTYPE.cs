/*
 * Rejection type catalog: a required name of up to 150 characters and the OPRT_REJECT rows whose
 * REJTYPE_ID refers to it.
 */
namespace ElvitixPlus.DomainModel.Catalogos
{
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using Operacion;

    public class CATT_REJTYPE
    {
        public CATT_REJTYPE()
        {
            // Starts empty so rejections can be added without a null check.
            OPRT_REJECT = new HashSet<OPRT_REJECT>();
        }

        [Key]
        public int REJTYPE_ID { get; set; }

        [Required]
        [StringLength(150)]
        public string REJTYPE_NAME { get; set; }

        public virtual ICollection<OPRT_REJECT> OPRT_REJECT { get; set; }
    }
}
