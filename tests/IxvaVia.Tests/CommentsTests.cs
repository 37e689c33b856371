/*
 * These tests exercise the Comments page end to end. Each test starts the app through Conference,
 * taps the Comments menu entry with StandInPlatform, fills the form's named controls and clicks
 * send. The outcome is read from three places: the alert titles StandInPlatform records, the
 * form's fields afterwards, and the lines the server appends to comments.txt in Conference.Data.
 * The server writes one JSON object per line. Tests run one at a time, as Conference's assembly
 * attribute sets, so a line count taken before a click and another taken after it belong to that
 * test alone.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using FormsHost;
using Newtonsoft.Json;
using Xamarin.Forms;
using Xunit;

namespace IxvaVia.Tests
{
    public class CommentsTests
    {
        /// <summary>
        /// comments.txt builds up across tests, because Conference rewrites only the two JSON files
        /// in Data and never clears this one, so tests compare counts rather than totals.
        /// </summary>
        static readonly string Received = Path.Combine(Conference.Data, "comments.txt");

        /// <summary>
        /// Until the server appends the first comment, the file does not exist, and that counts as
        /// zero comments.
        /// </summary>
        static string[] ReceivedComments() => File.Exists(Received) ? File.ReadAllLines(Received) : new string[0];

        [Fact]
        public void ASubmittedCommentReachesTheServerAndTheFormIsCleared()
        {
            var page = StandInPlatform.TapMenu(Conference.Start(), "Comments");
            var before = ReceivedComments().Length;
            // The test expects index 2 of the subject picker to be posted as the topic
            // Suggestions, which the assert below checks.
            page.FindByName<Picker>("pick").SelectedIndex = 2;
            page.FindByName<Entry>("name").Text = "Pat Doe";
            page.FindByName<Editor>("comments").Text = "More captions, please.";

            // The file is read straight after this call, so the post must have finished by the
            // time the click returns.
            page.FindByName<Button>("send").SendClicked();

            var received = ReceivedComments();
            Assert.Equal(before + 1, received.Length);
            Assert.Equal(new Dictionary<string, string> { ["topic"] = "Suggestions", ["name"] = "Pat Doe", ["comment"] = "More captions, please." },
                JsonConvert.DeserializeObject<Dictionary<string, string>>(received.Last()));
            Assert.Equal("Send!", StandInPlatform.Alerts.Last());
            // After a successful send, the form resets: the caption and picker title go back to
            // the prompt, and both text fields are emptied.
            Assert.Equal("Select a subject", page.FindByName<Label>("subjectLabel").Text);
            Assert.Equal("Select a subject", page.FindByName<Picker>("pick").Title);
            Assert.Empty(page.FindByName<Entry>("name").Text);
            Assert.Empty(page.FindByName<Editor>("comments").Text);
        }

        [Fact]
        public void WithTheServerStoppedTheVisitorIsToldAndTheFormIsKept()
        {
            var page = StandInPlatform.TapMenu(Conference.Start(), "Comments");
            page.FindByName<Picker>("pick").SelectedIndex = 2;
            page.FindByName<Entry>("name").Text = "Pat Doe";
            // This proxy is expected to refuse the connection, so the post fails; the next
            // Conference.Start sets the proxy back to the server.
            WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:1");

            page.FindByName<Button>("send").SendClicked();

            Assert.Equal("Not sent", StandInPlatform.Alerts.Last());
            Assert.Equal("Pat Doe", page.FindByName<Entry>("name").Text);
        }

        [Fact]
        public void WithoutASubjectNothingIsSentAndTheVisitorIsTold()
        {
            var page = StandInPlatform.TapMenu(Conference.Start(), "Comments");
            var before = ReceivedComments().Length;
            // No subject is picked, so only the name is filled.
            page.FindByName<Entry>("name").Text = "Pat Doe";

            page.FindByName<Button>("send").SendClicked();

            Assert.Equal("Invalid Subject or Name", StandInPlatform.Alerts.Last());
            // The unchanged line count shows that no post reached the server.
            Assert.Equal(before, ReceivedComments().Length);
        }
    }
}
