using Xamarin.Forms;

namespace IxvaVia.Controls
{
    /// <summary>
    /// A scroll view that moves its header view (ParallaxView) at half the scroll speed.
    /// </summary>
    public class ParallaxScrollView : ScrollView
    {
        public static readonly BindableProperty ParallaxViewProperty =
            BindableProperty.Create(nameof(ParallaxView), typeof(View), typeof(ParallaxScrollView), null);

        public View ParallaxView
        {
            get => (View)GetValue(ParallaxViewProperty);
            set => SetValue(ParallaxViewProperty, value);
        }

        public ParallaxScrollView()
        {
            Scrolled += (sender, e) => Parallax();
        }

        /// <summary>
        /// Sets the header's offset from the current scroll position.
        /// </summary>
        public void Parallax()
        {
            if (ParallaxView == null)
                return;

            ParallaxView.TranslationY = -ScrollY / 2;
        }
    }
}
