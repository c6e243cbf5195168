/*
 * Loads a conversation's messages from a JSON file for the main window, plus a fixed bubble
 * padding.
 */
using System.IO;
using System.Text.Json;
using Avalonia;

namespace PhysOn.Desktop;

public class MainWindowViewModel(string conversationPath)
{
    public Thickness MessageBubblePadding { get; } = new(12, 8);

    /// <summary>
    /// The file is read and parsed during construction, so read or parse errors surface from the
    /// constructor.
    /// </summary>
    public MessageItemViewModel[] Messages { get; } =
        JsonSerializer.Deserialize<MessageItemViewModel[]>(File.ReadAllText(conversationPath));
}

public record MessageItemViewModel(
    string SenderName, bool ShowSenderName, string Text, string MetaText, bool IsMine, bool IsPending, bool IsFailed);
