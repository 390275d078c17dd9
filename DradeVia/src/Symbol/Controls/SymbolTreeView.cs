/*
 * Builds a tree of symbol sheets and their symbols for a chosen node and machine, and lets callers
 * select a symbol by its dotted path. Setting NodeID or MachineID rebuilds the tree straight away.
 * MakeSymbolTree adds the local sheets first and then the global ones. MakeChildNode walks each
 * sheet's symbol rows in NumberInSheet order, turning arrays and structures into nested nodes.
 * Each symbol node's Tag holds its full path, such as "S.A[1].x". SearchSymbolNode and
 * SearchNodeTag match on that path. m_InputLimitation decides which leaf symbols appear, so it
 * must be set before the ID that triggers the rebuild.
 */
using System;

using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Resources;
using APSTEnv;
using ObsaTia.Controls;
using ObsaTia.Class;

namespace DradeVia.Symbol.Controls
{
	/// <summary>
	/// SymbolTreeView の概要の説明です。
	/// </summary>
	public class SymbolTreeView : System.Windows.Forms.TreeView
	{
		/// <summary> 
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Nodeのキーとなるもの
		/// System以外の場合は、SystemDataBaseの対象行 IDとなる
		/// SystemならInstanceの対象行 Device
		/// </summary>
		private int m_iNodeID = -1;
		/// <summary>
		/// Machineのキーとなるもの　機器デバイスの場合、SystemDataBaseの対象行 ID
		/// システムデバイスの場合は　SELECTSYSTEMNAME　機種デバイスの場合はSELECTPLCTYPE
		/// </summary>
		private int m_iMachineID = -2;

        /// <summary>
        /// Read by MakeChildNode during each rebuild; changing it later does not refresh nodes
        /// already built.
        /// </summary>
        DeviceAndSymbolInputLimitation m_InputLimitation = DeviceAndSymbolInputLimitation.None;

		public SymbolTreeView()
		{
			//この呼び出しは Windows.Forms フォーム デザイナで必要です。
			InitializeComponent();
		}

		/// <summary> 
		/// 使用されているリソースをすべてクリーンアップします。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region コンポーネント デザイナで生成されたコード
		/// <summary> 
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
		}

        #endregion

		/// <summary>
		///  Select対象変数群(何も表示しないならカレント機器(システムの場合はnullStr)
		///  カレント機器＋システム共有（機器領域に定義されたuniqueなデバイスが表示される。
		///  配下機器がある場合、入力した文字列が各機器で動作可能の場合のみ、選定可能
		/// </summary>
		public  int NodeID
		{
			get
			{
				return  m_iNodeID;
			}
			set
			{
                m_iNodeID = value;
				// Each setter rebuilds the tree on its own, so setting both IDs builds it twice,
				// the first time with the other ID's old value.
				MakeSymbolTree();
			}
		}

		/// <summary>
		///  global宣言
		/// </summary>
		public  int MachineID
		{
			get
			{
				return  m_iMachineID;
			}
			set
			{
				m_iMachineID = value;
				MakeSymbolTree();
			}
		}

		/// <summary>
		/// 判定条件
		/// </summary>
		public bool IsBitOnly
		{
			get
			{
				// True only for the IsBitOnly limitation; setting false resets the limitation to
				// None, whatever it was before.
				return  ( m_InputLimitation ==  DeviceAndSymbolInputLimitation.IsBitOnly );
			}
			set
			{
				if( value == false )
					m_InputLimitation = DeviceAndSymbolInputLimitation.None;
				else
					m_InputLimitation = DeviceAndSymbolInputLimitation.IsBitOnly;

			}
		}
		public  string SelectedSymbol
		{
			get
			{
				// Sheet nodes have a null Tag, so selecting a sheet rather than a symbol yields
				// "".
				if( SelectedNode != null && SelectedNode.Tag != null )
				{
					return SelectedNode.Tag.ToString();
				}
				else
				{
					return "";
				}
			}
			set
			{
				//登録しているシンボルが無くても、当然選択オプジェクトはないはずだからはEXITされる
				//find でも見つからないので、最初のシンボルとして先頭にカーソルを置く。
				if( this.Nodes.Count == 0)
				{
					
				}
				else if( value == "" )
				{
					//init時、先頭ノード
					SelectedNode = Nodes[0];
				}
				else if( SearchSymbolNode( value ) == false )
				{
					// An unknown path falls back to the first sheet; a match was already selected
					// inside SearchNodeTag.
					SelectedNode = Nodes[0]; // 先頭のノード
				}
				if (SelectedNode != null)
				{
					SelectedNode.EnsureVisible();
				}

			}
		}

		/// <summary>
		/// 制御条件
		/// </summary>
		public DeviceAndSymbolInputLimitation InputLImitation
		{
			get{ return m_InputLimitation;}
			set{ m_InputLimitation = value;}
		}

