/*
 * Contract for a frame that saves, steered by new-file and history-dialog flags.
 */
namespace EasyCalcDialog.Define
{
    public interface SaveNPJFrame {
        bool Save(bool NewFile, bool IsHistoryDialogShow);
    };
}
