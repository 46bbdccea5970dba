/*
 * Registers a scanned barcode: it serialises the code and a program, with either a user or an atc
 * and reseller pair, into JSON and posts it to api/Barcode/.
 */
using Newtonsoft.Json;
using System;
using System.Net.Http;
using System.Threading.Tasks;

namespace FentaFen.Servicios
{
    public class CodigoBarraServicio
    {
        public async Task<string> registrarCodigoBarraUser(string codigo, int program, int user)
        {
            HelperAPI oHelperAPI = new HelperAPI();
            var regBarCode = JsonConvert.SerializeObject(new
            {
                barcode = codigo,
                program = program,
                user = user
            });
            await oHelperAPI.ClientePostBarCode(regBarCode);

            // Returns HelperAPI's message whether or not the post succeeded, so the caller gets
            // either the response body or the error or no-connection text.
            return oHelperAPI.Mensaje;
        }

        public async Task<string> registrarCodigoBarraAtc(string codigo, int program,int atc, int reseller)
        {
            HelperAPI oHelperAPI = new HelperAPI();
            var regBarCode = JsonConvert.SerializeObject(new
            {
                barcode = codigo,
                program = program,
                atc = atc,
                reseller = reseller
            });
            await oHelperAPI.ClientePostBarCode(regBarCode);

            return oHelperAPI.Mensaje;
        }
    }
}