		/// <summary>
		/// SymbolTree作成
		/// </summary>
		void  MakeSymbolTree()
		{
            // The tree is cleared first, so every early return below leaves it empty.
            Nodes.Clear();

            // Tablesの作成
            T_NodeProperty         nodeproperty         = new T_NodeProperty();
            T_ConnectPLC           connectplc           = new T_ConnectPLC();

            nodeproperty.SetRow(m_iNodeID);
            connectplc.SetRow(m_iMachineID);

            // 機種デバイスが設定されていない場合は終了
            if (nodeproperty.Row == null) return;

            if (connectplc.Row != null)
            {
                // When the machine row exists but belongs to another node, nothing is shown unless
                // MachineID is -1.
                if ((m_iNodeID != connectplc.NodeID)
                && (m_iMachineID != -1))
                {
                    //カレント機器に対象ユニットのシンボルを表示させない
                    return;
                }
            }

			// シンボルシート
			DataTable			SymbolSheet			= TableManager.NPJTables.SymbolSheet;
			// Nodeに関連するシンボルシート
			DataRow[]			rows				= SymbolSheet.Select( SymbolSheetColumn.NodeID + " = " + this.m_iNodeID.ToString()
									+ " And " + SymbolSheetColumn.MachineID + " = " + this.m_iMachineID.ToString() );

			// Local sheets are matched on both NodeID and MachineID.
			for( int i = 0 ; i < rows.Length ; i ++ )
			{
				MakeSheetNode( rows[i], true );
				//指定された機器+対象Unitに「ローカル宣言」されているもの→Local
			}

			// Runs before the global sheets are added, so only the local sheets start expanded.
			ExpandAll();

			// システム全体用のシンボルシートを取得し挿入
			ArrayList			globalList;
			globalList = T_SymbolSheet.GetGlobalSymbolRowArray( this.m_iNodeID, this.m_iMachineID );

			for( int i = 0 ; i < globalList.Count ; i ++ )
			{
				MakeSheetNode( (DataRow)globalList[i], false );
			}

			// After every rebuild the first sheet is selected.
			if( this.Nodes.Count > 0 )
			{
				this.SelectedNode = this.Nodes[ 0 ];
				this.SelectedNode.EnsureVisible();
			}

		}

		void  MakeSheetNode( DataRow sheetrow, bool IsLocal )
		{
			T_SymbolSheet	sheet = new T_SymbolSheet();
			sheet.Row = sheetrow;

			string		name = "";

			if(IsLocal)
			{
				name = StringManager.GetString(SMK.SymbolSheetAttribute_Local);
			}
			else
			{
				name = StringManager.GetString(SMK.SymbolSheetAttribute_Global);
			}

			// The label is the localised Local or Global prefix, then ":" and the sheet name. The
			// sheet node's Tag stays null, which keeps the sheet name out of the symbol paths.
			name = name + ":" + sheet.SymbolSheetName;

			// シートは新しい親ノードで登録
			TreeNode			Node			= this.Nodes.Add( name );

			// 配下のシンボルを検出
			DataRow[]			rows			= TableManager.NPJTables.Symbol.Select( SymbolColumn.SymbolSheetID + " = " + sheet.SymbolSheetID.ToString(), SymbolColumn.NumberInSheet.ToString() );

			int					index			= 0;
			// The index starts at the first symbol row of the sheet and is shared by reference
			// through all the recursive calls.
			MakeChildNode( Node, rows, ref index );
		}

