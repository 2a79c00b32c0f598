// Stand-in for the contract that the EDIVisualizer host program hands its plug-ins; the host is
// not part of this project. Written from what the plug-ins implement and call.
namespace EDIVisualizer.Interfaces
{
    public enum Type
    {
        File,
        Text
    }

    public interface IPlugin
    {
        string Name { get; }
        string Comment { get; }
        string Extension { get; }
        string ExtensionFilter { get; }
        Type PluginType { get; }
        int Index { get; }
        bool SearchInParent { get; }
        void LoadFile(string fileName);
        void LoadSession(string sessionNumber, string environnement);
        void reset();
        bool Autodect(string fileName);
        bool Search(string searchString);
    }

    /// <summary>
    /// The host window, which holds the name of the mapping file it opened.
    /// </summary>
    public interface ILoadEDIFile
    {
        string EDIMapping { get; }
    }
}
