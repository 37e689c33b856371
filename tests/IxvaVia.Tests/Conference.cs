/*
 * Every test shares one running conference server but gets fresh data. The server is built from
 * ConferenceServer.Server and started lazily on the first Start, then kept for the whole run. Each
 * Start rewrites schedule.json and speakers.json in the temporary Data folder from the arrays
 * below. It then points the default proxies at the server and starts the app through
 * StandInPlatform, which waits for both loads. Because these files and proxies are shared, tests
 * run one at a time.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using FormsHost;
using IxvaVia;
using IxvaVia.Models;
using Newtonsoft.Json;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace IxvaVia.Tests
{
    /// <summary>
    /// One stand-in conference server for the run, its data written by each test; the app's HTTP
    /// goes to it through the proxy setting, as a run of the README does.
    /// </summary>
    static class Conference
    {
        public static readonly string Data = Directory.CreateTempSubdirectory("ixvavia").FullName;
        static readonly Lazy<string> url = new Lazy<string>(() =>
        {
            // With port 0 the system picks a free port, and Urls then reports the port actually
            // bound, which becomes the proxy address.
            var server = ConferenceServer.Server.Build(new[] { "--urls", "http://127.0.0.1:0", "--data", Data });
            server.StartAsync().GetAwaiter().GetResult();
            return server.Urls.First();
        });

        public static readonly Data[] Speakers =
        {
            new Data { ID = 1, Name = "Ann Lee", Title = "Interpreter", ImageAddress = "lee.jpg" },
            new Data { ID = 2, Name = "Bo Chan", Title = "Researcher", ImageAddress = "chan.jpg" },
            new Data { ID = 3, Name = "Cy Diaz", Title = "Organizer", ImageAddress = "diaz.jpg" },
        };

        /// <summary>
        /// Ann Lee (ID 1) fills firstID on Saturday and Monday and secID on Friday, so DetailPage's
        /// four-slot filter finds three sessions for her.
        /// </summary>
        public static readonly Schedule[] Schedule =
        {
            new Schedule { DayDate = "Sunday", PreTitle = "Closing", FirstPresenter = "Cy Diaz", firstID = 3 },
            new Schedule { DayDate = "Friday", PreTitle = "Language First", FirstPresenter = "Bo Chan", SecondPresenter = ", Ann Lee", firstID = 2, secID = 1, Presentation = "Access in the first year." },
            new Schedule { DayDate = "Friday", FirstPresenter = "LUNCH" },
            new Schedule { DayDate = "Thursday", PreTitle = "Welcome" },
            new Schedule { DayDate = "Saturday", PreTitle = "Discussion", FirstPresenter = "Ann Lee", firstID = 1 },
            new Schedule { DayDate = "Monday", PreTitle = "Farewell", FirstPresenter = "Ann Lee", firstID = 1 },
        };

        /// <summary>
        /// Starts the app through the stand-in platform against this schedule and these speakers.
        /// </summary>
        public static App Start()
        {
            File.WriteAllText(Path.Combine(Data, "schedule.json"), JsonConvert.SerializeObject(Schedule));
            File.WriteAllText(Path.Combine(Data, "speakers.json"), JsonConvert.SerializeObject(Speakers));
            // This sets both the HttpClient and the WebRequest default proxies, which also undoes
            // the refusing proxy a test may leave.
            HttpClient.DefaultProxy = WebRequest.DefaultWebProxy = new WebProxy(url.Value);
            return StandInPlatform.Start();
        }
    }
}
