using System;

namespace Common.Helper
{
    /// <summary>
    /// Wraps a folder path; Current holds the application's base directory, fixed when the type is
    /// initialized.
    /// </summary>
    public class FolderHelper
    {
        public static FolderHelper Current { get; } = new FolderHelper(AppDomain.CurrentDomain.BaseDirectory);

        public string Path { get; private set; }

        public FolderHelper(string path)
        {
            Path = path;
        }
    }
}
