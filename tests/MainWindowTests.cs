/*
 * Headless UI test that shows the main window over a sample conversation file and checks how each
 * message renders as a bordered bubble; BuildAvaloniaApp is the builder the assembly attribute
 * names.
 */
using System.Linq;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Headless;
using Avalonia.Headless.XUnit;
using Avalonia.LogicalTree;
using PhysOn.Desktop.Views;
using Xunit;

[assembly: AvaloniaTestApplication(typeof(PhysOn.Desktop.Tests.MainWindowTests))]

namespace PhysOn.Desktop.Tests;

public class MainWindowTests
{
    public static AppBuilder BuildAvaloniaApp() =>
        AppBuilder.Configure<App>().UseHeadless(new AvaloniaHeadlessPlatformOptions());

    [AvaloniaFact]
    public void ShowsTheConversationAsMessageBubbles()
    {
        // The relative path resolves against the test's working directory, four levels up.
        var viewModel = new MainWindowViewModel("../../../../conversation.json");
        var window = new MainWindow { DataContext = viewModel };
        window.Show();

        // Treats every Border in the logical tree as a bubble, in message order.
        var bubbles = window.GetLogicalDescendants().OfType<Border>().ToList();
        Assert.Equal(viewModel.MessageBubblePadding, bubbles[0].Padding);
        Assert.Equal(["message-bubble", "message-bubble mine pending", "message-bubble mine failed"],
            bubbles.Select(bubble => string.Join(" ", bubble.Classes)));
        // Expects only the first bubble's panel to show its first child.
        Assert.Equal([true, false, false],
            bubbles.Select(bubble => ((StackPanel)bubble.Child).Children[0].IsVisible));
    }
}
