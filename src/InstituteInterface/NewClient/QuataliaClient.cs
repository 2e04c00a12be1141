using System.Collections.Generic;
using System.Configuration;
using System.Net.Http;
using System.Text;
using InstituteInterface.NewClient.Models;
using Newtonsoft.Json;

namespace InstituteInterface.NewClient
{
    /// <summary>
    /// The institute's slip and result service, on the base URL of appSettings QuataliaUrl.
    /// A status that is not a success throws.
    /// </summary>
    public class QuataliaClient
    {
        private static readonly HttpClient client = new HttpClient();
        private readonly string sUrl = ConfigurationManager.AppSettings["QuataliaUrl"];

        // < 의뢰지 전송 > ///////////////////////////////////////
        public void SendSlips(List<Slip> rlistSlip)
        {
            StringContent content = new StringContent(JsonConvert.SerializeObject(rlistSlip), Encoding.UTF8, "application/json");
            client.PostAsync(sUrl + "slips", content).Result.EnsureSuccessStatusCode();
        }

        // < 결과 수신 : 접수일자 yyyyMMdd 범위 > ///////////////////////////////////////
        public List<DxResult> GetResults(string rsFrom, string rsTo)
        {
            HttpResponseMessage response = client.GetAsync(sUrl + "results?from=" + rsFrom + "&to=" + rsTo).Result.EnsureSuccessStatusCode();
            return JsonConvert.DeserializeObject<ResultSet<DxResult>>(response.Content.ReadAsStringAsync().Result).Value;
        }

        // < 의뢰지 삭제 > ///////////////////////////////////////
        public void DeleteSlip(string receiptNumber)
        {
            client.DeleteAsync(sUrl + "slips/" + receiptNumber).Result.EnsureSuccessStatusCode();
        }
    }
}
