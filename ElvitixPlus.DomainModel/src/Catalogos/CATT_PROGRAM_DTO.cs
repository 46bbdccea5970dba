/*
 * Carries only a program's key and name, without its status columns or barcode collection.
 */
namespace ElvitixPlus.DomainModel.Catalogos
{
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    public class CATT_PROGRAM_DTO
    {
        public int PROGRAM_ID { get; set; }

        public string PROGRAM_NAME { get; set; }
    }
}
