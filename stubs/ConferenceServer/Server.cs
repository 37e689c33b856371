// Stand-in for the conference's web server, which can't be had here. It serves the schedule and
// the speakers as JSON from a data folder and takes the comment form's posts, keeping each comment
// in comments.txt in that folder. The app keeps its own addresses: a run points the app's HTTP
// here through the standard proxy setting, HTTP_PROXY=http://127.0.0.1:PORT, and the requests are
// served by their path.
//   dotnet run --project stubs/ConferenceServer -- --urls http://127.0.0.1:5080 [--data FOLDER]
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;

namespace ConferenceServer
{
    public static class Server
    {
        static readonly object commentsLock = new object();

        public static void Main(string[] args)
        {
            Build(args).Run();
        }

        /// <summary>
        /// Builds the server from its command line: --urls, and --data for the data folder
        /// (./data by default).
        /// </summary>
        public static WebApplication Build(string[] args)
        {
            var builder = WebApplication.CreateBuilder(args);
            var data = Path.GetFullPath(builder.Configuration["data"] ?? "data");
            var app = builder.Build();

            app.MapGet("/schedule.json", () => Results.File(Path.Combine(data, "schedule.json"), "application/json"));
            app.MapGet("/speakers.json", () => Results.File(Path.Combine(data, "speakers.json"), "application/json"));
            app.MapPost("/comment.php", async (HttpRequest request) =>
            {
                var form = await request.ReadFormAsync();
                var comment = JsonSerializer.Serialize(new Dictionary<string, string>
                {
                    ["topic"] = form["topic"],
                    ["name"] = form["name"],
                    ["comment"] = form["comment"],
                });
                Console.WriteLine($"COMMENT {comment}");
                lock (commentsLock)
                    File.AppendAllText(Path.Combine(data, "comments.txt"), comment + Environment.NewLine);
                return "Thank you for your comment.";
            });
            return app;
        }
    }
}
