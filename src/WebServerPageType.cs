using System.ComponentModel;

/// <summary>
/// Webserver pages to send back in HTML format
/// </summary>
public enum WebServerPageType
{
    /// <summary>
    /// Values 0-4 are explicit. Description holds the page title text, separate from the member
    /// name.
    /// </summary>
    [Description("Publishing")]
    Publishing = 0,
    [Description("Publishing with Password)")]
    PublishingWithPassword = 1,
    [Description("Web File Drop Main")]
    FileDropMain = 2,
    [Description("Web File Drop Describe")]
    FileDropDescribe = 3,
    [Description("Web File Drop Success")]
    FileDropSuccess = 4
}
