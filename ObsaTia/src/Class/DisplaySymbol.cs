/*
 * Wraps one symbol row (via T_Symbol) with display state: current, selected, expanded and visible
 * flags and a drawing top. Each instance holds a shared ArrayList of DisplaySymbol objects in
 * display order. Most navigation, coloring and array-state questions are answered by scanning that
 * list backward or forward from GetDisplayIndex(), skipping group edges, skip lines, offsets or
 * level-end markers according to the variant. Insert methods add a row to the project Symbol
 * DataTable, renumber NumberInSheet and place the new object in the same list, and Pack renumbers
 * from 2 and drops detached or deleted rows. The list must exist, from the constructor or the Row
 * setter, before navigation runs, since many methods index it directly.
 */
using System;
using System.Data;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using ObsaTia.Class.Symbol;
using APSTEnv;//StringManager
using APSTLw;//Lw

namespace ObsaTia.Class
{
    public class DisplaySymbol : T_Symbol
	{
        #region メンバ変数
        /// <summary>
        /// Column index into m_dr whose text GetAddressForeColor and CanAddressEdit test for a
        /// "~GLC" prefix.
        /// </summary>
        public const int ADD_SYMBOL_LINE = 10;

        /// <summary>
        /// バイタルエリア（アドレス、構造体名、ネットタイトル）
        /// </summary>
        public const int VITAL_PART_LINE_NUM = 5;

        /// <summary>
        /// Set through IsCurrent; setting it true also sets m_bSelected.
        /// </summary>
        private bool m_bCurrent;
        private bool m_bSelected;
        /// <summary>
        /// Drawing position kept for the caller through Top; nothing in this class reads it.
        /// </summary>
        private int m_iTop;

        /// <summary>
        /// True when the owning symbol sheet's MadeFrom is PROPB_SYMBOL or GLC_SYMBOL; recomputed
        /// by AddNew and the Row setter and read by IsLabel and CanAddressEdit.
        /// </summary>
        bool bMadeFromPROPBorGLC = false;

        /// <summary>
        /// シンボル情報のフルリスト
        /// </summary>
        protected ArrayList m_alSymbolClass;
        #endregion //メンバ変数

        #region コンストラクタ

        /// <summary>
        /// Keeps the caller's list reference rather than a copy, so an insert made through any
        /// symbol built on the same list is seen by all of them.
        /// </summary>
        public DisplaySymbol(ArrayList DisplaySymbolArray)
		{
            m_alSymbolClass = DisplaySymbolArray;
		}

		/// <summary>
		/// Leaves m_alSymbolClass null; the Row setter then loads the list for the row's sheet.
		/// </summary>
		public DisplaySymbol():base()
		{
		}

        #endregion //コンストラクタ

        #region データメソッド
        /// <summary>
        /// Uses the project-wide Symbol and UsedIDTable tables.
        /// </summary>
        public override void AddNew(int symbol_sheet_id)
        {
            AddNew(symbol_sheet_id, TableManager.NPJTables.Symbol, TableManager.NPJTables.UsedIDTable);
        }

        public override void AddNew(int symbol_sheet_id, DataTable table, DataTable used_id_table)
        {
            // The base call runs first; the label flag is then reset to false and set only if the
            // sheet row for SymbolSheetID exists and was made from PROPB or GLC, so a missing
            // sheet row leaves it false.
            base.AddNew(symbol_sheet_id, table, used_id_table);

            bMadeFromPROPBorGLC = false;
            T_SymbolSheet ts = new T_SymbolSheet();
            ts.SetRow(SymbolSheetID);
            if (ts.Row != null)
            {
                if (ts.MadeFrom == (int)SYMBOL_SHEET_TYPE.PROPB_SYMBOL ||
                    ts.MadeFrom == (int)SYMBOL_SHEET_TYPE.GLC_SYMBOL)
                {
                    bMadeFromPROPBorGLC = true;
                }
            }
        }

        /// <summary>
        /// シンボル行を取得する
        /// </summary>
        public override DataRow Row
        {
            get
            {
                return base.Row;
            }
            set
            {
                // base.Row is assigned first so SymbolSheetID is read after the new row is in
                // place; an existing list is kept and only a null one is fetched for the sheet.
                base.Row = value;
                if (m_alSymbolClass == null)
                {
                    m_alSymbolClass = SymbolSheetDataManager.GetDisplay_T_SymbolArray(SymbolSheetID);
                }
                bMadeFromPROPBorGLC = false;
                T_SymbolSheet ts = new T_SymbolSheet();
                ts.SetRow(SymbolSheetID);
                if (ts.Row != null)
                {
                    if (ts.MadeFrom == (int)SYMBOL_SHEET_TYPE.PROPB_SYMBOL ||
                        ts.MadeFrom == (int)SYMBOL_SHEET_TYPE.GLC_SYMBOL)
                    {
                        bMadeFromPROPBorGLC = true;
                    }
                }

            }
        }

        /// <summary>
        /// シンボル情報のフルリストを返します
        /// </summary>
        /// <returns></returns>
        public ArrayList GetDisplaySymbolArray()
        {
            return m_alSymbolClass;
        }

