using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace BradeVel.BaseClasses.EditDriver
{
	/// <summary>
	/// IPControl : IPアドレス入力コントロール
	/// Four boxes (textIpA..textIpD) for the parts of an IPv4 address; Text is the address as
	/// "a.b.c.d", which is how the pages exchange it (DDX_Text).
	/// </summary>
	public class IPControl : System.Windows.Forms.UserControl
	{
		private System.Windows.Forms.TextBox textIpA;
		private System.Windows.Forms.TextBox textIpB;
		private System.Windows.Forms.TextBox textIpC;
		private System.Windows.Forms.TextBox textIpD;

		public IPControl()
		{
			textIpA = NewPart("textIpA", 0);
			textIpB = NewPart("textIpB", 1);
			textIpC = NewPart("textIpC", 2);
			textIpD = NewPart("textIpD", 3);
			for(int i = 1; i < 4; i++){
				Label dot = new Label();
				dot.Text = ".";
				dot.Location = new Point(i * 40 - 8, 4);
				dot.Size = new Size(8, 16);
				Controls.Add(dot);
			}
			Size = new Size(156, 21);
		}

		private TextBox NewPart(string name, int index)
		{
			TextBox part = new TextBox();
			part.Name = name;
			part.MaxLength = 3;
			part.Text = "0";
			part.TextAlign = HorizontalAlignment.Center;
			part.Location = new Point(index * 40, 0);
			part.Size = new Size(32, 21);
			part.KeyPress += new KeyPressEventHandler(Part_KeyPress);
			Controls.Add(part);
			return part;
		}

		/// <summary>
		/// Only digits are typed into a part.
		/// </summary>
		private void Part_KeyPress(object sender, KeyPressEventArgs e)
		{
			if(!char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar)) e.Handled = true;
		}

		/// <summary>
		/// The address as "a.b.c.d"; a part that is not a number from 0 to 255 reads as 0.
		/// </summary>
		[Browsable(true)]
		public override string Text
		{
			get
			{
				return Part(textIpA) + "." + Part(textIpB) + "." + Part(textIpC) + "." + Part(textIpD);
			}
			set
			{
				string[] parts = (value == null) ? new string[0] : value.Split('.');
				TextBox[] boxes = { textIpA, textIpB, textIpC, textIpD };
				for(int i = 0; i < 4; i++){
					boxes[i].Text = Part(i < parts.Length ? parts[i].Trim() : "0");
				}
			}
		}

		private static string Part(TextBox box)
		{
			return Part(box.Text.Trim());
		}

		private static string Part(string text)
		{
			byte b;
			return byte.TryParse(text, out b) ? b.ToString() : "0";
		}
	}
}
