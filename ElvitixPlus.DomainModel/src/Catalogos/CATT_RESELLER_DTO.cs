/*
 * Carries only a reseller's key and name, without its links, status columns or collections.
 */
namespace ElvitixPlus.DomainModel.Catalogos
{
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    public class CATT_RESELLER_DTO
    {
        public int RESELLER_ID { get; set; }

        public string RESELLER_NAME { get; set; }
    }
}
