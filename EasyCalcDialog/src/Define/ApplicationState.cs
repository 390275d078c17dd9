/*
 * Names the phases the application passes through: starting, opening a project, operating.
 */
namespace EasyCalcDialog.Define {
    public enum ApplicationState {
        Starting,           // 起動中
        ProjectOpenning,    // プロジェクトオープン処理中
        Operation,          // 処理中
    }
}
