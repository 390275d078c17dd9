/*
 * Keeps one process-wide table that maps attachment ID strings to arbitrary objects. Callers store
 * with SetDataObject, read with GetDataObject and drop entries with RemoveObject, and all three
 * share the same static Hashtable.
 */
using System;
using System.Collections;

namespace DradeVia.Action.ActionParameter
{
	/// <summary>
	/// アクション条件パラメタ管理クラス
	/// </summary>
	public class ActionParamterManager
	{
		#region **メンバ変数**

		/// <summary>
		/// The capacity of 20 only presizes the table, which grows as needed.
		/// </summary>
		private static Hashtable datas = new Hashtable(20);

		#endregion 

		#region **公開メソッド**

		/// <summary>
		/// アクション条件ハッシュにデータを格納
		/// </summary>
		/// <param name="action_atachment_id">アクションID</param>
		/// <param name="data">データオブジェクト</param>
		public static void SetDataObject(string action_atachment_id, object data)
		{
			if(!datas.ContainsKey(action_atachment_id))
			{
				datas.Add(action_atachment_id, data);
			}
			else
			{
				// An existing ID is overwritten, so the last value stored wins.
				datas[action_atachment_id] = data;
			}

			return;
		}

		/// <summary>
		/// アクション条件ハッシュからデータを取り出し
		/// </summary>
		/// <param name="action_atachment_id">アクションID</param>
		/// <returns>データオブジェクト</returns>
		public static object GetDataObject(string action_atachment_id)
		{
			// 登録されているデータがあればそれを返す
			return datas[action_atachment_id];
		}

		/// <summary>
		/// アクション条件ハッシュから取り出したデータ登録の削除
		/// </summary>
		/// <param name="action_atachment_id">アクションID</param>
		public static void RemoveObject(string action_atachment_id)
		{
			// Missing IDs are skipped, and the table is left unchanged.
			if(datas.ContainsKey(action_atachment_id))
			{
				datas.Remove(action_atachment_id);
			}
		}

		#endregion
	}
}
