using System.Net.Http;
using System.Threading.Tasks;
using IxvaVia.Models;
using Newtonsoft.Json;

namespace IxvaVia.Services
{
    /// <summary>
    /// Reads the schedule and the speakers as JSON from the conference's web server.
    /// </summary>
    public class JsonService
    {
        const string Url = "http://www.comments.example/";
        HttpClient client = new HttpClient();

        public async Task<Schedule[]> GetSchedulesAsync()
        {
            return JsonConvert.DeserializeObject<Schedule[]>(await client.GetStringAsync(Url + "schedule.json"));
        }

        public async Task<Data[]> GetSpeakersAsync()
        {
            return JsonConvert.DeserializeObject<Data[]>(await client.GetStringAsync(Url + "speakers.json"));
        }
    }
}
