/// <summary>
/// Holds a path split into directory, name and extension as three strings, stored unchecked.
/// </summary>
public class FileEntry
{
    public string Directory;
    public string Name;
    public string Extension;

    public FileEntry(string directory, string name, string extension)
    {
        this.Directory = directory;
        this.Name = name;
        this.Extension = extension;
    }
}
