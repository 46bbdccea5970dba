/*
 * Profile record with a required name of up to 50 characters, holding the users assigned to it and
 * its SECT_FUNCTION entries.
 */
namespace ElvitixPlus.DomainModel.Seguridad
{
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    public class SECT_PROFILE
    {
        public SECT_PROFILE()
        {
            // Both collections start empty so either can be filled without a null check.
            SECT_USER = new HashSet<SECT_USER>();
            SECT_FUNCTION = new HashSet<SECT_FUNCTION>();
        }

        [Key]
        public int PROFILE_ID { get; set; }

        [Required]
        [StringLength(50)]
        public string PROFILE_NAME { get; set; }

        public virtual ICollection<SECT_USER> SECT_USER { get; set; }

        public virtual ICollection<SECT_FUNCTION> SECT_FUNCTION { get; set; }
    }
}
