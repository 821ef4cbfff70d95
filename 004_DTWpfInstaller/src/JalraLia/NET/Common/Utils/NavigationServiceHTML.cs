/*
 * Turns a string with a small tag subset into TextBlock inlines: attaching Text or UnColoredText
 * to a TextBlock runs SetTextToTextBlock, which splits the string into plain Runs, Hyperlinks,
 * bold Runs and colored Runs. A link whose URI starts with "cmd:" runs the ICommand attached to
 * the same TextBlock through the Command property, which OnCommandChanged keeps in a weak table.
 * Other links go to Process.Start. Tags are handled in stages, first all links, then bold in what
 * follows the last link, then font in what follows the last bold, so a tag of a later kind that
 * appears before an earlier kind stays as literal text.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Documents;
using System.Diagnostics;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Windows.Input;

namespace JalraLia.NET.Common.Utils
{
    /// <summary>
    /// NavigationService for applying simple-customization-html-markup to text.
    /// Now supports:
    /// 1) <b></b>
    /// 2) <a href=""></a>
    /// 3) <font color="#FF00FF"></font> - default transparent, #00000000
    /// </summary>
    public static class NavigationServiceHTML
    {
        /// <summary>
        /// Setting this on a TextBlock re-parses the string with font colors applied. UnColoredText
        /// parses the same way but ignores colors. Both rewrite the same Inlines, so the one set
        /// last decides what is shown.
        /// </summary>
        public static readonly
            DependencyProperty TextProperty =
                DependencyProperty.RegisterAttached("Text", typeof(string),
                typeof(NavigationServiceHTML), new PropertyMetadata(null, OnTextChanged));
        public static readonly
            DependencyProperty UnColoredTextProperty =
                DependencyProperty.RegisterAttached("UnColoredText", typeof(string),
                typeof(NavigationServiceHTML), new PropertyMetadata(null, OnUnColoredTextChanged));
        /// <summary>
        /// Only links of the form cmd: use this. OnCommandChanged records it per TextBlock, and
        /// OnUrlClick looks it up there.
        /// </summary>
        public static readonly
            DependencyProperty CommandProperty =
                DependencyProperty.RegisterAttached("Command", typeof(ICommand),
                typeof(NavigationServiceHTML), new PropertyMetadata(null, OnCommandChanged));

        /// <summary>
        /// Keyed by the TextBlock that got the Command property. OnUrlClick looks up the
        /// hyperlink's parent TextBlock here to find the command to run. The keys are held weakly,
        /// so a closed view's TextBlocks can be collected.
        /// </summary>
        private static ConditionalWeakTable<TextBlock, ICommand> _registeredCommands = new ConditionalWeakTable<TextBlock, ICommand>();

        public static string GetText(DependencyObject d)
        {
            return d.GetValue(TextProperty) as string;
        }

        public static void SetText(DependencyObject d, string value)
        {
            d.SetValue(TextProperty, value);
        }

        public static string GetUnColoredText(DependencyObject d)
        {
            return d.GetValue(UnColoredTextProperty) as string;
        }

        public static void SetUnColoredText(DependencyObject d, string value)
        {
            d.SetValue(UnColoredTextProperty, value);
        }

        public static ICommand GetCommand(DependencyObject d)
        {
            return d.GetValue(CommandProperty) as ICommand;
        }

        public static void SetCommand(DependencyObject d, ICommand value)
        {
            d.SetValue(CommandProperty, value);
        }

        /// <summary>
        /// Blank or null text only clears the TextBlock's previous inlines. A missing
        /// closing quote or closing tag makes IndexOf return -1, and Substring then throws.
        /// </summary>
        public static void SetTextToTextBlock(TextBlock text_block, string new_text, bool useColors = true)
        {
            if (text_block == null)
                return;

            text_block.Inlines.Clear();
            if(string.IsNullOrWhiteSpace(new_text))
                return;

            // The outer check has already returned for null or blank text, so this search always
            // runs on a non-empty string.
            int pos = new_text.IndexOf("<a href");
            if(string.IsNullOrEmpty(new_text))
                return;

            bool isAdded = false;
            {
                text_block.Inlines.Clear();
                // Example: for Go <a href="cmd:x">here</a> now this loop adds the Run "Go " and a
                // Hyperlink "here" to cmd:x, leaving " now" for the later stages and the final
                // Run.
                while (pos != -1)
                {
                    isAdded = true;
                    text_block.Inlines.Add(new Run(new_text.Substring(0, pos)));
                    // 9 is the length of <a href= plus the opening quote, so the remainder starts
                    // at the URL itself.
                    new_text = new_text.Substring(pos + 9, new_text.Length - pos - 9);

                    int subpos = new_text.IndexOf("\"");
                    string link = new_text.Substring(0, subpos);

                    // Skipping 2 drops the closing quote and the >, so the markup must be exactly
                    // "> with nothing in between.
                    new_text = new_text.Substring(subpos + 2, new_text.Length - subpos - 2);
                    subpos = new_text.IndexOf("</a>");
                    string link_name = new_text.Substring(0, subpos);

                    // 4 is the length of </a>.
                    new_text = new_text.Substring(subpos + 4, new_text.Length - subpos - 4);

                    Hyperlink hyperlink = new Hyperlink(new Run(link_name));
                    // new Uri needs an absolute URI; a relative string throws UriFormatException.
                    // "cmd:x" parses because cmd counts as a scheme.
                    hyperlink.NavigateUri = new Uri(link);
                    hyperlink.Click += OnUrlClick;
                    text_block.Inlines.Add(hyperlink);
                    pos = new_text.IndexOf("<a href");
                }

                pos = new_text.IndexOf("<b>");
                while (pos != -1)
                {
                    isAdded = true;
                    text_block.Inlines.Add(new Run(new_text.Substring(0, pos)));
                    // 3 is the length of <b>. Bold text is taken verbatim, so tags nested inside
                    // it are shown literally.
                    new_text = new_text.Substring(pos + 3, new_text.Length - pos - 3);
                    int subpos = new_text.IndexOf("</b>");
                    string bolded = new_text.Substring(0, subpos);

                    new_text = new_text.Substring(subpos + 4, new_text.Length - subpos - 4);

                    Run bold_text = new Run(bolded);
                    bold_text.FontWeight = FontWeights.Bold;
                    text_block.Inlines.Add(bold_text);
                    pos = new_text.IndexOf("<b>");
                }

                pos = new_text.IndexOf("<font color");
                while (pos != -1)
                {
                    isAdded = true;
                    text_block.Inlines.Add(new Run(new_text.Substring(0, pos)));
                    // 13 is the length of <font color= plus the opening quote.
                    new_text = new_text.Substring(pos + 13, new_text.Length - pos - 13);

                    int subpos = new_text.IndexOf("\"");
                    string color = new_text.Substring(0, subpos);
                    // An empty color attribute falls back to fully transparent, which hides the
                    // text when colors are used.
                    if (string.IsNullOrWhiteSpace(color))
                        color = "#00000000";

                    new_text = new_text.Substring(subpos + 2, new_text.Length - subpos - 2);
                    subpos = new_text.IndexOf("</font>");
                    string fontText = new_text.Substring(0, subpos);

                    // 7 is the length of </font>.
                    new_text = new_text.Substring(subpos + 7, new_text.Length - subpos - 7);

                    Run color_text;
                    // The color string is parsed only on this branch, so an invalid color throws
                    // with colors on but is ignored by UnColoredText.
                    if (useColors)
                        color_text = new Run(fontText)
                        {
                            Foreground = new SolidColorBrush((Color)ColorConverter.ConvertFromString(color))
                        };
                    else color_text = new Run(fontText);
                    text_block.Inlines.Add(color_text);
                    pos = new_text.IndexOf("<font color");
                }

                // Without any tag, the inlines are cleared again and the whole text becomes the
                // single Run below.
                if(!isAdded)
                    text_block.Inlines.Clear();
                // Whatever follows the last tag is always added, even when that leaves an empty
                // Run.
                text_block.Inlines.Add(new Run(new_text));
            }
        }

        /// <summary>
        /// A target that is not a TextBlock casts to null, and SetTextToTextBlock then returns
        /// without doing anything.
        /// </summary>
        private static void OnTextChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            TextBlock text_block = d as TextBlock;
            string new_text = e.NewValue as string;

            SetTextToTextBlock(text_block, new_text);
        }

        private static void OnUnColoredTextChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            TextBlock text_block = d as TextBlock;
            string new_text = e.NewValue as string;

            SetTextToTextBlock(text_block, new_text, false);
        }

        private static void OnCommandChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            TextBlock text_block = d as TextBlock;
            var new_command = e.NewValue as ICommand;
            // On anything other than a TextBlock the key is null, and the table throws. A
            // null value stores null, which OnUrlClick would then call.
            _registeredCommands.Remove(text_block);
            // ConditionalWeakTable.Add throws when the key is already present, so the previous
            // entry is removed first; this lets the command be replaced.
            _registeredCommands.Add(text_block, new_command);
        }

        private static void OnUrlClick(object sender, RoutedEventArgs e)
        {
            Hyperlink link = (Hyperlink)sender;

            if(link.NavigateUri.ToString().StartsWith("cmd:"))
            {
                try
                {
                    // Parent is the TextBlock only because SetTextToTextBlock adds each Hyperlink
                    // straight to its Inlines.
                    var text_block = link.Parent as TextBlock;
                    if (_registeredCommands.TryGetValue(text_block, out var command))
                    {
                        // The part after cmd: is never passed on; Execute gets null, so every cmd:
                        // link in one TextBlock runs the same command. Any exception from the
                        // lookup or the command is swallowed below.
                        command.Execute(null);
                    }
                }
                catch (Exception)
                {
                }
            }
            else
            {
                // The URI text goes straight to Process.Start, and unlike the cmd: branch,
                // exceptions here are not caught.
                Process.Start(link.NavigateUri.ToString());
            }
        }
    }
}
