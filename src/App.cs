/*
 * Boots an Avalonia desktop app with the Fluent theme, then opens a main window whose view model
 * is built from the first command-line argument.
 */
using Avalonia;
using Avalonia.Controls.ApplicationLifetimes;
using Avalonia.Themes.Fluent;
using PhysOn.Desktop.Views;

namespace PhysOn.Desktop;

public class App : Application
{
    public static void Main(string[] args) =>
        AppBuilder.Configure<App>().UsePlatformDetect().StartWithClassicDesktopLifetime(args);

    public override void Initialize() => Styles.Add(new FluentTheme());

    public override void OnFrameworkInitializationCompleted()
    {
        // Only a classic desktop lifetime supplies Args and a MainWindow slot.
        if (ApplicationLifetime is IClassicDesktopStyleApplicationLifetime desktop)
            desktop.MainWindow = new MainWindow { DataContext = new MainWindowViewModel(desktop.Args[0]) };
    }
}
