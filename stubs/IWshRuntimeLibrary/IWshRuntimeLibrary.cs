// Stand-in for the interop types of the Windows Script Host object model that ShortCut uses. They
// are only declared: the COM object that implements them exists on Windows alone, so under Mono
// ShortCut.CreateShortCut fails before it reaches them.
namespace IWshRuntimeLibrary
{
    public interface IWshCollection
    {
        object Item(ref object index);
    }

    public interface IWshShortcut
    {
        string Description { get; set; }
        string TargetPath { get; set; }
        void Save();
    }

    public interface WshShell
    {
        IWshCollection SpecialFolders { get; }
        object CreateShortcut(string pathLink);
    }
}
