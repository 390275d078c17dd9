/*
 * Handler type and arguments for a table's special-add event: table name, row and insert position.
 */
using System;
using System.Data;
using System.Data.OleDb;
using APSTLw;

namespace NPJDb.Table
{
	/// <summary>
	/// 行の特殊追加イベントのデリゲートです。
	/// </summary>
	public delegate void SpecialAddingEventHandler( object sender, SpecialAddingEventArgs e);

	public class SpecialAddingEventArgs : EventArgs
	{
		public string TableName="";
		public DataRow InsertData;
		public int InsertPos;
	}
}
