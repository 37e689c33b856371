/*
 * Lets a visitor choose a subject, type a name and comment, and post them as form fields to a web
 * endpoint. The picker handler copies the chosen item into subjectLabel, and SendPost treats that
 * label's placeholder text as "no subject chosen". After an upload returns, the label, picker
 * title and entries go back to their placeholder state.
 */
using System;
using System.ComponentModel;
using Xamarin.Forms;
using System.Net;
using System.Collections.Specialized;

namespace IxvaVia.Views
{
    [DesignTimeVisible(true)]
    public partial class CommentsPage : ContentPage
    {
        public CommentsPage()
        {
            InitializeComponent();
        }

        private void SendPost(object sender, System.EventArgs args)
        {
            // This compares against the exact placeholder string that the reset below writes back,
            // so the two must stay identical.
            if (subjectLabel.Text != "Select a subject")
            {
                try
                {
                    string url = "http://www.comments.example/comment.php";
                    var wb = new WebClient();
                    var data = new NameValueCollection();
                    data["topic"] = subjectLabel.Text;
                    data["name"] = name.Text;
                    data["comment"] = comments.Text;
                    // UploadValues blocks until the server replies and throws on network or HTTP
                    // error status, which lands in the catch below.
                    wb.UploadValues(url, "POST", data);
                    wb.Dispose();

                    // The form is reset only after the upload returns; any exception skips the
                    // reset, leaving the entries as typed, and tells the visitor it was not sent.
                    DisplayAlert("Send!", "Message been successful send", "ok");
                    subjectLabel.Text = "Select a subject";
                    pick.Title = "Select a subject";
                    name.Text = string.Empty;
                    name.Placeholder = "Enter your name here.";
                    comments.Text = string.Empty;
                }
                catch (Exception)
                {
                    DisplayAlert("Not sent", "Your comment could not be sent. Please try again.", "Ok");
                }
            }
            else
            {
                DisplayAlert("Invalid Subject or Name", "Please select a subject or fill in your name", "Ok");
            }
        }


        void OnPickerSelectedIndexChanged(object sender, EventArgs e)
        {
            var picker = (Picker)sender;
            int selectedIndex = picker.SelectedIndex;

            // SelectedIndex is -1 when nothing is selected; the label then keeps its earlier text.
            if (selectedIndex != -1)
            {
                subjectLabel.Text = picker.Items[selectedIndex];
            }
        }
    }
}
