/*
 * Holds two event argument types: one carries a single data row, the other says whether an edit is
 * starting or ending.
 */
using System;
using System.Data;

namespace DradeVia.Station
{
	//=²=²==================================
	public class StationEventArgs : EventArgs
	{
		/// <summary>
		/// The row given to the constructor is kept as it was passed, and handlers read it through
		/// this field.
		/// </summary>
		public DataRow Row;

		//=²=²==================================
		/// <summary>
		/// StationNodeEventArgsクラスのコンストラクタ
		/// </summary>
		/// <param name="rowNodeProperty"></param>
		//=²=²==================================
		public StationEventArgs( DataRow rowNodeProperty )
		{
			this.Row = rowNodeProperty;
		}
	}
}
namespace DradeVia.Station
{
	//=²=²==================================
	public class StationPropertyEventArgs : EventArgs
	{
		/// <summary>
		/// EditIn and EditOut are the only two values the event can report.
		/// </summary>
		public enum EEventType
		{
			EditIn,
			EditOut
		}

		EEventType m_eEventType;
	
		//=²=²==================================
		/// <summary>
		/// StationPropertyEventArgsクラスのコンストラクタ
		/// </summary>
		/// <param name="eEventType"></param>
		//=²=²==================================
		public StationPropertyEventArgs( EEventType eEventType )
		{
			m_eEventType = eEventType;
		}

		//=²=²==================================
		/// <summary>
		/// 引数として与えられたイベントタイプをプロパティ化
		/// </summary>
		//=²=²==================================
		public EEventType EventType
		{
			get
			{
				return m_eEventType;
			}
		}
	}
}