		void  MakeChildNode( TreeNode Node, DataRow[] rows, ref int index )
		{
			T_Symbol		symbol				= new T_Symbol();

			// index is advanced in place. A row with the Operand or Structure attribute ends the
			// current level and leaves index on that row. The caller then steps past it.
			while( index < rows.Length )
			{
				// シンボルを取得
				symbol.Row					= rows[ index ];

				if( symbol.Attribute == (short)SymbolAttribute.Operand )
				{
					break;
				}
				else if( symbol.Attribute == (short)SymbolAttribute.Structure )
				{
					return;
				}
				else
				{
					// For an array, each element re-reads the same child rows from index + 1. For
					// example, rows [A (array, count 2), x, end] give A[0].x and A[1].x. index
					// then becomes the end row's position, and the increment at the bottom of the
					// loop steps past it.
					if( symbol.Attribute == (short)SymbolAttribute.Array || symbol.Attribute == (short)SymbolAttribute.StructureArray )
					{
						// A count of zero or less makes the row be treated as a plain structure:
						// one node with its members nested under it.
						if( 0 < symbol.SymbolCount )
						{
							int			next_index;
							next_index				= index + 1;
							for( int i = 0 ; i < symbol.SymbolCount ; i++ )
							{
								next_index					= index + 1;
								TreeNode	ArrayNode		= Node.Nodes.Add( symbol.SymbolName + "[" + i.ToString() + "]"  );

								//最初から階層表示分にしようしようとするためNULLを判定フラグにしている。
								// これをExce表示のデータとして検索に使用しているのでこの形でタグ登録するように修正
								//文字列の帳尻合せ
								if( Node.Tag == null )
								{
									ArrayNode.Tag = 
                                        symbol.SymbolName + "[" + i.ToString() + "]";
								}
								else
								{
									ArrayNode.Tag = 
                                        Node.Tag.ToString() + "." + symbol.SymbolName + "[" + i.ToString() + "]" ;
								}

								MakeChildNode( ArrayNode, rows, ref next_index );
							}

							index						=  next_index;
						}
						else
						{
							// 構造体
							TreeNode	StructureNode	= Node.Nodes.Add( symbol.SymbolName );

							if( Node.Tag == null )
							{
								StructureNode.Tag = symbol.SymbolName;
							}
							else
							{
								StructureNode.Tag = Node.Tag.ToString() + "." + symbol.SymbolName;
							}

							index						= index + 1;
							MakeChildNode( StructureNode, rows, ref index );
						}
					}
					else
					{
                        //ユーザー入力制限による行制御を　
                        //   (コーリングFBの共有ライブラリインスタンス編集では、外部ライブラリの拡張出力は選定NG）

                        DeviceTypeNumber dtn = T_Symbol.GetDeviceType((short)symbol.DataType);
                        // A leaf is always added under None, NotSelectGroup and both
                        // Default...SelectGroup limitations. Under the other limitations it is
                        // added only when its property or its data type fits: NoSend for bit-only,
                        // double word for 32-bit, word or double word for 32/16-bit. Any other
                        // limitation hides every leaf, while array and structure nodes are still
                        // added.
                        if (
                            (m_InputLimitation == DeviceAndSymbolInputLimitation.DefaultIsBITLimitSelectGroup)
                            ||
                            (m_InputLimitation == DeviceAndSymbolInputLimitation.DefaultIsDWordLimiSelectGroup)
                            ||
                            (m_InputLimitation == DeviceAndSymbolInputLimitation.None)
                            ||
                            (m_InputLimitation == DeviceAndSymbolInputLimitation.NotSelectGroup)
                            ||
                                (
                               IsBitOnly && symbol.Property == (short)DeviceAndSymbolProperty.NoSend
                             )
                             ||
                             (
                             m_InputLimitation == DeviceAndSymbolInputLimitation.Is32BitOnly
                             && dtn == DeviceTypeNumber.DoubleWord
                             )
                             ||
                             (
                             m_InputLimitation == DeviceAndSymbolInputLimitation.Is32Bitor16BitOnly
                             &&
                             ( 
                             dtn == DeviceTypeNumber.Word
                             || dtn ==DeviceTypeNumber.DoubleWord
                             )
                             )
                           )
                        {
                            TreeNode OperandNode = Node.Nodes.Add(symbol.SymbolName);

                            if (Node.Tag == null)
                            {
                                OperandNode.Tag = symbol.SymbolName;
                            }
                            else
                            {
                                OperandNode.Tag = Node.Tag.ToString() + "." + symbol.SymbolName;
                            }
                        }
                    }

				}
				// 次のシンボルへ
				index						= index + 1;
			}
		}

        // カレント機器のシンボル定義内容を表示ツリー上から見つからない場合は、検索要求の名前が無いということ。
		bool  SearchSymbolNode( string searchstring )
		{
			// Sheets are searched in display order, and the first matching path found depth-first
			// wins.
			for( int i = 0 ; i < Nodes.Count ; i ++ )
			{
				// 再帰的にNode検索
				if( SearchNodeTag( Nodes[ i ], searchstring ) == true )
				{
					return true;
				}
			}

			return false;
		}

		bool  SearchNodeTag( TreeNode node, string searchstring )
		{
			// Selection is a side effect of the search, so a true result means SelectedNode has
			// already been changed.
			if( node.Tag != null && node.Tag.ToString() ==  searchstring )
			{
				SelectedNode = node;
				return true;
			}

			for( int i = 0 ; i < node.Nodes.Count ; i ++ )
			{
				// 再帰的にNode検索
				if( SearchNodeTag( node.Nodes[ i ], searchstring ) == true )
				{
					return true;
				}
			}
			return false;
		}


		/// <summary>
		/// 入力制御
		/// </summary>
		public DeviceAndSymbolInputLimitation InputLimitation
		{
			// Reads and writes the same field as InputLImitation.
			get
			{
				return m_InputLimitation;
			}
			set
			{
				m_InputLimitation= value;
			}
		}

	}
}
