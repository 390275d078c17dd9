namespace ProExcelFormOcxLib
{
    /// <summary>
    /// The control's function kinds (FuncKind), numbered as VeldaLor's tagFunctionKindEnum that
    /// ProxyDialogFactory.Create takes.
    /// </summary>
    public enum PROEXCELFUNKIND
    {
        RemoteRunOrderListDlg = 5,
    }
}