        /// <summary>
        /// 自分の親のShowSymbolクラスを返します
        /// </summary>
        /// <returns>親シンボル</returns>
        public DisplaySymbol GetParentDisplaySymbolWithoutGroupEndOrNotVisible()
        {

            // Walks backward from the entry just above this one and returns the nearest entry that
            // is neither a level-1 nor level-2 end and is visible; null when none qualifies, e.g.
            // for the first entry.
            for (int i = this.GetDisplayIndex() - 1; i >= 0; i--)
            {
                DisplaySymbol ds = (DisplaySymbol)m_alSymbolClass[i];
                if ((ds.IsLevel2End == false) && (ds.IsLevel1End == false) && (ds.IsVisible == true))
                {
                    return ds;					// 親シンボルのアドレスを戻す
                }
            }

            return null;
        }
        /// <summary>
        /// 自分の親のShowSymbolクラスを返します
        /// </summary>
        /// <returns>親シンボル</returns>
        public DisplaySymbol GetParentDisplaySymbolWithoutGroupEnd()
        {

            // Same backward walk as the visible-only variant, but hidden entries also qualify.
            for (int i = this.GetDisplayIndex() - 1; i >= 0; i--)
            {
                DisplaySymbol ds = (DisplaySymbol)m_alSymbolClass[i];
                if ((ds.IsLevel2End == false) && (ds.IsLevel1End == false))
                {
                    return ds;					// 親シンボルのアドレスを戻す
                }
            }

            return null;
        }

        /// <summary>
        /// 自分の親のShowSymbolクラスを返します
        /// </summary>
        /// <returns>親シンボル</returns>
        public DisplaySymbol GetParentDisplaySymbolWithOffSetSymbolAndSkipLIne()
        {

            // Only group edges are skipped here, so offset symbols and skip lines can be returned
            // as the parent.
            for (int i = this.GetDisplayIndex() - 1; i >= 0; i--)
            {
                DisplaySymbol ds = (DisplaySymbol)m_alSymbolClass[i];
                if (ds.IsGroupEdge == false)
                {
                    return ds;					// 親シンボルのアドレスを戻す
                }
            }

            return null;
        }
        /// <summary>
        /// 自分の親のShowSymbolクラスを返します
        /// </summary>
        /// <returns>親シンボル</returns>
        public DisplaySymbol GetParentDisplaySymbolWithOffSetSymbol()
        {

            // Skips group edges and skip lines; offset symbols can still be returned.
            for (int i = this.GetDisplayIndex() - 1; i >= 0; i--)
            {
                DisplaySymbol ds = (DisplaySymbol)m_alSymbolClass[i];
                if ((ds.IsGroupEdge == false) && (ds.IsSkipLine == false))
                {
                    return ds;					// 親シンボルのアドレスを戻す
                }
            }

            return null;
        }

        /// <summary>
        /// 自分の親のShowSymbolクラスを返します
        /// </summary>
        /// <returns>親シンボル</returns>
        public DisplaySymbol GetParentDisplaySymbol()
        {

            // The strictest parent filter: group edges, skip lines and offset symbols are all
            // skipped.
            for (int i = this.GetDisplayIndex() - 1; i >= 0; i--)
            {
                DisplaySymbol ds = (DisplaySymbol)m_alSymbolClass[i];
                if ((ds.IsGroupEdge == false) && (ds.IsSkipLine == false) && (ds.IsOffSet == false))
                {
                    return ds;					// 親シンボルのアドレスを戻す
                }
            }

            return null;
        }

        /// <summary>
        /// Without a list this defers to the base lookup. Otherwise it uses the same filter as
        /// GetParentDisplaySymbol but returns the row, and any exception during the scan is
        /// swallowed and yields null.
        /// </summary>
        public override DataRow GetParentRow()
        {
            if (m_alSymbolClass == null)
            {
                return base.GetParentRow();
            }
            try
            {
                for (int i = this.GetDisplayIndex() - 1; i >= 0; i--)
                {
                    T_Symbol ds = (T_Symbol)m_alSymbolClass[i];
                    if ((ds.IsGroupEdge == false) && (ds.IsSkipLine == false) && (ds.IsOffSet == false))
                    {
                        return ds.Row;					// 親シンボルのアドレスを戻す
                    }
                }
            }
            catch (Exception)
            {
            }

            return null;
        }

        /// <summary>
        /// 自分の子のShowSymbolクラスを返します
        /// </summary>
        /// <returns>子シンボル</returns>
        public DisplaySymbol GetChildDisplayWithOutGroupEnd()
        {

            // Forward counterpart of the parent lookups: returns the nearest following entry that
            // is not a level end. With a null list, reading Count throws, the catch swallows it,
            // and null is returned.
            try
            {
                for (int i = this.GetDisplayIndex() + 1; i < m_alSymbolClass.Count; i++)
                {
                    DisplaySymbol ds = (DisplaySymbol)m_alSymbolClass[i];
                    if ((ds.IsLevel1End == false) && (ds.IsLevel2End == false))
                    {
                        return ds;					// 子シンボルを戻す
                    }
                }
            }
            catch (Exception)
            {
            }

            return null;
        }

        /// <summary>
        /// 自分の子のShowSymbolクラスを返します
        /// </summary>
        /// <returns>子シンボル</returns>
        public DisplaySymbol GetChildDisplayWithOutGroupEndOrNotVisible()
        {

            try
            {
                // Like GetChildDisplayWithOutGroupEnd but also requires the entry to be visible.
                for (int i = this.GetDisplayIndex() + 1; i < m_alSymbolClass.Count; i++)
                {
                    DisplaySymbol ds = (DisplaySymbol)m_alSymbolClass[i];
                    if ((ds.IsLevel1End == false) && (ds.IsLevel2End == false) && (ds.IsVisible == true))
                    {
                        return ds;					// 子シンボルを戻す
                    }
                }
            }
            catch (Exception)
            {
            }

            return null;
        }

