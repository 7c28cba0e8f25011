// Stand-in for the device's share sheet (the NativeShare plug-in): it prints what it is handed.
using System;

public static class NativeShare
{
    public static void Share(string body, string filePath, string url, string subject, string mimeType, bool chooser, string chooserText)
    {
        Console.WriteLine("[share] subject: " + subject + " | " + mimeType + " | text: " + body);
    }
}
