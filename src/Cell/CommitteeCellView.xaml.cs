using Xamarin.Forms;

namespace IxvaVia.Cell
{
    public partial class CommitteeCellView : ContentView
    {
        /// <summary>
        /// The binding context is a committee member: its Name and Role.
        /// </summary>
        public CommitteeCellView()
        {
            InitializeComponent();
        }
    }
}
