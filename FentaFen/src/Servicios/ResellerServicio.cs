/*
 * Fetches the resellers for one id from api/Reseller/{id} and deserialises the body into a list of
 * CATT_RESELLER_DTO. When the request fails it throws with HelperAPI's message rather than
 * returning an empty list.
 */
using ElvitixPlus.DomainModel.Catalogos;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;

namespace FentaFen.Servicios
{
    public class ResellerServicio
    {
        public async Task<List<CATT_RESELLER_DTO>> GetResellers(int id)
        {
            HelperAPI oHelperAPI = new HelperAPI();
            var requestResult = await oHelperAPI.ClientRequestGetResellers("api/Reseller", id);
            if (requestResult)
            {
                return JsonConvert.DeserializeObject<List<CATT_RESELLER_DTO>>(oHelperAPI.Mensaje);
            }
            else
            {
                throw new Exception(oHelperAPI.Mensaje);
            }
        }
    }
}