        /// <summary>
        /// 自分の子のShowSymbolクラスを返します
        /// </summary>
        /// <returns>子シンボル</returns>
        public DisplaySymbol GetChildDisplaySymbolWithOffSetSymbolAndSkipLine()
        {
            try
            {
                // Skips only group edges, so offset symbols and skip lines count as children;
                // IsLastSymbol relies on this filter.
                for (int i = this.GetDisplayIndex() + 1; i < m_alSymbolClass.Count; i++)
                {
                    DisplaySymbol ds = (DisplaySymbol)m_alSymbolClass[i];
                    if (ds.IsGroupEdge == false)
                    {
                        return ds;					// 子シンボルを戻す
                    }
                }
            }
            catch (Exception)
            {
            }

            return null;
        }
        /// <summary>
        /// 自分の子のShowSymbolクラスを返します
        /// </summary>
        /// <returns>子シンボル</returns>
        public DisplaySymbol GetChildDisplaySymbolWithOffSetSymbol()
        {
            try
            {
                // Skips group edges and skip lines; offset symbols still qualify.
                for (int i = this.GetDisplayIndex() + 1; i < m_alSymbolClass.Count; i++)
                {
                    DisplaySymbol ds = (DisplaySymbol)m_alSymbolClass[i];
                    if ((ds.IsGroupEdge == false) &&(ds.IsSkipLine == false))
                    {
                        return ds;					// 子シンボルを戻す
                    }
                }
            }
            catch (Exception)
            {
            }

            return null;
        }
        /// <summary>
        /// 自分の子のShowSymbolクラスを返します
        /// </summary>
        /// <returns>子シンボル</returns>
        public DisplaySymbol GetChildDisplaySymbol()
        {
            try
            {
                // The strictest child filter, mirroring GetParentDisplaySymbol; GetChildRow uses
                // it.
                for (int i = this.GetDisplayIndex() + 1; i < m_alSymbolClass.Count; i++)
                {
                    DisplaySymbol ds = (DisplaySymbol)m_alSymbolClass[i];
                    if ((ds.IsGroupEdge == false) && (ds.IsSkipLine == false) && (ds.IsOffSet == false))
                    {
                        return ds;					// 子シンボルを戻す
                    }
                }
            }
            catch (Exception)
            {
            }

            return null;
        }


        /// <summary>
        /// GetChildDisplaySymbol returns null after the last qualifying row, so calling this on
        /// that row returns null.
        /// </summary>
        public override DataRow GetChildRow()
        {
            DisplaySymbol child = GetChildDisplaySymbol();
            return (child != null) ? child.Row : null;
        }
        /// <summary>
        /// 自分はスプレッドしたバーバルエリア（アドレス、構造体名、ネットタイトル）かどうかを返します
        /// </summary>
        /// <returns>バイタルエリアならtrue</returns>
        public bool IsSpreadVitalArea()
        {
            // Counts the non-end entries after this one and returns true when fewer than
            // VITAL_PART_LINE_NUM remain. For example, 3 qualifying entries below gives 3 < 5, so
            // true. If the scan throws, the partial count is still compared.
            if (IsRowBelongsToTable() == true)
            {
                int vital_array_count = 0;
                try
                {
                    for (int i = this.GetDisplayIndex() + 1; i < m_alSymbolClass.Count; i++)
                    {
                        DisplaySymbol ds = (DisplaySymbol)m_alSymbolClass[i];
                        if ((ds.IsLevel1End == false) && (ds.IsLevel2End == false))
                        {
                            vital_array_count++;
                        }
                    }
                }
                catch (Exception)
                {
                }
                if (vital_array_count < VITAL_PART_LINE_NUM)
                {
                    return true;
                }
                return false;
            }

            return false;

        }

        /// <summary>
        /// A symbol is last when no non-group-edge entry follows it; following offset symbols or
        /// skip lines make it not last. Rows not in the table are never last.
        /// </summary>
        public override bool IsLastSymbol()
        {
            if (IsRowBelongsToTable() == true)
            {
                if (GetChildDisplaySymbolWithOffSetSymbolAndSkipLine() == null)
                {
                    return true;
                }
                return false;
            }
            return false;

        }

        /// <summary>
        /// 自分はシンボルを含むグループかどうかを返します
        /// </summary>
        /// <returns>シンボルを含むならtrue</returns>
        public bool IsGroupContainSymbol()
        {
            // Only group starts can contain symbols. A level-1 start is checked first and searches
            // up to its level-1 end for any non-skip line, group edges included. A level-2 start
            // searches up to the next level-2 end and needs an entry that is neither a group edge
            // nor a skip line.
            if ((IsLevel1Start == false) && (IsLevel2Start == false))
            {
                return false;
            }
            if (IsLevel1Start)
            {
                for (int i = this.GetDisplayIndex() + 1; i < m_alSymbolClass.Count; i++)
                {
                    DisplaySymbol ds = (DisplaySymbol)m_alSymbolClass[i];
                    if (ds.IsLevel1End)
                    {
                        break;
                    }
                    if (ds.IsSkipLine == false)
                    {
                        return true;
                    }
                }
                return false;
            }
            else
            {
                for (int i = this.GetDisplayIndex() + 1; i < m_alSymbolClass.Count; i++)
                {
                    DisplaySymbol ds = (DisplaySymbol)m_alSymbolClass[i];
                    if (ds.IsLevel2End)
                    {
                        break;
                    }
                    if ((ds.IsGroupEdge == false) && (ds.IsSkipLine == false))
                    {
                        return true;
                    }
                }
                return false;
            }
        }

