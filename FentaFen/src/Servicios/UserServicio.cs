/*
 * Signs in an ordinary user through api/User/{user}/{password}. The body must be text that
 * Convert.ToBoolean accepts, such as true or false, or a FormatException follows, and a failed
 * request throws with HelperAPI's message.
 */
using Newtonsoft.Json;
using System;
using System.Net.Http;
using System.Threading.Tasks;

namespace FentaFen.Servicios
{
    public class UserServicio
    {
        public async Task<bool> GetAuth(int user, string psw)
        {
            HelperAPI oHelperAPI = new HelperAPI();
            var requestResult = await oHelperAPI.ClientRequestGetAuth("api/User",user,psw);            
            if (requestResult)
            {
                return Convert.ToBoolean(oHelperAPI.Mensaje);
            }
            else
            {
                throw new Exception(oHelperAPI.Mensaje);
            }
        }
    }
}
