namespace Lanviro
{
    /// <summary>
    /// Designer-wired handlers whose jobs belong to later issues; each issue moves its own out by writing them.
    /// </summary>
    public partial class LanviroMain
    {
        // The canvas and its files
        // Layers
        // Colours and palettes
        // Filters
        // Photoshop 8BF plug-ins
        // GIF animation and output setup
        // Browser, View and Help menus, and the flat tool tabs
    }
}
