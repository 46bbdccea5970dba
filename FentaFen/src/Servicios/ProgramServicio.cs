/*
 * Fetches the program catalogue from api/Program and deserialises the JSON body into a list of
 * CATT_PROGRAM_DTO. A failed request becomes an exception that carries HelperAPI's message.
 */
using ElvitixPlus.DomainModel.Catalogos;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;

namespace FentaFen.Servicios
{
    public class ProgramServicio
    {
        public async Task<List<CATT_PROGRAM_DTO>> GetPrograms()
        {
            HelperAPI oHelperAPI = new HelperAPI();
            var requestResult = await oHelperAPI.ClientRequestGet("api/Program");
            if (requestResult)
            {
                return JsonConvert.DeserializeObject<List<CATT_PROGRAM_DTO>>(oHelperAPI.Mensaje);
            }
            else
            {
                throw new Exception(oHelperAPI.Mensaje);
            }
        }
    }
}
