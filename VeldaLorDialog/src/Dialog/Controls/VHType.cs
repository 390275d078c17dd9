namespace VeldaLor.Dialog.Controls
{
	/// <summary>
	/// VHArrowLabel.VHType の値（0 = 縦、1 = 横）
	/// </summary>
	public enum VHType
	{
		Vertical = 0,
		Horizontal = 1,
	}
}
