/*
 * Contract for a frame that opens a named NPJ file, returning a bool.
 */
namespace EasyCalcDialog.Define
{
    public interface OpenNPJFrame
    {
        bool OpenNpj( string filename, bool bChangeStationAfterLoad );
    };
}
