/*
 * List cell with a bindable selected-background colour, so XAML styles and bindings can set it.
 */
using Xamarin.Forms;

namespace IxvaVia.Cell
{
    public class ExtendedViewCell : ViewCell
    {
        public Color SelectedBackgroundColor
        {
            get => (Color)GetValue(SelectedBackgroundColorProperty);
            set => SetValue(SelectedBackgroundColorProperty, value);
        }

        /// <summary>
        /// Unset cells report Color.Default, and the getter casts the stored value back to Color.
        /// </summary>
        public static readonly BindableProperty SelectedBackgroundColorProperty =
            BindableProperty.Create(nameof(SelectedBackgroundColor), typeof(Color), typeof(ExtendedViewCell), Color.Default);
    }
}
