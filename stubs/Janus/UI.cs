// Stand-in for the Janus UI shared enums (not the maker's code): written from this program's callers.
namespace Janus.Windows.UI
{
    public enum VisualStyle { Standard, Office2003, Office2007, Office2010, OfficeCompact, OfficeXP, TabLight, TabletOrange, TabletPC, TwoPointZero, VS2005, VS2013, Design2013DarkGray }

    public enum InheritableBoolean { Default, True, False }

    public enum Appearance { Normal, Flat, FlatBorderless }
}