        /// <summary>
        /// 自分の表示上の番号を返します
        /// </summary>
        /// <returns>表示番目</returns>
        public int GetShowLine()
        {
            // Counts non-end entries from the top up to and including this one, giving a 1-based
            // line. For example, in [A, B(level-1 end), C], C gets 2. An end marker gets the
            // number of the line above it, and a symbol not in the list gets the total count.
            int cnt = 0;
            foreach (DisplaySymbol ds in m_alSymbolClass)
            {
                if ((ds.IsLevel2End == false) && (ds.IsLevel1End == false))
                {
                    cnt++;
                }
                if (ds.Equals(this))
                {
                    break;
                }
            }
            return cnt;
        }

        #endregion //データメソッド

        #region プロパティ
        /// <summary>
        /// Label status comes only from the sheet origin flag, not from the row itself.
        /// </summary>
        public override bool IsLabel
        {
            get
            {
                return bMadeFromPROPBorGLC;
            }
        }

        /// <summary>
        /// 描画位置
        /// </summary>
        public int Top
        {
            get { return m_iTop; }
            set { m_iTop = value; }
        }

        /// <summary>
        /// 選択フラグ
        /// </summary>
        public bool IsCurrent
        {
            get { return m_bCurrent; }
            // Setting true also selects the symbol; setting false leaves the selection as it is.
            set
            {
                m_bCurrent = value;
                if (value)
                {
                    IsSelected = value;
                }
            }
        }

        /// <summary>
        /// 選択フラグ
        /// </summary>
        public bool IsSelected
        {
            get { return m_bSelected; }
            set { m_bSelected = value; }
        }

        /// <summary>
        /// 開閉フラグ
        /// </summary>
        bool m_bExpand = true;
        /// <summary>
        /// Starts expanded (m_bExpand defaults to true).
        /// </summary>
        public bool IsExpand
        {
            get { return m_bExpand; }
            set { m_bExpand = value; }
        }

        /// <summary>
        /// Marker text for the expand/collapse toggle: "-" while expanded, "+" while collapsed.
        /// </summary>
        public string ExpandString
        {
            get
            {
                if (IsExpand)
                {
                    return "-";
                }
                else
                {
                    return "+";
                }
            }
        }

        /// <summary>
        /// シンボルの表示フラグ
        /// </summary>
        bool m_bVisible = true;
        public bool IsVisible
        {
            get
            {
                return m_bVisible;
            }

            // ForeColor is reset to Color.Empty only on a hidden-to-visible change; other
            // assignments leave it untouched.
            set
            {
                if (m_bVisible == false)
                {
                    if (value == true)
                    {
                        ForeColor = Color.Empty;
                    }
                }
                m_bVisible = value;
            }
        }
        #endregion

        #region カラーマネージメント

        /// <summary>
        /// Priority: selection color, then the group-1 or group-2 color for group rows, then the
        /// default color.
        /// </summary>
        public System.Drawing.Color GetBackColor()
        {
            if (IsSelected == true)
            {
                return m_cSelected;
            }
            if (Attribute == (int)NODE_ATTRIBUTE.GROUP_1)
            {
                return GetGroup1Color();
            }
            if (Attribute == (int)NODE_ATTRIBUTE.GROUP_2)
            {
                return GetGroup2Color();
            }
            return m_cDefault;
        }

        public System.Drawing.Color GetDataTypeBackColor()
        {
            // Tag devices on the plain default background are shown with the disabled color;
            // selection and group colors still take precedence.
            System.Drawing.Color back_color = GetBackColor();
            if (back_color.Equals(m_cDefault) && IsTagDevice)
            {
                return m_cDisable;
            }
            return back_color;
        }

        /// <summary>
        /// A name-duplication error ranks after selection but before group colors, using the group
        /// or symbol error color by IsGroupEdge.
        /// </summary>
        public System.Drawing.Color GetNameBackColor()
        {
            if (IsSelected == true)
            {
                return m_cSelected;
            }
            if (IsNameDuplicationError == true)
            {
                return (IsGroupEdge ? m_cNameDupliErrorForGroup : m_cNameDupliErrorForSymbol);
            }
            if (Attribute == (int)NODE_ATTRIBUTE.GROUP_1)
            {
                return GetGroup1Color();
            }
            if (Attribute == (int)NODE_ATTRIBUTE.GROUP_2)
            {
                return GetGroup2Color();
            }
            return m_cDefault;
        }

        public System.Drawing.Color GetDefaultBackColor()
        {
            return m_cDefault;
        }

        // シンボルの属するグループ1の色を求める
        public Color GetGroup1Color()
        {
            // A level-2 start takes its group-2 color. Otherwise the walk starts at this entry
            // itself and returns the DisplayColor of the first level-1 start found, stopping at
            // any level-2 start or any level end. For example, [G1start, X, this] gives G1start's
            // color, and [G1start, G2end, this] gives the default.
            if (IsLevel2Start == true)
            {
                return GetGroup2Color();
            }
            for (int i = this.GetDisplayIndex(); i >= 0; i--)
            {
                // Guards against a display index beyond the list, in which case the default color
                // is returned.
                if (i >= m_alSymbolClass.Count)
                {
                    break;
                }
                T_Symbol s = (T_Symbol)m_alSymbolClass[i];
                if (s.IsLevel1Start == true)
                {
                    return s.DisplayColor;
                }
                if (s.IsLevel2Start == true)
                {
                    break;
                }
                if (s.IsLevel2End == true)
                {
                    break;
                }
                if (s.IsLevel1End == true)
                {
                    break;
                }
            }
            return m_cDefault;
        }

