// Part of the stand-in platform: prints what a page shows, its title and the text of its views in
// order (an image by its file), hidden views left out, a list's rows built from their templates
// (one row a line, group headers marked with #).
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Xamarin.Forms;

namespace FormsHost
{
    public static class PageText
    {
        public static List<string> Lines(Page page)
        {
            var lines = new List<string> { $"== {page.Title}" };
            Walk(page, lines);
            return lines;
        }

        static void Walk(Element element, List<string> lines)
        {
            if (element is VisualElement view && (!view.IsVisible || view.Opacity == 0))
                return;
            switch (element)
            {
                case Label label:
                    Add(lines, label.FormattedText?.ToString() ?? label.Text);
                    return;
                case Button button:
                    Add(lines, $"[{button.Text}]");
                    return;
                case InputView input:
                    Add(lines, string.IsNullOrEmpty(input.Text) ? input.Placeholder : input.Text);
                    return;
                case Picker picker:
                    Add(lines, (picker.SelectedItem as string) ?? picker.Title);
                    return;
                case Image image when image.Source is FileImageSource file:
                    Add(lines, $"(image {file.File})");
                    return;
                case WebView web when web.Source is HtmlWebViewSource html:
                    Add(lines, $"{html.Html} (base {html.BaseUrl})");
                    return;
                case ListView list:
                    foreach (var item in list.ItemsSource ?? new object[0])
                    {
                        if (list.IsGroupingEnabled)
                        {
                            Add(lines, "# " + Row(list.GroupHeaderTemplate, item));
                            foreach (var inGroup in (IEnumerable)item)
                                Add(lines, Row(list.ItemTemplate, inGroup));
                        }
                        else
                            Add(lines, Row(list.ItemTemplate, item));
                    }
                    return;
                case CarouselPage carousel:
                    foreach (var child in carousel.Children)
                        lines.AddRange(Lines(child));
                    return;
            }
            foreach (var child in ((IElementController)element).LogicalChildren)
                Walk(child, lines);
        }

        static string Row(DataTemplate template, object item)
        {
            if (template == null)
                return item.ToString();
            var cell = (ViewCell)template.CreateContent();
            cell.BindingContext = item;
            var texts = new List<string>();
            Walk(cell.View, texts);
            return string.Join(" | ", texts);
        }

        static void Add(List<string> lines, string text)
        {
            if (!string.IsNullOrWhiteSpace(text))
                lines.Add(text.Trim());
        }
    }
}
