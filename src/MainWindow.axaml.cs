/*
 * Loads the main window from its XAML, then registers a code-built template so each
 * MessageItemViewModel shown in the window renders as a bordered bubble. The bubble's style
 * classes, sender line, text and caption bind to the item's properties, while its padding comes
 * from the window's own DataContext.
 */
using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.Templates;
using Avalonia.Data;
using Avalonia.Input;
using Avalonia.Markup.Xaml;
using Avalonia.Media;

namespace PhysOn.Desktop.Views;

public partial class MainWindow : Window
{
    public MainWindow()
    {
        InitializeComponent();
        // The template ignores both arguments and builds a fresh control tree per item; its
        // bindings resolve against the item, which becomes the tree's DataContext.
        DataTemplates.Add(new FuncDataTemplate<MessageItemViewModel>((_, _) => BuildMessageBubble()));
    }

    private void InitializeComponent()
    {
        AvaloniaXamlLoader.Load(this);
    }

    private static Control BuildMessageBubble()
    {
        var bubble = new Border();
        bubble.Classes.Add("message-bubble");
        // The null third argument means no anchor is given, so each class toggles
        // directly from its boolean property.
        bubble.BindClass("mine", new Binding("IsMine"), null);
        bubble.BindClass("pending", new Binding("IsPending"), null);
        bubble.BindClass("failed", new Binding("IsFailed"), null);
        // Padding bypasses the message item and reads the enclosing Window's DataContext, so one
        // window-level value sizes every bubble.
        bubble.Bind(Border.PaddingProperty, new Binding("DataContext.MessageBubblePadding")
        {
            RelativeSource = new RelativeSource(RelativeSourceMode.FindAncestor)
            {
                AncestorType = typeof(Window)
            }
        });

        var content = new StackPanel
        {
            Spacing = 4
        };
        bubble.Child = content;

        var sender = new TextBlock
        {
            FontWeight = FontWeight.SemiBold
        };
        sender.Bind(TextBlock.TextProperty, new Binding("SenderName"));
        sender.Classes.Add("caption");
        // The sender line stays in the panel but is hidden whenever ShowSenderName is false.
        sender.Bind(Visual.IsVisibleProperty, new Binding("ShowSenderName"));
        content.Children.Add(sender);

        var text = new TextBlock
        {
            FontSize = 13,
            Foreground = new SolidColorBrush(Color.Parse("#111418")),
            TextWrapping = TextWrapping.Wrap
        };
        text.Bind(TextBlock.TextProperty, new Binding("Text"));
        content.Children.Add(text);

        var meta = new TextBlock();
        meta.Bind(TextBlock.TextProperty, new Binding("MetaText"));
        meta.Classes.Add("caption");
        content.Children.Add(meta);

        return bubble;
    }
}