        // シンボルの属するグループ2の色を求める
        public Color GetGroup2Color()
        {
            // Walks backward from this entry to the nearest level-2 start and stops only at a
            // level-2 end; level-1 markers are passed over.
            for (int i = this.GetDisplayIndex(); i >= 0; i--)
            {
                if (i >= m_alSymbolClass.Count)
                {
                    break;
                }
                T_Symbol s = (T_Symbol)m_alSymbolClass[i];
                if (s.IsLevel2Start == true)
                {
                    return s.DisplayColor;
                }
                if (s.IsLevel2End == true)
                {
                    break;
                }
            }
            return m_cDefault;
        }

        /// <summary>
        /// グループ1-Tableが見つかれば、TRUEをかえします.
        /// </summary>
        /// <returns></returns>
        public bool IsGroup1Visible()
        {
            // True when any level-1 or level-2 start exists anywhere in the list, regardless of
            // this symbol's position.
            foreach (DisplaySymbol ds in m_alSymbolClass)
            {
                if (ds.IsLevel2Start || ds.IsLevel1Start)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// グループ1-Tableが見つかれば、TRUEをかえします.
        /// </summary>
        /// <returns></returns>
        private static bool sin_Group1Visible = false;
        /// <summary>
        /// The cached flag is static, so it is shared by every DisplaySymbol and every list. A call
        /// with update false returns whatever the last update computed, possibly for another sheet.
        /// The catch path recomputes without storing the result.
        /// </summary>
        public bool IsGroup1Visible(bool update)
        {
            try
            {
                if (update == true)
                {
                    sin_Group1Visible = false;
                    foreach (DisplaySymbol ds in m_alSymbolClass)
                    {
                        if (ds.IsLevel2Start || ds.IsLevel1Start)
                        {
                            sin_Group1Visible = true;
                            break;
                        }
                    }
                }
                return sin_Group1Visible;
            }
            catch (Exception)
            {
                foreach (DisplaySymbol ds in m_alSymbolClass)
                {
                    if (ds.IsLevel2Start || ds.IsLevel1Start)
                    {
                        return true;
                    }
                }
                return false;
            }
        }

        /// <summary>
        /// グループ2-Tableが見つかれば、TRUEをかえします.
        /// </summary>
        /// <returns></returns>
        public bool IsGroup2Visible()
        {
            // Like IsGroup1Visible but only level-2 starts count.
            foreach (DisplaySymbol ds in m_alSymbolClass)
            {
                if (ds.IsLevel2Start)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// グループ2-Tableが見つかれば、TRUEをかえします.
        /// </summary>
        /// <returns></returns>
        private static bool sin_Group2Visible = false;
        /// <summary>
        /// Same static caching as the group-1 overload, using a separate static flag.
        /// </summary>
        public bool IsGroup2Visible(bool update)
        {
            try
            {
                if (update == true)
                {
                    sin_Group2Visible = false;
                    foreach (DisplaySymbol ds in m_alSymbolClass)
                    {
                        if (ds.IsLevel2Start)
                        {
                            sin_Group2Visible = true;
                            break;
                        }
                    }
                }
                return sin_Group2Visible;
            }
            catch (Exception)
            {
                foreach (DisplaySymbol ds in m_alSymbolClass)
                {
                    if (ds.IsLevel2Start)
                    {
                        return true;
                    }
                }
                return false;
            }
        }
        /// <summary>
        /// Array starts show a localized bit or word array label and group edges show nothing.
        /// Otherwise Property indexes DataTypeName; a value above its length maps to
        /// LabelDataTypeName[0]. With length 10, Property 3 gives DataTypeName[3], 11 gives the
        /// label name, and 10 or a negative value give "".
        /// </summary>
        public string DataTypeText()
        {
            if (IsLevel1DimentionArrayStart || IsLevel2DimentionArrayStart)
            {
                string str = "";
                if (IsBitType == true)
                {
                    str += StringManager.GetString(SMK.ObsaTia_Class_DisplaySymbol_BitTypeArray);
                }
                else
                {
                    str += StringManager.GetString(SMK.ObsaTia_Class_DisplaySymbol_WordTypeArray);
                }
                return str;
            }

            if (IsGroupEdge)
            {
                return "";
            }

            int i = Property;
            if ((i >= 0) && (i < DataTypeName.Length))
            {
                return DataTypeName[i];
            }
            else if (i > DataTypeName.Length)
            {
                return LabelDataTypeName[0];
            }
            return "";
        }

        /// <summary>
        /// Computes cursor state and the sheet's driver info for this symbol before delegating.
        /// </summary>
        public Color GetAddressForeColor()
        {
            return GetAddressForeColor(GetCursorStateInfo(), SymbolSheetDriverInfo.GetSymbolSheetDriverInfo(this));
        }
        public Color GetAddressForeColor(CursorStateInfo cinfo, SymbolSheetDriverInfo symbol_sheet_driver_info)
        {
            // Only rows in the table are checked. A "~GLC" address text keeps the normal color;
            // otherwise the device is red when UnManageDLLCaller.IsDeviceString rejects it for
            // this sheet's driver DLL and connect point.
            if (IsRowBelongsToTable())
            {
                if (m_dr[ADD_SYMBOL_LINE].ToString().StartsWith("~GLC"))
                {
                    return SystemColors.WindowText;
                }
                if (!UnManageDLLCaller.IsDeviceString(symbol_sheet_driver_info.dll_name, NodeType, MachineID, Property, Device, symbol_sheet_driver_info.driver_connect_point))
                {
                    return Color.Red;
                }
            }
            return SystemColors.WindowText;
        }

        public bool CanAddressEdit()
        {
            return CanAddressEdit(GetCursorStateInfo());
        }

        /// <summary>
        /// Rows not in the table are editable. Label sheets, straight symbols, group edges and
        /// "~GLC" rows are not. A data-type-none or blank row inside a bit or word array is
        /// editable only at that array's combo head.
        /// </summary>
        public bool CanAddressEdit(CursorStateInfo cs_info)
        {
            if (!IsRowBelongsToTable())
            {
                return true;
            }
            if (bMadeFromPROPBorGLC)
            {
                return false;
            }
            if (IsStraight)
            {
                return false;
            }
            if (IsGroupEdge)
            {
                return false;
            }

            if (m_dr[ADD_SYMBOL_LINE].ToString().StartsWith("~GLC"))
            {
                return false;
            }
            if (IsDataTypeNone || IsBlank)
            {
                if (cs_info.IsInBitTypeArray && !cs_info.IsBitTypeGroupComboHead)
                {
                    return false;
                }
                else if (cs_info.IsInWordTypeArray && !cs_info.IsWordTypeGroupComboHead)
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Row, group-edge and null checks come first. The result is true at a word-type combo head
        /// or at a level-1 word-type group head.
        /// </summary>
        public bool IsWordTypeDimentionHeadAndLevel1Head(CursorStateInfo cinfo)
        {

            if (!IsRowBelongsToTable())
            {
                return false;
            }
            if (IsGroupEdge)
            {
                return false;
            }
            if (cinfo == null)
            {
                return false;
            }

            return (cinfo.IsWordTypeGroupComboHead == true || cinfo.IsLevel1WordTypeGroupHead == true);
        }
        /// <summary>
        /// Repeats the row and group-edge checks so the cursor state is analyzed only when they
        /// pass.
        /// </summary>
        public bool IsWordTypeDimentionHeadAndLevel1Head()
        {
            if (!IsRowBelongsToTable())
            {
                return false;
            }
            if (IsGroupEdge)
            {
                return false;
            }

            CursorStateInfo cinfo = GetCursorStateInfo();

            return IsWordTypeDimentionHeadAndLevel1Head(cinfo);
        }
        /// <summary>
        /// Narrower than the level-1 variant: only the word-type combo head counts.
        /// </summary>
        public bool IsWordTypeDimentionHead(CursorStateInfo cinfo)
        {
            if (!IsRowBelongsToTable())
            {
                return false;
            }
            if (IsGroupEdge)
            {
                return false;
            }
            if (cinfo == null)
            {
                return false;
            }
            return (cinfo.IsWordTypeGroupComboHead == true);
        }
        public bool IsWordTypeDimentionHead()
        {
            if (!IsRowBelongsToTable())
            {
                return false;
            }
            if (IsGroupEdge)
            {
                return false;
            }

            CursorStateInfo cinfo = GetCursorStateInfo();

            return IsWordTypeDimentionHead(cinfo);
        }
        /// <summary>
        /// Unlike the word-type overloads, this one does no row or group-edge check itself; the
        /// parameterless overload does them.
        /// </summary>
        public bool IsBitTypeDimentionHead(CursorStateInfo cinfo)
        {
            if (cinfo == null)
            {
                return false;
            }
            return (cinfo.IsBitTypeGroupComboHead == true);
        }
        public bool IsBitTypeDimentionHead()
        {
            if (!IsRowBelongsToTable())
            {
                return false;
            }
            if (IsGroupEdge)
            {
                return false;
            }

            CursorStateInfo cinfo = GetCursorStateInfo();

            return IsBitTypeDimentionHead(cinfo);

        }
        public bool IsInBitTypeDimentionGroup()
        {
            if (!IsRowBelongsToTable())
            {
                return false;
            }
            // Builds a fresh analyzer over the shared list, so each call re-derives the cursor
            // state. True inside a level-1 or level-2 bit-type array.
            SymbolConditionAnalyzer condition_analyzer = new SymbolConditionAnalyzer(m_alSymbolClass);
            CursorStateInfo cinfo = condition_analyzer.GetCursorState(this);
            if (cinfo == null)
            {
                return false;
            }
            if (cinfo.IsInLevelTwoBitTypeArray || cinfo.IsInLevelOneBitTypeArray)
            {
                return true;
            }
            return false;

        }

        public bool IsInWordTypeDimentionGroup()
        {
            if (!IsRowBelongsToTable())
            {
                return false;
            }
            // Word-type counterpart of IsInBitTypeDimentionGroup, answering for level-1 or level-2
            // word-type arrays.
            SymbolConditionAnalyzer condition_analyzer = new SymbolConditionAnalyzer(m_alSymbolClass);
            CursorStateInfo cinfo = condition_analyzer.GetCursorState(this);
            if (cinfo == null)
            {
                return false;
            }
            if (cinfo.IsInLevelOneWordTypeArray || cinfo.IsInLevelTwoWordTypeArray)
            {
                return true;
            }
            return false;
        }

        public bool IsConstLevel1GroupStart()
        {
            if (!IsRowBelongsToTable())
            {
                return false;
            }
            // Applies only to a level-1 dimension array start, and is true when the cursor state
            // places it inside a level-2 word or bit array.
            if (IsLevel1DimentionArrayStart)
            {
                SymbolConditionAnalyzer condition_analyzer = new SymbolConditionAnalyzer(m_alSymbolClass);
                CursorStateInfo cinfo = condition_analyzer.GetCursorState(this);
                if (cinfo.IsInLevelTwoWordTypeArray || cinfo.IsInLevelTwoBitTypeArray)
                {
                    return true;
                }
                return false;
            }
            return false;

        }

        /// <summary>
        /// Reads column 8 of the parent row found by GetParentRow; 0 when this row, or the parent
        /// row, is not in the table or no parent exists.
        /// </summary>
        public override short ParentProperty
        {
            get
            {
                if (IsRowBelongsToTable())
                {
                    DataRow dr = GetParentRow();
                    if (dr != null)
                    {
                        if (IsRowBelongsToTable(dr))
                        {
                            return TableManager.GetShortValue(dr[8]);
                        }
                    }
                }
                return 0;
            }
        }


        /// <summary>
        /// Red only for a node symbol of RAW_BIT type with a data type, a nonzero Straight value
        /// and a non-RAW_BIT, nonzero parent property. It is then red when the parent is a bit
        /// symbol or Straight - 100 reaches the parent's offset width. For example, with width 16,
        /// Straight 116 gives 16 &gt;= 16, red; 115 gives the normal color.
        /// </summary>
        public Color StraightForeColor
        {
            get
            {
                if (m_dr != null)
                {
                    if (Attribute == (int)NODE_ATTRIBUTE.NODE_SYMBOL)
                    {
                        if (Property != (short)DATA_TYPE.NONE)
                        {
                            if (Straight != 0)
                            {
                                if (ParentProperty != 0)
                                {
                                    if (Property == (short)DATA_TYPE.RAW_BIT)
                                    {
                                        if (ParentProperty != (short)DATA_TYPE.RAW_BIT)
                                        {
                                            DisplaySymbol parent_symbol = GetParentDisplaySymbol();
                                            if (parent_symbol.IsBitSymbol)
                                            {
                                                return Color.Red;
                                            }
                                            else if (Straight - 100 >= parent_symbol.GetSymbolOffSetWidth())
                                            {
                                                return Color.Red;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                return SystemColors.WindowText;
            }
        }

        /// <summary>
        /// No plus choice without a parent. It is also refused for a word symbol under a bit
        /// parent, for a bit symbol under a word parent outside a word array, and for a word array
        /// head under a bit parent.
        /// </summary>
        public bool ShowPlusSelect()
        {
            DisplaySymbol parent_symbol = GetParentDisplaySymbol();
            if (parent_symbol == null)
            {
                return false;
            }
            if (parent_symbol.IsBitSymbol && IsWordSymbol)
            {
                return false;
            }
            else if (!IsInWordTypeDimentionGroup() && parent_symbol.IsWordSymbol && IsBitSymbol)
            {
                return false;
            }
            else if (IsWordTypeDimentionHead() && parent_symbol.IsBitSymbol)
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// With no parent the off choice is offered. It is refused under a bit parent, at a
        /// word-type array head or level-1 word head, or inside a bit-type array.
        /// </summary>
        public bool ShowOffSelect()
        {
            DisplaySymbol parent_symbol = GetParentDisplaySymbol();
            if (parent_symbol == null)
            {
                return true;
            }
            if (parent_symbol.IsBitSymbol)
            {
                return false;
            }
            else if (IsWordTypeDimentionHeadAndLevel1Head())
            {
                return false;
            }
            else if (IsInBitTypeDimentionGroup())
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// True for rows inside a dimension but not at its bit or word combo head; false when no
        /// cursor state exists.
        /// </summary>
        public bool KeepStraight()
        {
            CursorStateInfo csinfo = GetCursorStateInfo();
            if (csinfo == null)
            {
                return false;
            }
            return csinfo.IsInDimention &&       // comboのHeadでも中にはいってる場合
            (!csinfo.IsBitTypeGroupComboHead && !csinfo.IsWordTypeGroupComboHead);
        }

        /// <summary>
        /// A count end of "0" is shown as empty only on group edges; other rows show it as is.
        /// </summary>
        public string DeviceNumberText
        {
            get
            {
                if (DeviceCountEnd == "0")
                {
                    return (IsGroupEdge) ? "" : DeviceCountEnd;
                }
                return DeviceCountEnd;
            }
            set
            {
                DeviceCountEnd = value;
            }
        }

        /// <summary>
        /// Same priority as GetBackColor, except non-group rows that are offsets or non-array tag
        /// devices get the disabled color.
        /// </summary>
        public Color GetEndAddressBackColor()
        {
            if (IsSelected == true)
            {
                return m_cSelected;
            }
            if (Attribute == (int)NODE_ATTRIBUTE.GROUP_1)
            {
                return GetGroup1Color();
            }
            if (Attribute == (int)NODE_ATTRIBUTE.GROUP_2)
            {
                return GetGroup2Color();
            }
            if (IsOffSet || IsTagDeviceExceptArray)
            {
                return m_cDisable;
            }
            return m_cDefault;
        }

        /// <summary>
        /// Same as GetEndAddressBackColor without the selection check.
        /// </summary>
        public Color GetEndAddressBackColorNotSelect()
        {
            if (Attribute == (int)NODE_ATTRIBUTE.GROUP_1)
            {
                return GetGroup1Color();
            }
            if (Attribute == (int)NODE_ATTRIBUTE.GROUP_2)
            {
                return GetGroup2Color();
            }
            if (IsOffSet || IsTagDeviceExceptArray)
            {
                return m_cDisable;
            }
            return m_cDefault;
        }

        public Color GetAddressBackColor()
        {
            return GetAddressBackColor(GetCursorStateInfo());
        }
        /// <summary>
        /// After selection and group colors, the address cell is disabled-colored exactly when
        /// CanAddressEdit refuses it.
        /// </summary>
        public Color GetAddressBackColor(CursorStateInfo cs_info)
        {
            if (IsSelected == true)
            {
                return m_cSelected;
            }
            if (Attribute == (int)NODE_ATTRIBUTE.GROUP_1)
            {
                return GetGroup1Color();
            }
            if (Attribute == (int)NODE_ATTRIBUTE.GROUP_2)
            {
                return GetGroup2Color();
            }

            if (CanAddressEdit(cs_info))
            {
                return m_cDefault;
            }
            return m_cDisable;
        }
        #endregion

        #region ply-Eidtメソッド

        /// <summary>
        /// Inserts a new row at this symbol's display index. This and every following entry get
        /// NumberInSheet + 1, the sheet end row is bumped, and the new row takes this symbol's old
        /// number. For example, at index 4 with number 6, this becomes 7 and the new row takes 6 at
        /// index 4. Returns the new row's SYMBOL_COUNT value.
        /// </summary>
        private int InsertOperation(ArrayList display_array, bool bLinked, int iParentLinkSymbolId)
        {
            int iNumberInSheet = NumberInSheet;
            int count = GetDisplayIndex();
            int i;
            DisplaySymbol ds;
            // DisplaySymbolの変更
            for (i = count; i < display_array.Count; i++)
            {
                // The loop bound comes from display_array but indexing uses m_alSymbolClass;
                // SymbolInsert passes that same list.
                ds = (DisplaySymbol)m_alSymbolClass[i];
                ds.NumberInSheet += 1;
            }

            // SymbolSheetの変更
            T_Symbol symbol_sheet_end = new T_Symbol();
            symbol_sheet_end.Row = SymbolSheetDataManager.GetSymbolSheetEnd(SymbolSheetID);				// SymbolSheetのend情報ではなくsymbol_sheetの最終Rowを取得する
            // The end row moves by one as well, keeping its number in step with the shifted
            // symbols.
            symbol_sheet_end.NumberInSheet++;

            // 新しいシンボルの作成
            object[] o_new_symbol;

            o_new_symbol = CreateRowObjects(SymbolSheetID, iNumberInSheet);

            DisplaySymbol display_new_symbol = new DisplaySymbol(m_alSymbolClass);				// Addの際、すでにとなりのシンボルのアドレス文字列が入力されている。
            // Assigning Row also recomputes the new object's label flag; its list is already the
            // shared one, so it is kept.
            display_new_symbol.Row = TableManager.NPJTables.Symbol.Rows.Add(o_new_symbol);				// datatable

            display_array.Insert(count, display_new_symbol);

            return (int)o_new_symbol[(int)SYMBOL_TABLE_COLUMN.SYMBOL_COUNT];
        }

        /// <summary>
        /// Does nothing without a row. AcceptChanges commits every pending change in the whole
        /// Symbol table, not just the added row.
        /// </summary>
        public void SymbolInsert()
        {
            if (Row == null)
            {
                return;
            }
            InsertOperation(m_alSymbolClass, false, 0);

            TableManager.NPJTables.Symbol.AcceptChanges();
        }

        public void SymbolBelowInsert()
        {
            if (Row == null)
            {
                return;
            }
            // Inserts below instead: only entries after this one shift, so this symbol keeps its
            // number. For example, at index 4 with number 6, the new row gets 7 at index 5.
            int iNumberInSheet = NumberInSheet + 1;
            int count = GetDisplayIndex() + 1;
            int i;
            DisplaySymbol ds;
            // DisplaySymbolの変更
            for (i = count; i < m_alSymbolClass.Count; i++)
            {
                ds = (DisplaySymbol)m_alSymbolClass[i];
                ds.NumberInSheet += 1;
            }

            // SymbolSheetの変更
            T_Symbol symbol_sheet_end = new T_Symbol();
            symbol_sheet_end.Row = SymbolSheetDataManager.GetSymbolSheetEnd(SymbolSheetID);
            symbol_sheet_end.NumberInSheet++;

            // 新しいシンボルの作成
            object[] o_new_symbol;

            o_new_symbol = CreateRowObjects(SymbolSheetID, iNumberInSheet);

            DisplaySymbol display_new_symbol = new DisplaySymbol(m_alSymbolClass);				// Addの際、すでにとなりのシンボルのアドレス文字列が入力されている。
            display_new_symbol.Row = TableManager.NPJTables.Symbol.Rows.Add(o_new_symbol);				// datatable

            m_alSymbolClass.Insert(count, display_new_symbol);

            TableManager.NPJTables.Symbol.AcceptChanges();
        }

        /// <summary>
        /// Iterates over a copy so Remove on display_array does not break the enumeration. Live
        /// rows are renumbered from 2 upward, detached or deleted ones are removed, and entries
        /// with a null row stay unnumbered. For example, [a, b(deleted), c] gives a = 2, c = 3, and
        /// b removed.
        /// </summary>
        public static void Pack(ArrayList display_array)
        {
            int iNumberInSheet = 2;
            foreach (DisplaySymbol ds in new ArrayList(display_array))
            {
                if (ds.Row != null)
                {
                    if (ds.Row.RowState != DataRowState.Detached && ds.Row.RowState != DataRowState.Deleted)
                    {
                        ds.NumberInSheet = iNumberInSheet;
                        iNumberInSheet++;
                    }
                    else
                    {
                        display_array.Remove(ds);
                    }
                }
            }
        }

        /// <summary>
        /// Null for rows not in the table; otherwise a new analyzer over the shared list computes
        /// the state on each call.
        /// </summary>
        public override CursorStateInfo GetCursorStateInfo()
        {
            if (!IsRowBelongsToTable())
            {
                return null;
            }

            SymbolConditionAnalyzer condition_analyzer = new SymbolConditionAnalyzer(m_alSymbolClass);
            return condition_analyzer.GetCursorState(this);
        }
        #endregion


        #region staticメンバ
        public static int MAX_SYMBOLITEM_COUNT = 1500;
        static Lw lw = new Lw("DisplaySymbol");

        #endregion
    }
}
